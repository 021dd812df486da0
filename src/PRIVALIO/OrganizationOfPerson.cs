/*
 * Validates a Connection from a Person parent to an Organization child. The constructor registers
 * six FluentValidation rules through When, so they run only when the entity's runtime type is
 * exactly Connection, and IsSatisfiedby returns the combined result of all of them. The rules
 * require a non-blank user id, no stored connection with the same names and ids, and the names
 * "Person" and "Organization" in that order. They also require distinct ids, an Organization whose
 * ItemId equals the child id, and a Person found by the parent id.
 */
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PRIVALIO;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;
using FluentValidation;
using FluentValidation.Results;


namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PRIVALIO
{
    public class OrganizationOfPerson : ITagSpecificValidator
    {
        private readonly SecurityContext siteToken;
        private readonly ISimpleLogger ecapLogger;
        private readonly IValidationRepository validationRepository;
        

        public OrganizationOfPerson(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.siteToken = siteToken;
            this.ecapLogger = ecapLogger;
            this.validationRepository = validationRepository;

            // The rules added by Init are guarded by this predicate, so entities of any other type
            // pass with no failures.
            When(model => model.GetType() == typeof(Connection), Init);
        }



        private bool NotSameId(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            // The ids are compared as strings by value, so equal ids fail with "Parent and child
            // id are same".
            return connection.ParentEntityID != connection.ChildEntityID;
        }


        private bool IsParentChildNameValid(EntityBase arg1, string arg2)
        {
            var connectionEntity = arg1 as Connection;
            // Order matters here: a connection with Organization as the parent and Person as the
            // child fails.
            return connectionEntity.ParentEntityName == "Person" && connectionEntity.ChildEntityName == "Organization";
        }

        private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
        {
            var connectionEntity = arg1 as Connection;
            // The result is negated, so the rule passes only when no connection with these names
            // and ids is stored yet.
            return !validationRepository.IsConnectionExists(connectionEntity.ParentEntityName,
                connectionEntity.ParentEntityID, connectionEntity.ChildEntityName,
                connectionEntity.ChildEntityID);
        }

        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            // Fails for a null, empty or whitespace-only UserId.
            return !string.IsNullOrWhiteSpace(siteToken.UserId);
        }

        private bool OrganizationExist(EntityBase connectionEntity, string arg2)
        {
            var connection = connectionEntity as Connection;
            // The organization is found by matching the child id against its ItemId property
            // rather than by the id lookup used for the person. A null result fails the rule.
            var orgnaization = (Organization)validationRepository.GetFullItemByPropertyName(connection.ChildEntityID, "Organization", typeof(Organization), "ItemId");
            return orgnaization != null;
        }

        private bool IsPersonExist(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;
            // The parent id must resolve to a Person, and a null result gives "Person Must exist".
            var person = (Person)validationRepository.GetFullItemById(connection.ParentEntityID, "Person", typeof(Person));
            return person != null;
        }

        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return base.Validate(entity);
        }

        private void Init()
        {
            // Every rule is evaluated even after a failure, so the repository lookups run without
            // a logged-in user too, and all messages are returned in one result.
            RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.Continue)
                .Must(IsLoginUser).WithMessage("You are not LoggedIn user");

            RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.Continue)
                .Must(IsConnectionAlreadyExist).WithMessage("Connection already exists");

            RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.Continue)
                .Must(IsParentChildNameValid).WithMessage("ParentName or ChildName is invalid for this Tag");

            RuleFor(model => (Connection)model).Cascade(CascadeMode.Continue)
                .Must(NotSameId)
                .WithMessage("Parent and child id are same");

            RuleFor(model => ((Connection)model).ChildEntityID).Cascade(CascadeMode.Continue)
                .Must(OrganizationExist).WithMessage("Organization Must exist");

            RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.Continue)
                .Must(IsPersonExist).WithMessage("Person Must exist");
        }
    }
}
