/*
 * Guards creation of a Connection whose parent is an SnProductWorkflowPath and whose child is a
 * WorkflowPathDefined. Six rules are added in the constructor and evaluated together when
 * IsSatisfiedby calls base.Validate, so one result can carry several messages. Each rule casts the
 * incoming entity to Connection, so callers pass a Connection here. One rule reads the
 * SecurityContext, and the rest that use the repository check for a stored duplicate link or load
 * the parent and child by id as their concrete types.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Zalvalor.DataDefination.Core;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SLSN;
using Dalsalix.Zalvalor.DataDefination.Core.Workflow;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.Infrastructure.Repository.Contracts;
using Dalsalix.Zalvalor.TagValidator;
using System.Linq;
using System.Linq.Expressions;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.OBTADEX
{
    public class WorkflowPathDefinedOfSnProductWorkflowPath : ITagSpecificValidator
    {
       /// <summary>
       /// Supplies the duplicate-connection check and the by-id loads for both ends.
       /// </summary>
       private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        /// <summary>
        /// Rules only capture method groups here; the fields they touch are read later, when
        /// Validate runs.
        /// </summary>
        public WorkflowPathDefinedOfSnProductWorkflowPath(IValidationRepository validationRepository,
                ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;



            //ACS :Allowed Connection Structure connection will be created from front end from SnProductWorkflowPath(Parent) to WorkflowPathDefined(Child)
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
                  .Must(IsLoginUser)
                  .WithMessage("You are not LoggedIn user");

            //connection must be uniue

            RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure)
                      .Must(IsConnectionAlreadyExist).WithMessage("Connection already exists");

            // Any message from this rule carries ParentEntityID as its property name, although the
            // predicate checks both entity names.
            RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure)
                      .Must(IsParentChildNameValid).WithMessage("ParentName or ChildName is invalid for this Tag");

            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
                   .Must(NotSameId).WithMessage("Parent and child id are same");

            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
                   .Must(ChildExist).WithMessage("Child does not exist with given ChildId");

            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
                   .Must(ParentExist).WithMessage("Parent does not exist with given ParentId");

        }

        private bool IsParentChildNameValid(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;


            // Both names must match exactly, including case; swapping them, with
            // WorkflowPathDefined as parent and SnProductWorkflowPath as child, fails.
            return (connection.ParentEntityName == "SnProductWorkflowPath" && connection.ChildEntityName == "WorkflowPathDefined");

        }

        private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;


            // Negated lookup: true means the four-part key is not yet stored, so this rule fails
            // exactly when the link already exists.
            return (!validationRepository.IsConnectionExists(connection.ParentEntityName, connection.ParentEntityID, connection.ChildEntityName, connection.ChildEntityID));

        }


        private bool NotSameId(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            return (connection.ParentEntityID != connection.ChildEntityID);
        }



        private bool IsLoginUser(EntityBase arg1)
        {


            // Only the presence of a user id matters; the entity argument is ignored.
            return (siteToken.UserId != null);
        }

        private bool ChildExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;

            // Loads by ChildEntityID under the "WorkflowPathDefined" name; a null from the
            // repository survives the cast and fails the rule.
            var child = (Dalsalix.Zalvalor.DataDefination.Core.Workflow.WorkflowPathDefined)validationRepository.GetFullItemById(connection.ChildEntityID, "WorkflowPathDefined", typeof(WorkflowPathDefined));

            return (child != null);
        }

        private bool ParentExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;

            // Same lookup pattern for the parent id under "SnProductWorkflowPath".
            var parent = (Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SLSN.SnProductWorkflowPath)validationRepository.GetFullItemById(connection.ParentEntityID, "SnProductWorkflowPath", typeof(SnProductWorkflowPath));

            return (parent != null);
        }


        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return base.Validate(entity);
        }
    }
}
