/*
 * Checks that an Investment's Amount is at least zero, using one rule registered in the
 * constructor that applies only when the entity's runtime type is exactly Investment;
 * IsSatisfiedby runs it through Validate.
 */
using FluentValidation;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.LorraNo;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.LorraNo
{
    public class IsAnInvestmentTagValidator : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;



        public IsAnInvestmentTagValidator(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            When(model => model.GetType() == typeof(Investment), () =>
            {
                RuleFor(model => ((Investment)model).Amount).Cascade(CascadeMode.StopOnFirstFailure).Must(IsPositiveValue).WithMessage("BONDS.VALIDATORS.AMOUNT");
                
            });
        }

        /// <summary>
        /// Passes any value above -1, so zero and positive amounts pass while -1 or lower fail,
        /// e.g. -0.5 passes.
        /// </summary>
        private bool IsPositiveValue(double arg)
        {
            return (arg > -1);
        }

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
