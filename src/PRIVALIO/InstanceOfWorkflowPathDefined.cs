/*
 * Checks a Connection that links a WorkflowPathDefined parent to a WorkflowPathDefinedInstance
 * child. Inside a When block that matches only the exact Connection type, the constructor
 * registers six independent rules: a login check, the name pair, distinct ids, the parent and
 * child existence lookups, and finally a duplicate-link check. The registration order sets the
 * order of the messages in the result. All checks still run, because each rule holds a single
 * Must. IsSatisfiedby returns the combined result from Validate.
 */
using Dalsalix.Zalvalor.DataDefination.Core.Workflow;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;
using FluentValidation;
using FluentValidation.Results;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PRIVALIO
{
    public class InstanceOfWorkflowPathDefined : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public InstanceOfWorkflowPathDefined(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            // An entity whose type is not exactly Connection skips every rule below and is
            // reported as valid.
            When(model => model.GetType() == typeof (Connection), () =>
            {
                // This rule is attached to ChildEntityID, but it passes or fails only on whether
                // the current user id is null.
                RuleFor(model => ((Connection) model).ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user");
                RuleFor(model => ((Connection) model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsParentChildNameValid).WithMessage("ParentName or ChildName is invalid for this Tag");                
                // The ids are compared as strings, so "5" against "5" fails, while "5" against "6"
                // moves on to the lookups.
                RuleFor(model => (Connection) model).Cascade(CascadeMode.StopOnFirstFailure).Must(NotSameId).WithMessage("Parent and child id are same");
                // The parent must load as a WorkflowPathDefined; the child is checked separately
                // on the next rule.
                RuleFor(model => (Connection) model).Cascade(CascadeMode.StopOnFirstFailure).Must(WorkflowPathDefinedExist).WithMessage("WorkflowPathDefinedExist does not exist with ParentId");
                RuleFor(model => (Connection) model).Cascade(CascadeMode.StopOnFirstFailure).Must(WorkflowPathDefinedInstanceExist).WithMessage("WorkflowPathDefinedInstance does not exist with ChildId");
                // Registered last, so its message, when present, follows any missing-entity
                // messages in the result.
                RuleFor(model => ((Connection) model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(NotBeConnected).WithMessage("Connection already exists");   
            });
        }


        private bool NotSameId(EntityBase arg1)
        {
            var model = arg1 as Connection;
            return model.ParentEntityID != model.ChildEntityID;
        }

        /// <summary>
        /// Both names must match exactly, and swapping parent and child fails.
        /// </summary>
        private bool IsParentChildNameValid(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;
            return connection.ParentEntityName == "WorkflowPathDefined" && connection.ChildEntityName == "WorkflowPathDefinedInstance";
        }

        /// <summary>
        /// The predicate returns true when the four-key lookup finds no existing link, so a true
        /// result allows the connection to be created.
        /// </summary>
        private bool NotBeConnected(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;
            return !validationRepository.IsConnectionExists(connection.ParentEntityName, connection.ParentEntityID, connection.ChildEntityName, connection.ChildEntityID);
        }


        /// <summary>
        /// The entity and the selected id are unused; only the security context decides.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.UserId != null;
        }

        /// <summary>
        /// Looks up the parent id under the WorkflowPathDefined entity name and casts the result,
        /// which must be that type or null.
        /// </summary>
        private bool WorkflowPathDefinedExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            var tag = (WorkflowPathDefined) validationRepository.GetFullItemById(connection.ParentEntityID, "WorkflowPathDefined", typeof (WorkflowPathDefined));
            return tag != null;
        }

        /// <summary>
        /// Looks up the child id as a WorkflowPathDefinedInstance; a null result fails with the
        /// ChildId message.
        /// </summary>
        private bool WorkflowPathDefinedInstanceExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            var tag = (WorkflowPathDefinedInstance) validationRepository.GetFullItemById(connection.ChildEntityID, "WorkflowPathDefinedInstance", typeof(WorkflowPathDefinedInstance));
            return tag != null;
        }

        /// <summary>
        /// Returns all failures found by the rules above; an empty list means the link may be
        /// created.
        /// </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
