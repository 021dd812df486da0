/*
 * Runs six rules on a Person-to-PRIVALIOWorkflow Connection: a logged-in user, the expected entity
 * names, distinct ids, an existing parent Person and child PRIVALIOWorkflow, and no stored link
 * between them. The constructor keeps the repository and security context for the predicates,
 * which read the Connection back from the validated object. IsSatisfiedby returns the
 * ValidationResult from Validate, with one error per failed rule. The duplicate-link check is
 * registered last here, so its message follows the others in the result.
 */
using FluentValidation;

// ReSharper disable CheckNamespace
namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PRIVALIO
// ReSharper restore CheckNamespace
{
    /// <summary>
    /// Validates a Connection that links a Person (parent) to an PRIVALIOWorkflow (child); the rules
    /// apply only when the entity's runtime type is exactly Connection.
    /// </summary>
    public class CollaboratorOfPRIVALIOWorkflow : Dalsalix.Zalvalor.TagValidator.ITagSpecificValidator
    {
        private readonly Dalsalix.Zalvalor.Infrastructure.SecurityContext siteToken;
        private readonly Dalsalix.Zalvalor.Infrastructure.ISimpleLogger ecapLogger;
        private readonly Dalsalix.Zalvalor.TagValidator.IValidationRepository validationRepository;

        public CollaboratorOfPRIVALIOWorkflow(Dalsalix.Zalvalor.TagValidator.IValidationRepository validationRepository, Dalsalix.Zalvalor.Infrastructure.ISimpleLogger ecapLogger, Dalsalix.Zalvalor.Infrastructure.SecurityContext siteToken)
            : base()
        {
            this.siteToken = siteToken;
            this.ecapLogger = ecapLogger;
            this.validationRepository = validationRepository;
            // Because the guard admits only an exact Connection, every as-cast below yields a
            // non-null Connection; a derived type would skip all six rules and validate with no
            // errors.
            When(model => model.GetType() == typeof(Dalsalix.Zalvalor.Entity.Connection),
                () =>
                {
                    // Two-argument predicates such as IsLoginUser receive the root entity and the
                    // selected property; their string parameter shows the IDs are strings.
                    RuleFor(model => ((Dalsalix.Zalvalor.Entity.Connection)model).ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(IsLoginUser).WithMessage("You are not LoggedIn user");
                    RuleFor(model => ((Dalsalix.Zalvalor.Entity.Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(IsParentChildNameValid).WithMessage("ParentName or ChildName is invalid for this Tag");
                    // Selecting the whole Connection passes it as the single argument of
                    // NotSameId, PersonExist and PRIVALIOWorkflowExist.
                    RuleFor(model => (Dalsalix.Zalvalor.Entity.Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(NotSameId).WithMessage("Parent and child id are same");
                    RuleFor(model => (Dalsalix.Zalvalor.Entity.Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(PersonExist).WithMessage("There is no person for this parent id");
                    RuleFor(model => (Dalsalix.Zalvalor.Entity.Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(PRIVALIOWorkflowExist).WithMessage("There is no PRIVALIOWorkflow for this child id");
                    // Runs even when earlier rules failed, since each rule's StopOnFirstFailure
                    // covers only its own one-step chain; the repository is queried with whatever
                    // names and ids were given.
                    RuleFor(model => ((Dalsalix.Zalvalor.Entity.Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(NotBeConnected).WithMessage("Connection already exists");
                });
        }

        private bool NotSameId(Dalsalix.Zalvalor.Entity.EntityBase arg1)
        {
            var conn = arg1 as Dalsalix.Zalvalor.Entity.Connection;
            // Ordinal comparison of the id strings; null on both sides also counts as the same and
            // fails.
            return conn.ParentEntityID != conn.ChildEntityID;
        }

        private bool IsParentChildNameValid(Dalsalix.Zalvalor.Entity.EntityBase arg1, string arg2)
        {
            var conn = arg1 as Dalsalix.Zalvalor.Entity.Connection;
            // Case-sensitive match against both literal names; any other pair, such as Person to
            // Product, fails.
            return conn.ParentEntityName == "Person" && conn.ChildEntityName == "PRIVALIOWorkflow";
        }

        private bool NotBeConnected(Dalsalix.Zalvalor.Entity.EntityBase arg1, string arg2)
        {
            var conn = arg1 as Dalsalix.Zalvalor.Entity.Connection;
            // Negates IsConnectionExists, so the rule passes only when no link with these four
            // values is stored.
            return !(validationRepository.IsConnectionExists(conn.ParentEntityName, conn.ParentEntityID, conn.ChildEntityName, conn.ChildEntityID));
        }

        private bool IsLoginUser(Dalsalix.Zalvalor.Entity.EntityBase arg1, string arg2)
        {
            // Reads UserId each time validation runs, not at construction; both arguments are
            // unused.
            return this.siteToken.UserId != null;
        }

        private bool PersonExist(Dalsalix.Zalvalor.Entity.EntityBase arg1)
        {
            var conn = arg1 as Dalsalix.Zalvalor.Entity.Connection;
            var person = (Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PlatformDataService.Person)validationRepository.GetFullItemById(conn.ParentEntityID, "Person", typeof(Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PlatformDataService.Person));
            return person != default(Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PlatformDataService.Person);
        }

        /// <summary>
        /// Looks up the child id as an "PRIVALIOWorkflow"; a default (null) result fails the rule.
        /// </summary>
        private bool PRIVALIOWorkflowExist(Dalsalix.Zalvalor.Entity.EntityBase arg1)
        {
            var conn = arg1 as Dalsalix.Zalvalor.Entity.Connection;
            var person = (Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PRIVALIO.PRIVALIOWorkflow)validationRepository.GetFullItemById(conn.ChildEntityID, "PRIVALIOWorkflow", typeof(Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PRIVALIO.PRIVALIOWorkflow));
            return person != default(Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PRIVALIO.PRIVALIOWorkflow);
        }

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(Dalsalix.Zalvalor.Entity.EntityBase entity)
        {
            return this.Validate(entity);
        }

    }
}
