/*
 * Decides whether a Connection from a Resource parent to a WorkflowDocument child may be accepted.
 * The constructor registers six single-check rules on the base validator. IsSatisfiedby runs them
 * all through base.Validate and gathers each failed rule's message into one ValidationResult. The
 * checks need a user id on the security context, no identical connection already stored, exactly
 * these two entity names, different parent and child ids, and both endpoints loadable from the
 * repository. Each RuleFor is its own chain, so the cascade setting only governs the single Must
 * inside it.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Zalvalor.DataDefination.Core;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SLSN;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.Infrastructure.Repository.Contracts;
using Dalsalix.Zalvalor.TagValidator;
using System.Linq;
using System.Linq.Expressions;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.OBTADEX
{
    public class WorkflowDocumentOfProductResource : ITagSpecificValidator
    {
         private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        /// <summary>
        /// Captured once at construction, and IsLoginUser reads its UserId on every validation, so
        /// one instance always judges against that context's user.
        /// </summary>
        private readonly SecurityContext siteToken;

        public WorkflowDocumentOfProductResource(IValidationRepository validationRepository,
                ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;



            //ACS :Allowed Connection Structure connection will be created from front end from Resoruce to WorkflowDocument
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
                  .Must(IsLoginUser)
                  .WithMessage("You are not LoggedIn user");

            //connection must be uniue

            RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure)
                      .Must(IsConnectionAlreadyExist).WithMessage("Connection already exists");

            // Selecting ParentEntityID lets the predicate receive the whole entity plus that id,
            // and any failure is reported under the ParentEntityID property name.
            RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure)
                      .Must(IsParentChildNameValid).WithMessage("ParentName or ChildName is invalid for this Tag");

            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
                   .Must(NotSameId).WithMessage("Parent and child id are same");

            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
                   .Must(ChildExist).WithMessage("Child does not exist with given ChildId");

            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
                   .Must(ParentExist).WithMessage("Parent does not exist with given ParentId");

        }

        /// <summary>
        /// Ordinal, case-sensitive match: "Resource" with "WorkflowDocument" passes, while
        /// "resource" or the two names swapped fail. The id in arg2 is not used.
        /// </summary>
        private bool IsParentChildNameValid(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;


            return (connection.ParentEntityName == "Resource" && connection.ChildEntityName == "WorkflowDocument");

        }

        /// <summary>
        /// Passes only when the repository finds no connection with the same parent name, parent
        /// id, child name and child id; a matching stored link makes it false.
        /// </summary>
        private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;


            return (!validationRepository.IsConnectionExists(connection.ParentEntityName, connection.ParentEntityID, connection.ChildEntityName, connection.ChildEntityID));

        }


        /// <summary>
        /// Ids are compared by value, so parent "7" with child "7" fails and "7" with "8" passes.
        /// </summary>
        private bool NotSameId(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            return (connection.ParentEntityID != connection.ChildEntityID);
        }



        private bool IsLoginUser(EntityBase arg1)
        {


            return (siteToken.UserId != null);
        }

        private bool ChildExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;

            // A missing item comes back as null, the cast keeps null, and the rule fails with the
            // ChildId message.
            var child = (Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SLSN.WorkflowDocument)validationRepository.GetFullItemById(connection.ChildEntityID, "WorkflowDocument", typeof(WorkflowDocument));

            return (child != null);
        }

        private bool ParentExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;

            var parent = (Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SLSN.Resource)validationRepository.GetFullItemById(connection.ParentEntityID, "Resource", typeof(Resource));

            return (parent != null);
        }


        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return base.Validate(entity);
        }
    }
}
