/*
 * Checks a Connection whose parent must be a ContactDetail and whose child must be a
 * ContactPerson. Four rules run, each on its own, and only for entities whose runtime type is
 * exactly Connection. First, the security context must carry a user id. Second and third, each id
 * must resolve to the expected type through the validation repository. Fourth, the two ids must
 * differ. One failure does not suppress the other rules, so several messages can come back
 * together.
 */
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.TagValidator;
using FluentValidation;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SB;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.SB
{
	public class ContactPersonOfContactDetail : ITagSpecificValidator
    {
		 private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger zalvalorLogger;
        private readonly SecurityContext siteToken;
        public ContactPersonOfContactDetail(IValidationRepository validationRepository, ISimpleLogger zalvalorLogger, SecurityContext siteToken)
        {
			this.validationRepository=validationRepository;
            this.zalvalorLogger = zalvalorLogger;
			this.siteToken = siteToken;

			// An entity of any other type, a Connection subclass included, passes with no rules
			// applied.
			When(model => model.GetType() == typeof(Connection), () => 
			{
				RuleFor(model => ((Connection)model).ChildEntityID)
				         .Cascade(CascadeMode.StopOnFirstFailure)
				         .Must(this.IsLoginUser).WithMessage("You are not LoggedIn user");

				RuleFor(model => (Connection)model)
				         .Cascade(CascadeMode.StopOnFirstFailure)
				         .Must(this.IsParentEntityExist).WithMessage("Parent entity does not exist for this id");
						 
				RuleFor(model => (Connection)model)
				         .Cascade(CascadeMode.StopOnFirstFailure)
				         .Must(this.IsChildEntityExist).WithMessage("Child entity does not exist for this id");

				RuleFor(model => (Connection)model)
				         .Cascade(CascadeMode.StopOnFirstFailure)
				         .Must(this.NotSameId).WithMessage("Parent and child id are same");
			});
        }
		
		/// <summary>
		/// The second argument is the ChildEntityID the rule selects, and it is ignored; the method
		/// passes whenever UserId is non-null.
		/// </summary>
		private bool IsLoginUser(EntityBase arg1,string arg2)
        {
            return this.siteToken.UserId != null;
        }
			
		private bool IsParentEntityExist(EntityBase arg1)
        {
            Connection EntityBase = arg1 as Connection;
            // A null result from the lookup by ParentEntityID under the ContactDetail name and
            // type fails the rule.
            ContactDetail parentEntity = (ContactDetail)this.validationRepository.GetFullItemById(EntityBase.ParentEntityID, "ContactDetail", typeof(ContactDetail));
            return (parentEntity != null);
        }

        private bool IsChildEntityExist(EntityBase arg1)
        {
            Connection EntityBase = arg1 as Connection;
            // The ChildEntityID is looked up the same way, under the ContactPerson name and type.
            ContactPerson childEntity = (ContactPerson)this.validationRepository.GetFullItemById(EntityBase.ChildEntityID, "ContactPerson", typeof(ContactPerson));
            return (childEntity != null);
        }

        private bool NotSameId(EntityBase arg1)
        {
            Connection EntityBase = arg1 as Connection;
            return (EntityBase.ParentEntityID != EntityBase.ChildEntityID);
        }
		/// <summary>
		/// Runs the rules set up in the constructor against the given entity.
		/// </summary>
		public override FluentValidation.Results.ValidationResult IsSatisfiedby(Dalsalix.Zalvalor.Entity.EntityBase entity)
        {
            return base.Validate(entity);
        }
	}
}
