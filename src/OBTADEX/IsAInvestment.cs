/*
 * Checks an Investment entity field by field and returns the failures as message keys. The
 * constructor registers one rule chain per property, all inside a single condition that requires
 * the runtime type to be exactly Investment. IsSatisfiedby runs those chains through Validate, so
 * they must be registered before any check, which the constructor ensures. Most chains skip unset
 * values (NaN numbers, null or empty strings, null arrays, dates without a value), while Title and
 * CurrentValue are checked on every call. Each chain stops at its first failing check, so a
 * property reports at most one message.
 */
using System;
using FluentValidation;
using Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.LorraNo;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;
using FluentValidation.Results;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.OBTADEX
{
    /// <summary>
    /// Tag-specific validator for Investment; every rule lives in the constructor, and
    /// IsSatisfiedby is the entry point callers use.
    /// </summary>
    public class IsAInvestment : ITagSpecificValidator<Investment>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        /// <summary>
        /// Rule registration happens here, once per instance, so a validator built with this
        /// constructor is ready to use immediately and its rule set never changes afterwards.
        /// </summary>
        public IsAInvestment(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            // The comparison is on the exact runtime type, so an object of a type derived from
            // Investment matches none of the rules below and validates with no errors.
            When(model => model.GetType() == typeof(Investment), () =>
            {
                // StopOnFirstFailure means the second Must runs only if the first passes, and the
                // trailing When guards both checks, so a NaN Amount is not validated at all and
                // yields no message.
                RuleFor(p => p.Amount).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValueMinMinusEightDigit).WithMessage("ERR_MSG_MIN_VALUE_MINUS_EIGHT_DIGIT").Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT").When(p => !Double.IsNaN(p.Amount));

                // Status follows the same two-step pattern as Amount with a different lower-bound
                // helper; the message key on a failed first check is ERR_MSG_MINIMUM_VALUE_ONE.
                RuleFor(p => p.Status).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsPositiveIntValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ONE").Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT").When(p => !Double.IsNaN(p.Status));

                // Title has no When guard, so it is checked on every call, including when it is
                // null or empty; only the first failing check's key is reported, for example
                // ERR_MSG_REQUIRED without the length messages.
                RuleFor(p => p.Title).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE").Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");

                // BookValue skips validation when NaN; otherwise it must pass the minimum-one
                // check before the eight-digit maximum is considered.
                RuleFor(p => p.BookValue).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValueMinOne).WithMessage("ERR_MSG_MINIMUM_VALUE_ONE").Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT").When(p => !Double.IsNaN(p.BookValue));

                // CurrentValue is required: with no NaN guard, every value, NaN included, reaches
                // IsValid first, and a failure there reports ERR_MSG_REQUIRED and stops the chain.
                RuleFor(p => p.CurrentValue).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsValueMinOne).WithMessage("ERR_MSG_MINIMUM_VALUE_ONE").Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT");

                // PersonId is optional: null or empty passes without a check, and any other string
                // must pass IsValidGuid or the chain reports ERR_MSG_INVALID_ID.
                RuleFor(p => p.PersonId).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValidGuid).WithMessage("ERR_MSG_INVALID_ID").When(p => !String.IsNullOrEmpty(p.PersonId));

                RuleFor(p => p.EstimatedAnnualDividend).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO").Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT").When(p => !Double.IsNaN(p.EstimatedAnnualDividend));

                RuleFor(p => p.DividendEarnedTillNow).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO").Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT").When(p => !Double.IsNaN(p.DividendEarnedTillNow));

                // Nullable date: the rule runs only when a value is present, and this one uses
                // IsValidDateTime while the neighbouring date rules use IsValidDate.
                RuleFor(p => p.DividendAddedDate).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValidDateTime).WithMessage("ERR_MSG_VALID_DATE").When(p => p.DividendAddedDate.HasValue);

                // Same guard as the previous date, but the value is checked with IsValidDate; both
                // report the key ERR_MSG_VALID_DATE.
                RuleFor(p => p.MarketValueUpdatedDate).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValidDate).WithMessage("ERR_MSG_VALID_DATE").When(p => p.MarketValueUpdatedDate.HasValue);

                // Notes are optional, but a non-empty note must pass the minimum-length-ten check
                // first, so a three-character note reports only ERR_MSG_MIN_LENGTH_TEN and the 250
                // maximum is not checked.
                RuleFor(p => p.Notes).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsLengthMinTen).WithMessage("ERR_MSG_MIN_LENGTH_TEN").Must(ValidatorHelpers.IsLengthMaxTwoFifty).WithMessage("ERR_MSG_MAX_LENGTH_TWO_FIFTY").When(p => !String.IsNullOrEmpty(p.Notes));

                // This rule and the numeric rules through NetEarning share one pattern: NaN skips
                // the field, otherwise IsPositiveValue is checked first (key
                // ERR_MSG_MINIMUM_VALUE_ZERO) and the eight-digit maximum only after it passes.
                RuleFor(p => p.PerformanceFiveYear).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO").Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT").When(p => !Double.IsNaN(p.PerformanceFiveYear));

                RuleFor(p => p.PerformanceThreeYear).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO").Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT").When(p => !Double.IsNaN(p.PerformanceThreeYear));

                RuleFor(p => p.PerformanceOneYear).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO").Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT").When(p => !Double.IsNaN(p.PerformanceOneYear));

                RuleFor(p => p.PerformanceSixMonth).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO").Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT").When(p => !Double.IsNaN(p.PerformanceSixMonth));

                RuleFor(p => p.PerformanceThreeMonth).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO").Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT").When(p => !Double.IsNaN(p.PerformanceThreeMonth));

                RuleFor(p => p.PerformanceOneMonth).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO").Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT").When(p => !Double.IsNaN(p.PerformanceOneMonth));

                // The four charge fields and NetExpenseRatio below repeat that NaN-guarded
                // pattern; changing a bound means editing each chain separately, since no shared
                // rule is used.
                RuleFor(p => p.EntryCharge).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO").Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT").When(p => !Double.IsNaN(p.EntryCharge));

                RuleFor(p => p.ExitCharge).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO").Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT").When(p => !Double.IsNaN(p.ExitCharge));

                RuleFor(p => p.OngoingCharge).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO").Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT").When(p => !Double.IsNaN(p.OngoingCharge));

                RuleFor(p => p.AnnualCharge).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO").Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT").When(p => !Double.IsNaN(p.AnnualCharge));

                RuleFor(p => p.NetExpenseRatio).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO").Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT").When(p => !Double.IsNaN(p.NetExpenseRatio));

                RuleFor(p => p.Aga).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO").Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT").When(p => !Double.IsNaN(p.Aga));

                // Unlike the other two date rules, a failed check here reports the key
                // ERR_MSG_INVALID_DATE.
                RuleFor(p => p.InvestmentStartDate).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValidDate).WithMessage("ERR_MSG_INVALID_DATE").When(p => p.InvestmentStartDate.HasValue);

                RuleFor(p => p.AverageYield).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO").Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT").When(p => !Double.IsNaN(p.AverageYield));

                RuleFor(p => p.NetEarning).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO").Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT").When(p => !Double.IsNaN(p.NetEarning));

                // A null ParticipatingFund skips validation; otherwise IsValidArray must pass
                // before IsValidStringArray is tried, so a value rejected as an array reports only
                // ERR_MSG_ARRAY.
                RuleFor(p => p.ParticipatingFund).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValidArray).WithMessage("ERR_MSG_ARRAY").Must(ValidatorHelpers.IsValidStringArray).WithMessage("ERR_MSG_STRING_ARRAY").When(p => p.ParticipatingFund != null);

                // Same two-stage array check as ParticipatingFund, applied to InvestmentIndustry.
                RuleFor(p => p.InvestmentIndustry).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValidArray).WithMessage("ERR_MSG_ARRAY").Must(ValidatorHelpers.IsValidStringArray).WithMessage("ERR_MSG_STRING_ARRAY").When(p => p.InvestmentIndustry != null);

                // This and the following text fields are optional: because the When excludes null
                // and empty strings, an empty PortfolioType produces no error even though a
                // minimum-length-one check is in the chain; a value over the limit reports
                // ERR_MSG_MAX_LENGTH_FIFTY.
                RuleFor(p => p.PortfolioType).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE").Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY").When(p => !String.IsNullOrEmpty(p.PortfolioType));

                RuleFor(p => p.ProviderName).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE").Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY").When(p => !String.IsNullOrEmpty(p.ProviderName));

                RuleFor(p => p.ManagerName).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE").Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY").When(p => !String.IsNullOrEmpty(p.ManagerName));

                RuleFor(p => p.ManagerNumber).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE").Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY").When(p => !String.IsNullOrEmpty(p.ManagerNumber));

                RuleFor(p => p.AccountName).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE").Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY").When(p => !String.IsNullOrEmpty(p.AccountName));

                RuleFor(p => p.AccountNumber).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE").Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY").When(p => !String.IsNullOrEmpty(p.AccountNumber));

                // Identifier fields use the same one-to-fifty length chain as the name fields; no
                // format beyond length is checked here.
                RuleFor(p => p.IsinNumber).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE").Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY").When(p => !String.IsNullOrEmpty(p.IsinNumber));

                RuleFor(p => p.WknNumber).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE").Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY").When(p => !String.IsNullOrEmpty(p.WknNumber));

                // Last rule inside the type-match condition; a new rule added after the closing
                // brace would also run for derived types.
                RuleFor(p => p.ProductPartnerDescription).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE").Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY").When(p => !String.IsNullOrEmpty(p.ProductPartnerDescription));
            });
        }

        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return (siteToken.UserId != null);
        }

        /// <summary>
        /// Runs every registered rule against the entity and returns the combined result; an empty
        /// error list means the investment passed, and each error carries one of the message keys
        /// set above.
        /// </summary>
        public override ValidationResult IsSatisfiedby(Investment entity)
        {
            return Validate(entity);
        }
    }
}
