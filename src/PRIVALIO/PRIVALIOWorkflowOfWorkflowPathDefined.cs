/*
 * Accepts a Connection only when a user is logged in, the parent ID resolves to a
 * PRIVALIOWorkflow, and the same link is not already stored. The constructor registers three rules
 * in one Connection-only When block, and IsSatisfiedby runs them through Validate. Each predicate
 * reads siteToken or validationRepository. The rules are independent, so a failed workflow lookup
 * does not stop the duplicate check, and both messages can appear in one result.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Zalvalor.DataDefination.Core;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PRIVALIO;
using Dalsalix.Zalvalor.DataDefination.Core.Workflow;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PRIVALIO
{
    /// <summary>
    /// Validates a Connection whose parent is an PRIVALIOWorkflow and checks that the link is new.
    /// Other entity types match no rule and pass.
    /// </summary>
    public class PRIVALIOWorkflowOfWorkflowPathDefined : ITagSpecificValidator
    {
        /// <summary>
        /// Holds the SecurityContext; only its UserId is read.
        /// </summary>
        private readonly SecurityContext siteToken;
        private readonly ISimpleLogger zalvalorLogger;
        private readonly IValidationRepository validationRepository;

        public PRIVALIOWorkflowOfWorkflowPathDefined(IValidationRepository validationRepository,
            ISimpleLogger zalvalorLogger, SecurityContext siteToken)
        {
            this.siteToken = siteToken;
            this.zalvalorLogger = zalvalorLogger;
            this.validationRepository = validationRepository;

            // This is an exact type match, so subclasses of Connection skip every rule.
            When(model => model.GetType() == typeof(Connection), () =>
            {
                RuleFor(model => ((Connection)model).ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user");
                // The PRIVALIOWorkflow lookup uses the parent ID. The child is not checked for
                // existence here.
                RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(PRIVALIOWorkflowExist).WithMessage("There is no PRIVALIOWorkflow for this parent id");
                // The rule is hung on ParentEntityID, but NotBeConnected ignores that value and
                // reads the whole Connection from arg1.
                RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(NotBeConnected).WithMessage("Connection already exists");
            });
        }

        /// <summary>
        /// Returns true only when the repository finds no stored connection with the same parent
        /// name, parent ID, child name and child ID. For example, submitting a Connection identical
        /// to one already saved fails with "Connection already exists".
        /// </summary>
        private bool NotBeConnected(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;

            return !validationRepository.IsConnectionExists(connection.ParentEntityName, connection.ParentEntityID,
                connection.ChildEntityName, connection.ChildEntityID);
        }

        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.UserId != null;
        }

        private bool PRIVALIOWorkflowExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;

            // The lookup always asks for type "PRIVALIOWorkflow", whatever ParentEntityName holds.
            // A null result, or an item that is not a PRIVALIOWorkflow, fails the rule.
            var worklflowPathDefined = validationRepository.GetFullItemById(connection.ParentEntityID, "PRIVALIOWorkflow", typeof(PRIVALIOWorkflow)) as PRIVALIOWorkflow;

            return worklflowPathDefined != null;
        }

        private bool WorkflowPathDefinedExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;

            var supplementaryFormII = validationRepository.GetFullItemById(connection.ChildEntityID, "WorkflowPathDefined", typeof(WorkflowPathDefined)) as WorkflowPathDefined;

            return supplementaryFormII != null;
        }

        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }


    }
}
