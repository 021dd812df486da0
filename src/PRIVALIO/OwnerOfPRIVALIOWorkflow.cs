/*
 * Validates a request to link a Person (parent) to a PRIVALIOWorkflow (child) through a Connection
 * entity. The constructor registers six FluentValidation rules that apply only when the entity's
 * runtime type is exactly Connection, and IsSatisfiedby runs them. The rules check that a user is
 * logged in, check the declared entity names, require distinct ids, confirm that both entities
 * exist in the validation repository, and reject a link that is already stored.
 */
using FluentValidation;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PRIVALIO;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.Infrastructure.Repository.Contracts;
using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PRIVALIO
{
    public class OwnerOfPRIVALIOWorkflow : ITagSpecificValidator

    {

        /// <summary>
        /// Security context of the current request; only its UserId is read, by IsLoginUser.
        /// </summary>
        private readonly SecurityContext siteToken;

        private readonly ISimpleLogger ecapLogger;
        private readonly IValidationRepository validationRepository;

        public OwnerOfPRIVALIOWorkflow(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.siteToken = siteToken;
            this.ecapLogger = ecapLogger;
            this.validationRepository = validationRepository;
            // The guard compares exact types, so an object of a type derived from Connection
            // matches none of these rules.
            When(model => model.GetType() == typeof(Connection), () =>
            {
                // The selected property does not drive this check: IsLoginUser ignores both
                // arguments, and the failure is only reported against ChildEntityID.
                RuleFor(model => ((Connection)model).ChildEntityID)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsLoginUser)
                .WithMessage("You are not LoggedIn user");

                // IsParentChildNameValid reads the names from the whole model rather than from the
                // ParentEntityID it is attached to.
                RuleFor(model => ((Connection)model).ParentEntityID)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsParentChildNameValid)
                .WithMessage("ParentName or ChildName is invalid for this Tag");

                RuleFor(model => (Connection)model)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(NotSameId)
                .WithMessage("Parent and child id are same");

                RuleFor(model => (Connection)model)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(PersonExist)
                .WithMessage("There is no person for this parent id");

                RuleFor(model => (Connection)model)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(PRIVALIOWorkflowExist)
                .WithMessage("There is no PRIVALIOWorkflow for this child id");

                // This rule queries the repository with both names and both ids of the connection.
                RuleFor(model => ((Connection)model).ParentEntityID)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(NotBeConnected)
                .WithMessage("Connection already exists");
            });
        }

        /// <summary>
        /// The cast cannot yield null here because the When guard admits only Connection instances.
        /// The ids are strings compared ordinally, so "p1" against "p1" fails, while "A1" against
        /// "a1" passes.
        /// </summary>
        private bool NotSameId(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            return connection.ParentEntityID != connection.ChildEntityID;
        }

        private bool IsParentChildNameValid(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;
            // The match is exact and case-sensitive, so a parent name of "person" fails, as does
            // swapping the two names.
            return connection.ParentEntityName == "Person" && connection.ChildEntityName == "PRIVALIOWorkflow";
        }

        private bool NotBeConnected(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;
            // Returns true only when the repository reports no stored link with these names and
            // ids; the lookup runs on every validation.
            return !validationRepository.IsConnectionExists(connection.ParentEntityName,
                connection.ParentEntityID, connection.ChildEntityName, connection.ChildEntityID);
        }

        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            // Passes whenever the context holds any non-null UserId, including an empty one.
            return siteToken.UserId != null;
        }

        private bool PersonExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            // Looks up the parent id under the "Person" type name; a null result fails the rule.
            var person = (Person)validationRepository.GetFullItemById(connection.ParentEntityID, "Person", typeof(Person));

            return person != null;
        }

        private bool PRIVALIOWorkflowExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            // Looks up the child id under the "PRIVALIOWorkflow" type name; a null result fails
            // the rule.
            var privalioWorkflow = (PRIVALIOWorkflow)validationRepository.GetFullItemById(connection.ChildEntityID, "PRIVALIOWorkflow", typeof(PRIVALIOWorkflow));

            return privalioWorkflow != null;
        }

        /// <summary>
        /// Callers get the FluentValidation result, which carries the message of every rule that
        /// failed.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
