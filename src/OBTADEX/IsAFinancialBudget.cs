/*
 * Validates a FinancialBudget with FluentValidation rules that the constructor registers and
 * IsSatisfiedby runs. Both amounts are required and go through the same ordered chain. PersonId is
 * checked only when it is supplied.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Zalvalor.TagValidator;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SLSN;


using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow;


namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.OBTADEX
{
    public class IsAFinancialBudget : ITagSpecificValidator<FinancialBudget>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger zalvalorLogger;
        private readonly SecurityContext siteToken;

        public IsAFinancialBudget(IValidationRepository validationRepository, ISimpleLogger zalvalorLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.zalvalorLogger = zalvalorLogger;
            this.siteToken = siteToken;
            
            // The type comparison is exact, so subclasses of FinancialBudget bypass every rule.
            When(model => model.GetType() == typeof (FinancialBudget), () =>
            {
// Order matters here. A missing amount reports only ERR_MSG_REQUIRED, and a value that fails
// IsPositiveValue stops before the eight-digit maximum is tested.
RuleFor(p => p.ExpectedIncome).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO").Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT");
RuleFor(p => p.ExpectedExpense).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO").Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT");
// A null or empty PersonId skips the Guid check, which makes the field optional.
RuleFor(p => p.PersonId).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValidGuid).WithMessage("ERR_MSG_INVALID_ID").When(p => !string.IsNullOrEmpty(p.PersonId));

            });
        }

        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.UserId != null;
        }

        /// <summary>
        /// Runs all the registered rules and returns their failures in the result rather than
        /// throwing them.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(FinancialBudget entity)
        {
            return this.Validate(entity);
        }
    }
}
