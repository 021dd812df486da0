/*
 * Validates a Connection between two Person entities. The constructor registers six
 * FluentValidation rules through When, so they run only when the entity's runtime type is exactly
 * Connection, and IsSatisfiedby returns the combined result. The rules require a non-null user id
 * and that no identical connection is already stored. They also require both entity names to be
 * "Person", both ids to resolve to a Person in the repository, and the two ids to differ.
 */
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;
using FluentValidation;
using FluentValidation.Results;


namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PRIVALIO
{
    public class OpsOfPerson : ITagSpecificValidator
    {
        private readonly SecurityContext siteToken;
        private readonly ISimpleLogger ecapLogger;
        private readonly IValidationRepository validationRepository;


        public OpsOfPerson(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.siteToken = siteToken;
            this.ecapLogger = ecapLogger;
            this.validationRepository = validationRepository;

            // The rules added by Init apply only under this predicate. Any other entity type
            // validates with no failures.
            When(model => model.GetType() == typeof(Connection), Init);
        }

   
        private bool IsParentChildNameValid(EntityBase arg1, string arg2)
        {
            var connectionEntity = arg1 as Connection;
            // Both names must match exactly, case included, so a parent named "person" fails with
            // the name message.
            return  connectionEntity.ParentEntityName == "Person" && connectionEntity.ChildEntityName =="Person";
        }

        private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
        {
            var connectionEntity = arg1 as Connection;
            // The result is negated, so the rule passes only when the repository reports no
            // connection with these four values. An existing one yields "Connection already
            // exists".
            return !validationRepository.IsConnectionExists(connectionEntity.ParentEntityName,
                connectionEntity.ParentEntityID, connectionEntity.ChildEntityName,
                connectionEntity.ChildEntityID);
        }

        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            // Only a null UserId fails; an empty string passes.
            return siteToken.UserId != null;
        }

        private bool ParentPersonExist(EntityBase arg1)
        {
            var connectionEntity = arg1 as Connection;
            // The parent id is looked up as a Person, and a null result fails the rule.
            var ou = (Person) validationRepository.GetFullItemById(connectionEntity.ParentEntityID, "Person", typeof(Person));
            return ou != null;
        }

        private bool ChildPersonExist(EntityBase arg1)
        {
            var connectionEntity = arg1 as Connection;
            var ou = (Person) validationRepository.GetFullItemById(connectionEntity.ChildEntityID, "Person", typeof(Person));
            return ou != null;
        }

        private bool NotSameId(EntityBase arg1)
        {
            var connectionEntity = arg1 as Connection;
            // The ids are strings compared by value and ordinal, so "P1" and "p1" count as
            // different and pass.
            return connectionEntity.ParentEntityID != connectionEntity.ChildEntityID;
        }

        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return base.Validate(entity);
        }

        private void Init()
        {
            // Every rule runs even after an earlier one fails, so the repository is queried for a
            // caller who is not logged in too, and every failing message is returned together.
            RuleFor(model => ((Connection)model).ChildEntityID).Cascade(CascadeMode.Continue)
                .Must(IsLoginUser).WithMessage("You are not LoggedIn user");

            RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.Continue)
                .Must(IsConnectionAlreadyExist).WithMessage("Connection already exists");

            RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.Continue)
                .Must(IsParentChildNameValid).WithMessage("ParentName or ChildName is invalid for this Tag");

            RuleFor(model => (Connection)model).Cascade(CascadeMode.Continue)
                .Must(ParentPersonExist)
                .WithMessage("There is no person for this parent id");

            RuleFor(model => (Connection)model).Cascade(CascadeMode.Continue)
               .Must(ChildPersonExist)
               .WithMessage("There is no person for this child id");

            RuleFor(model => (Connection)model).Cascade(CascadeMode.Continue)
                .Must(NotSameId)
                .WithMessage("Parent and child id are same");

        }
    }
}
