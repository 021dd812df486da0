/*
 * Checks a Connection that attaches a SnProductWorkflowPath child to a SnApplication parent. The
 * rules registered in the constructor are all evaluated by IsSatisfiedby, so one call can report
 * several messages, such as both a missing parent and a missing child.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.TagValidator;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SLSN;
namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.OBTADEX
{
    public class SnProductWorkflowPathOfSnApplication:ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public SnProductWorkflowPathOfSnApplication(IValidationRepository validationRepository, ISimpleLogger ecapLogger,SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
        	this.siteToken =siteToken;
        
		// Depends only on the SecurityContext given at construction: a null UserId fails whatever
		// entity is validated.
		RuleFor(model => (Connection)model).Cascade(CascadeMode.Continue).Must(IsLoginUser).WithMessage("You are not LoggedIn user");
		RuleFor(model=>((Connection)model).ParentEntityID).Cascade(CascadeMode.Continue).Must(IsConnectionAlreadyExist).WithMessage("Connection already exists");
		RuleFor(model=>((Connection)model).ParentEntityID).Cascade(CascadeMode.Continue).Must(IsParentChildNameValid).WithMessage("ParentName or ChildName is invalid for this Tag");
		RuleFor(model => (Connection)model).Cascade(CascadeMode.Continue).Must(NotSameId).WithMessage("Parent and child id are same");
		RuleFor(model => (Connection)model).Cascade(CascadeMode.Continue).Must(ChildExist).WithMessage("Child does not exist with given ChildId");
		RuleFor(model => (Connection)model).Cascade(CascadeMode.Continue).Must(ParentExist).WithMessage("Parent does not exist with given ParentId");		
		}

        /// <summary>
        /// Uses exact, case-sensitive comparison. Parent "SnApplication" with child
        /// "SnProductWorkflowPath" passes; the same names swapped, or "snapplication", fail.
        /// </summary>
        private bool IsParentChildNameValid(EntityBase arg1, string arg2)
        {
        		var model = (Connection)arg1;
                return model.ParentEntityName=="SnApplication" && model.ChildEntityName=="SnProductWorkflowPath";
        }

        
		private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
		{
			var model = (Connection) arg1;
			var isExists = validationRepository.IsConnectionExists(model.ParentEntityName, model.ParentEntityID, model.ChildEntityName, model.ChildEntityID);
			return !isExists;
		}

		/// <summary>
		/// A connection whose ParentEntityID equals its ChildEntityID, meaning an item linked to
		/// itself, fails with "Parent and child id are same".
		/// </summary>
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
		var childItem = (SnProductWorkflowPath)validationRepository.GetFullItemById(model.ChildEntityID, "SnProductWorkflowPath", typeof(SnProductWorkflowPath));
		return childItem != null;
		}

		private bool ParentExist(EntityBase arg1)
		{
		var model = (Connection)arg1;
		// The parent is fetched as SnApplication and checked only for null; a missing parent
		// yields "Parent does not exist with given ParentId".
		var parentItem = (SnApplication)validationRepository.GetFullItemById(model.ParentEntityID, "SnApplication", typeof(SnApplication));
		return parentItem != null;
		}


        /// <summary>
        /// Public entry point; rule failures come back inside the result rather than as exceptions.
        /// </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return this.Validate(entity);
        }
    }
}
