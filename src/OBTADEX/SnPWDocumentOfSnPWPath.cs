/*
 * Validates a Connection linking a SnProductWorkflowPath parent to a SnProductWorkflowDocument
 * child. The constructor registers six rules, each a Must check paired with a message.
 * IsSatisfiedby runs them all through Validate and returns every failure together, in registration
 * order. Three rules query the repository and one reads the security context.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.TagValidator;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SLSN;
namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.OBTADEX
{
    public class SnPWDocumentOfSnPWPath:ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public SnPWDocumentOfSnPWPath(IValidationRepository validationRepository, ISimpleLogger ecapLogger,SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
        	this.siteToken =siteToken;
        
		// With one Must per rule, Continue has no effect inside a rule, and no rule stops the
		// others. So a connection with wrong names still leads to the repository lookups below.
		RuleFor(model => (Connection)model).Cascade(CascadeMode.Continue).Must(IsLoginUser).WithMessage("You are not LoggedIn user");
		RuleFor(model=>((Connection)model).ParentEntityID).Cascade(CascadeMode.Continue).Must(IsConnectionAlreadyExist).WithMessage("Connection already exists");
		RuleFor(model=>((Connection)model).ParentEntityID).Cascade(CascadeMode.Continue).Must(IsParentChildNameValid).WithMessage("ParentName or ChildName is invalid for this Tag");
		RuleFor(model => (Connection)model).Cascade(CascadeMode.Continue).Must(NotSameId).WithMessage("Parent and child id are same");
		RuleFor(model => (Connection)model).Cascade(CascadeMode.Continue).Must(ChildExist).WithMessage("Child does not exist with given ChildId");
		RuleFor(model => (Connection)model).Cascade(CascadeMode.Continue).Must(ParentExist).WithMessage("Parent does not exist with given ParentId");		
		}

        private bool IsParentChildNameValid(EntityBase arg1, string arg2)
        {
        		var model = (Connection)arg1;
                return model.ParentEntityName=="SnProductWorkflowPath" && model.ChildEntityName=="SnProductWorkflowDocument";
        }

        
		/// <summary>
		/// Passes only when the repository finds no link with the same parent name and id and the
		/// same child name and id. A repeat submission of an existing link therefore fails with
		/// "Connection already exists".
		/// </summary>
		private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
		{
			var model = (Connection) arg1;
			var isExists = validationRepository.IsConnectionExists(model.ParentEntityName, model.ParentEntityID, model.ChildEntityName, model.ChildEntityID);
			return !isExists;
		}

		private bool NotSameId(EntityBase arg1)
		{
			var model = (Connection)arg1;
			return model.ParentEntityID != model.ChildEntityID;
		}

		private bool IsLoginUser(EntityBase arg1)
		{
		    return siteToken.UserId != null;
		}

		private bool ChildExist(EntityBase arg1)
		{
		var model = (Connection)arg1;
		// Fetches by ChildEntityID under the fixed type name rather than ChildEntityName; a null
		// result fails the rule.
		var childItem = (SnProductWorkflowDocument)validationRepository.GetFullItemById(model.ChildEntityID, "SnProductWorkflowDocument", typeof(SnProductWorkflowDocument));
		return childItem != null;
		}

		private bool ParentExist(EntityBase arg1)
		{
		var model = (Connection)arg1;
		var parentItem = (SnProductWorkflowPath)validationRepository.GetFullItemById(model.ParentEntityID, "SnProductWorkflowPath", typeof(SnProductWorkflowPath));
		return parentItem != null;
		}


        /// <summary>
        /// Exposes the validator through the tag interface; callers read IsValid and Errors on the
        /// returned result.
        /// </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return this.Validate(entity);
        }
    }
}
