/*
 * Guards creation of a Connection from an SLNProduct parent to a Tag child. The constructor wires
 * login, duplicate, name, self-link and existence checks to messages. IsSatisfiedby returns the
 * combined ValidationResult of all of them.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.TagValidator;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SLSN;
namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.OBTADEX
{
    public class TagOfSLNProduct:ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public TagOfSLNProduct(IValidationRepository validationRepository, ISimpleLogger ecapLogger,SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
        	this.siteToken =siteToken;
        
		RuleFor(model => (Connection)model).Cascade(CascadeMode.Continue).Must(IsLoginUser).WithMessage("You are not LoggedIn user");
		// This rule and the next select ParentEntityID, which the two-argument Must passes as the
		// second parameter. The methods read the whole Connection from the first parameter
		// instead.
		RuleFor(model=>((Connection)model).ParentEntityID).Cascade(CascadeMode.Continue).Must(IsConnectionAlreadyExist).WithMessage("Connection already exists");
		RuleFor(model=>((Connection)model).ParentEntityID).Cascade(CascadeMode.Continue).Must(IsParentChildNameValid).WithMessage("ParentName or ChildName is invalid for this Tag");
		RuleFor(model => (Connection)model).Cascade(CascadeMode.Continue).Must(NotSameId).WithMessage("Parent and child id are same");
		RuleFor(model => (Connection)model).Cascade(CascadeMode.Continue).Must(ChildExist).WithMessage("Child does not exist with given ChildId");
		RuleFor(model => (Connection)model).Cascade(CascadeMode.Continue).Must(ParentExist).WithMessage("Parent does not exist with given ParentId");		
		}

        private bool IsParentChildNameValid(EntityBase arg1, string arg2)
        {
        		var model = (Connection)arg1;
                return model.ParentEntityName=="SLNProduct" && model.ChildEntityName=="Tag";
        }

        
		/// <summary>
		/// Queries the repository with the names carried on the connection, not the fixed
		/// SLNProduct and Tag names. The duplicate check therefore covers whatever names were sent,
		/// even ones the name rule rejects.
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

		/// <summary>
		/// The argument is ignored; the outcome is fixed per instance by the SecurityContext passed
		/// in.
		/// </summary>
		private bool IsLoginUser(EntityBase arg1)
		{
		    return siteToken.UserId != null;
		}

		private bool ChildExist(EntityBase arg1)
		{
		var model = (Connection)arg1;
		// Returns the Tag found under ChildEntityID; null means no such Tag and fails the rule.
		var childItem = (Tag)validationRepository.GetFullItemById(model.ChildEntityID, "Tag", typeof(Tag));
		return childItem != null;
		}

		private bool ParentExist(EntityBase arg1)
		{
		var model = (Connection)arg1;
		var parentItem = (SLNProduct)validationRepository.GetFullItemById(model.ParentEntityID, "SLNProduct", typeof(SLNProduct));
		return parentItem != null;
		}


        /// <summary>
        /// Runs every rule in the order registered. An entity that is not a Connection makes the
        /// first cast throw instead of adding a failure.
        /// </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return this.Validate(entity);
        }
    }
}
