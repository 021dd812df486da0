/*
 * Registers one rule for entities whose runtime type is exactly ContactPerson. IsSatisfiedby runs
 * that rule through FluentValidation's Validate.
 */
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.TagValidator;
using FluentValidation;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SB;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.SB
{
	public class ContactPersonOfDeclaration : ITagSpecificValidator
    {
		 private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger zalvalorLogger;
        private readonly SecurityContext siteToken;
        public ContactPersonOfDeclaration(IValidationRepository validationRepository, ISimpleLogger zalvalorLogger, SecurityContext siteToken)
        {
			this.validationRepository=validationRepository;
            this.zalvalorLogger = zalvalorLogger;
			this.siteToken = siteToken;

			// Any other type, Connection included, gets no rules and a valid result.
			When(model => model.GetType() == typeof(ContactPerson), () => 
			{
				RuleFor<ContactPerson>(model=>(ContactPerson)model)
				         .Cascade(CascadeMode.StopOnFirstFailure)
				         .Must(this.IsEntityyExist).WithMessage("Entity not exist");
			});
        }
		
        /// <summary>
        /// Returns true for every ContactPerson without using the repository or the security
        /// context, so this rule passes for each ContactPerson that reaches it.
        /// </summary>
        private bool IsEntityyExist(ContactPerson arg)
        {
            return true;
        }
		public override FluentValidation.Results.ValidationResult IsSatisfiedby(Dalsalix.Zalvalor.Entity.EntityBase entity)
        {
            return base.Validate(entity);
        }
	}
}
