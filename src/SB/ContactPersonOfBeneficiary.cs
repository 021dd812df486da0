/*
 * Checks a Connection that links a Beneficiary parent to a ContactPerson child. The constructor
 * registers four separate rules, which apply only when the entity's runtime type is exactly
 * Connection. The rules check for a logged-in user, an existing Beneficiary parent, an existing
 * ContactPerson child, and two different ids. IsSatisfiedby runs these rules and returns one
 * message for each rule that fails.
 */
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.TagValidator;
using FluentValidation;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SB;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.SB
{
	public class ContactPersonOfBeneficiary : ITagSpecificValidator
    {
		 private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger zalvalorLogger;
        private readonly SecurityContext siteToken;
        public ContactPersonOfBeneficiary(IValidationRepository validationRepository, ISimpleLogger zalvalorLogger, SecurityContext siteToken)
        {
			this.validationRepository=validationRepository;
            this.zalvalorLogger = zalvalorLogger;
			this.siteToken = siteToken;

			// The check compares exact types, so a subclass of Connection gets no rules and a
			// valid result; the same guard keeps the casts inside the rules from seeing any other
			// type.
			When(model => model.GetType() == typeof(Connection), () => 
			{
				// Each RuleFor is its own chain, so StopOnFirstFailure only stops within that
				// rule; the other three rules still run.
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
		/// Must passes the entity and the ChildEntityID value, and both are ignored; only the
		/// security context's UserId decides.
		/// </summary>
		private bool IsLoginUser(EntityBase arg1,string arg2)
        {
            return this.siteToken.UserId != null;
        }
			
		private bool IsParentEntityExist(EntityBase arg1)
        {
            Connection EntityBase = arg1 as Connection;
            // The parent exists when the lookup by ParentEntityID under the Beneficiary name and
            // type returns non-null.
            Beneficiary parentEntity = (Beneficiary)this.validationRepository.GetFullItemById(EntityBase.ParentEntityID, "Beneficiary", typeof(Beneficiary));
            return (parentEntity != null);
        }

        private bool IsChildEntityExist(EntityBase arg1)
        {
            Connection EntityBase = arg1 as Connection;
            ContactPerson childEntity = (ContactPerson)this.validationRepository.GetFullItemById(EntityBase.ChildEntityID, "ContactPerson", typeof(ContactPerson));
            return (childEntity != null);
        }

        private bool NotSameId(EntityBase arg1)
        {
            Connection EntityBase = arg1 as Connection;
            // Example: ParentEntityID 5 with ChildEntityID 5 fails; 5 with 7 passes.
            return (EntityBase.ParentEntityID != EntityBase.ChildEntityID);
        }
		public override FluentValidation.Results.ValidationResult IsSatisfiedby(Dalsalix.Zalvalor.Entity.EntityBase entity)
        {
            return base.Validate(entity);
        }
	}
}
