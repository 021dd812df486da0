/*
 * Checks a Connection before it links a workflow parent to a workflow-instance child. The
 * constructor registers six Must rules in one When block that fires only for an exact Connection
 * runtime type, so a subclass or any other entity produces no failures. Each rule calls one
 * private predicate: one reads the security context, two compare fields of the Connection, and
 * three query the repository for the parent, the child and an existing identical link.
 * IsSatisfiedby runs them all and returns every failing message together.
 */
using FluentValidation;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PRIVALIO;
using Dalsalix.Zalvalor.DataDefination.Core.Workflow;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;


namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PRIVALIO
{
    /// <summary>
    /// Validates a Connection that links an PRIVALIOWorkflow parent to a WorkflowInstance child; every
    /// rule reports its own message.
    /// </summary>
    public class WorkflowInstencesOfPRIVALIOWrokflow : ITagSpecificValidator
    {
        public readonly IValidationRepository validationRepository;
        public readonly ISimpleLogger zalvalorLogger;
        public readonly SecurityContext siteToken;
        public WorkflowInstencesOfPRIVALIOWrokflow(IValidationRepository validationRepository, ISimpleLogger zalvalorLogger, SecurityContext  siteToken)
        {

            this.siteToken = siteToken;
            this.zalvalorLogger = zalvalorLogger;
            this.validationRepository = validationRepository;           
            When(model => model.GetType() == typeof(Connection), () =>
            {
             // The selected ChildEntityID is passed as arg2, but IsLoginUser ignores it; the
             // property only decides which field the error is reported against.
             RuleFor(model => ((Connection)model).ChildEntityID)
                                .Cascade(CascadeMode.Continue)
                                .Must(IsLoginUser)
                                .WithMessage("You are not LoggedIn user");

                RuleFor(model => ((Connection)model).ParentEntityID)
                                .Cascade(CascadeMode.Continue)
                                .Must(IsParentChildNameValid)
                                .WithMessage("ParentName or ChildName is invalid for this Tag");

                // Continue cascade has no effect with a single Must, and rules stay independent of
                // each other, so a missing parent still lets the child and link checks run.
                RuleFor(model => (Connection)model)
                                        .Cascade(CascadeMode.Continue)
                                        .Must(NotSameId)
                                        .WithMessage("Parent and child id are same");

                RuleFor(model => (Connection)model)
                                        .Cascade(CascadeMode.Continue)
                                        .Must(PRIVALIOWorkflowExist)
                                        .WithMessage("There is no PRIVALIOWorkflow for this parent id");

                RuleFor(model => (Connection)model)
                                        .Cascade(CascadeMode.Continue)
                                        .Must(IsWorkflowInstenceExist)
                                        .WithMessage("There is no WorkflowInstence for this child id");

                // Runs last, but the order gates nothing: this repository query is made even when
                // earlier rules have already failed.
                RuleFor(model => ((Connection)model).ParentEntityID)
                                        .Cascade(CascadeMode.Continue)
                                        .Must(NotBeConnected)
                                        .WithMessage("Connection already exists");
            });

        }

        private bool NotSameId(EntityBase arg1)
        {
            Connection connection = arg1 as Connection;
            // Ordinal string comparison: ids "12" and "12" fail, while "12" and "12 " pass.
            return connection.ParentEntityID != connection.ChildEntityID;
        }
        private bool IsParentChildNameValid(EntityBase arg1, string arg2)
        {
            Connection connection = arg1 as Connection;
            // Exact, case-sensitive match: the parent must be named "PRIVALIOWorkflow" and the child
            // "WorkflowInstence".
            return connection.ParentEntityName == "PRIVALIOWorkflow" && connection.ChildEntityName == "WorkflowInstence";
        }

        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            // Depends only on the security context supplied at construction, not on the entity
            // being validated.
            return siteToken.UserId != null ? true : false;

        }
        private bool PRIVALIOWorkflowExist(EntityBase arg1)
        {
            Connection connection = arg1 as Connection;

            // GetFullItemById takes the id, the entity name and the type, and yields null when
            // nothing matches; the null check below turns that into a failure.
            PRIVALIOWorkflow privalioWorkflow = (PRIVALIOWorkflow)validationRepository.GetFullItemById( connection.ParentEntityID, "PRIVALIOWorkflow", typeof(PRIVALIOWorkflow));

            return privalioWorkflow == null ? false : true;
        }
        private bool IsWorkflowInstenceExist(EntityBase arg1)
        {
            Connection connection = arg1 as Connection;

            // Same lookup as for the parent, keyed by ChildEntityID and the WorkflowInstence type.
            WorkflowInstence workflowInstence = (WorkflowInstence)validationRepository.GetFullItemById(connection.ChildEntityID, "WorkflowInstence", typeof(WorkflowInstence));

            return workflowInstence == null ? false : true;
        }
        private bool NotBeConnected(EntityBase arg1, string arg2)
        {
            Connection connection = arg1 as Connection;

           // True only when the repository finds no link with these four values, so sending an
           // identical Connection again fails with "Connection already exists".
           return  !validationRepository.IsConnectionExists(connection.ParentEntityName, connection.ParentEntityID, connection.ChildEntityName, connection.ChildEntityID);

        }

        /// <summary>
        /// Runs every rule from the constructor through the base Validate and returns all failures
        /// in one result.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return base.Validate(entity);
        }
    }
}
