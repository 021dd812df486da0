/*
 * Validates a Connection for the workflow-path tag, but registers only the login rule, so any
 * Connection passes as long as the security context has a UserId. The When guard skips even that
 * rule for entities whose runtime type is not exactly Connection.
 */
using Dalsalix.Zalvalor.Entity;
using FluentValidation;
using Dalsalix.Zalvalor.TagValidator;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PRIVALIO;
using Dalsalix.Zalvalor.DataDefination.Core.Workflow;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PRIVALIO
{
    public class WorkflowOfWorkflowPathDefined : ITagSpecificValidator
    {
        public readonly IValidationRepository validationRepository;
        public readonly ISimpleLogger zalvalorLogger;
        public readonly SecurityContext siteToken;
        public WorkflowOfWorkflowPathDefined(IValidationRepository validationRepository, ISimpleLogger zalvalorLogger, SecurityContext siteToken)
        {
            this.siteToken = siteToken;
            this.zalvalorLogger = zalvalorLogger;
            this.validationRepository = validationRepository;
            When(model => model.GetType() == typeof(Connection), ()=>
            {
                // The rule is attached to ChildEntityID only to place the error; the predicate
                // never reads it.
                RuleFor(model => ((Connection)model).ChildEntityID)
                     .Cascade(CascadeMode.Continue)
                     .Must(IsLoginUser)
                     .WithMessage("You are not LoggedIn user");
            });
               

        }

        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.UserId != null ? true : false;

        }
        private bool WorkflowPathDefinedExist(EntityBase arg1)
        {
            Connection connection = arg1 as Connection;

            // Looks up the parent id as a WorkflowPathDefined record; null means none exists.
            WorkflowPathDefined workflowPathDefined = (WorkflowPathDefined)validationRepository.GetFullItemById(connection.ParentEntityID, "WorkflowPathDefined", typeof(WorkflowPathDefined));

            return workflowPathDefined == null ? false : true;
        }

        /// <summary>
        /// Validate runs the single registered rule and returns its failure, if any.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return base.Validate(entity);
        }
    }
}
