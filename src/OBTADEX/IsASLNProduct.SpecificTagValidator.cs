/*
 * Builds a FluentValidation validator that rejects an SLNProduct whose required fields are left
 * unset. GetSpecificTagValidator creates a fresh InlineValidator on each call, registers every
 * rule inside one condition on the model's exact runtime type, and returns it for the caller to
 * run against a product. Each rule tests the whole object and carries its own message, so each
 * failing field adds its own error. Text fields fail when null or empty, reference fields when
 * null, numeric fields only when NaN, and paired min/max fields also fail when the maximum is
 * below the minimum.
 */
using FluentValidation;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SLSN;
using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.OBTADEX
{
    public partial class IsASLNProduct : ITagSpecificValidator<SLNProduct>
    {
        /// <summary>
        /// Nothing is cached: each call allocates and configures a new validator, so rules added
        /// later to one returned instance never affect another call's result.
        /// </summary>
        public AbstractValidator<SLNProduct> GetSpecificTagValidator()
        {
            // InlineValidator accepts rules from outside a subclass, which is what lets this
            // method assemble the whole rule set in place; the type argument fixes the model as
            // SLNProduct.
            var validator = new InlineValidator<SLNProduct>();
            // The test compares exact types, so an instance of a class derived from SLNProduct
            // skips every rule below and validates with no errors, while a plain SLNProduct runs
            // them all. The condition is evaluated when the validator runs, not when the rules are
            // built here.
            validator.When(model => model.GetType() == typeof(SLNProduct), () =>
                {
                    // RuleFor(p => p) targets the whole product rather than one property, so the
                    // field name reaches the user only through the WithMessage text; renaming a
                    // property means editing its message by hand. string.IsNullOrEmpty lets a
                    // whitespace-only value such as " " pass.
                    validator.RuleFor(p => p).Must(p => !string.IsNullOrEmpty(p.ProductShortCode)).WithMessage("'ProductShortCode' cannot be empty.");
                    validator.RuleFor(p => p).Must(p => !string.IsNullOrEmpty(p.Description)).WithMessage("'Description' cannot be empty.");
                    validator.RuleFor(p => p).Must(p => !string.IsNullOrEmpty(p.SpecialOffer)).WithMessage("'SpecialOffer' cannot be empty.");
                    // Only null fails here; any non-null KeyBenifits value passes, whatever it
                    // contains.
                    validator.RuleFor(p => p).Must(p => p.KeyBenifits != null).WithMessage("'KeyBenifits' cannot be empty.");
                    validator.RuleFor(p => p).Must(p => !string.IsNullOrEmpty(p.FileId)).WithMessage("'FileId' cannot be empty.");
                    validator.RuleFor(p => p).Must(p => !string.IsNullOrEmpty(p.ProductManagerName)).WithMessage("'ProductManagerName' cannot be empty.");
                    validator.RuleFor(p => p).Must(p => !string.IsNullOrEmpty(p.ProductManagerNumber)).WithMessage("'ProductManagerNumber' cannot be empty.");
                    validator.RuleFor(p => p).Must(p => !string.IsNullOrEmpty(p.ProductManagerEmail)).WithMessage("'ProductManagerEmail' cannot be empty.");
                    validator.RuleFor(p => p).Must(p => !string.IsNullOrEmpty(p.ProductSiteUrl)).WithMessage("'ProductSiteUrl' cannot be empty.");
                    // Location, like the other reference fields checked with != null, needs only
                    // to be present.
                    validator.RuleFor(p => p).Must(p => p.Location != null).WithMessage("'Location' cannot be empty.");
                    // For doubles the only failing value is NaN: 0, negative numbers and
                    // infinities all pass this check.
                    validator.RuleFor(p => p).Must(p => !double.IsNaN(p.MaxSumInsured)).WithMessage("'MaxSumInsured' cannot be empty.");
                    validator.RuleFor(p => p).Must(p => !double.IsNaN(p.DeductibleRangeMin)).WithMessage("'DeductibleRangeMin' cannot be empty.");
                    validator.RuleFor(p => p).Must(p => !double.IsNaN(p.DeductibleRangeMax)).WithMessage("'DeductibleRangeMax' cannot be empty.");
                    // The range check passes whenever either bound is NaN, so a missing bound
                    // yields only its own 'cannot be empty' error and not a second one. It fails
                    // only when max is strictly below min: min 100 with max 50 fails; min 100 with
                    // max 100 passes even though the message says 'greater than'; min NaN with max
                    // 50 passes here but fails the DeductibleRangeMin rule above.
                    validator.RuleFor(p => p).Must(p => !((!double.IsNaN(p.DeductibleRangeMax) && !double.IsNaN(p.DeductibleRangeMin)) && p.DeductibleRangeMax < p.DeductibleRangeMin)).WithMessage("'DeductibleRangeMax' must be greater than 'DeductibleRangeMin'.");
                    // The waiting-period values are cast to double only for the NaN test; the
                    // ordering rule below compares them in their own type.
                    validator.RuleFor(p => p).Must(p => !double.IsNaN((double)p.MinWaitingPeriodDays)).WithMessage("'MinWaitingPeriodDays' cannot be empty.");
                    validator.RuleFor(p => p).Must(p => !double.IsNaN((double)p.MaxWaitingPeriodDays)).WithMessage("'MaxWaitingPeriodDays' cannot be empty.");
                    // Same shape as the deductible range: the NaN guards keep a missing bound from
                    // producing a duplicate error, and equal minimum and maximum waiting periods
                    // are accepted.
                    validator.RuleFor(p => p).Must(p => !((!double.IsNaN((double)p.MaxWaitingPeriodDays) && !double.IsNaN((double)p.MinWaitingPeriodDays)) && p.MaxWaitingPeriodDays < p.MinWaitingPeriodDays)).WithMessage("'MaxWaitingPeriodDays' must be greater than 'MinWaitingPeriodDays'.");
                    validator.RuleFor(p => p).Must(p => p.ClaimProcess != null).WithMessage("'ClaimProcess' cannot be empty.");
                    validator.RuleFor(p => p).Must(p => p.TermLength != null).WithMessage("'TermLength' cannot be empty.");
                    validator.RuleFor(p => p).Must(p => !double.IsNaN(p.SumRangePensionMin)).WithMessage("'SumRangePensionMin' cannot be empty.");
                    validator.RuleFor(p => p).Must(p => !double.IsNaN(p.SumRangePensionMax)).WithMessage("'SumRangePensionMax' cannot be empty.");
                    // Pension, premium, loan amount and loan interest ranges below all repeat this
                    // pattern, so a reversed pair such as min 5000, max 1000 produces exactly one
                    // ordering error.
                    validator.RuleFor(p => p).Must(p => !((!double.IsNaN(p.SumRangePensionMax) && !double.IsNaN(p.SumRangePensionMin)) && p.SumRangePensionMax < p.SumRangePensionMin)).WithMessage("'SumRangePensionMax' must be greater than 'SumRangePensionMin'.");
                    validator.RuleFor(p => p).Must(p => !double.IsNaN(p.PremiumRangeMin)).WithMessage("'PremiumRangeMin' cannot be empty.");
                    validator.RuleFor(p => p).Must(p => !double.IsNaN(p.PremiumRangeMax)).WithMessage("'PremiumRangeMax' cannot be empty.");
                    validator.RuleFor(p => p).Must(p => !((!double.IsNaN(p.PremiumRangeMax) && !double.IsNaN(p.PremiumRangeMin)) && p.PremiumRangeMax < p.PremiumRangeMin)).WithMessage("'PremiumRangeMax' must be greater than 'PremiumRangeMin'.");
                    validator.RuleFor(p => p).Must(p => !double.IsNaN(p.YieldRatePercentage)).WithMessage("'YieldRatePercentage' cannot be empty.");
                    // ParticipatingFunds and InvestmentIndustry follow the null-only rule; any
                    // non-null value passes.
                    validator.RuleFor(p => p).Must(p => p.ParticipatingFunds != null).WithMessage("'ParticipatingFunds' cannot be empty.");
                    validator.RuleFor(p => p).Must(p => p.InvestmentIndustry != null).WithMessage("'InvestmentIndustry' cannot be empty.");
                    validator.RuleFor(p => p).Must(p => !double.IsNaN(p.LoanRangeMin)).WithMessage("'LoanRangeMin' cannot be empty.");
                    validator.RuleFor(p => p).Must(p => !double.IsNaN(p.LoanRangeMax)).WithMessage("'LoanRangeMax' cannot be empty.");
                    validator.RuleFor(p => p).Must(p => !((!double.IsNaN(p.LoanRangeMax) && !double.IsNaN(p.LoanRangeMin)) && p.LoanRangeMax < p.LoanRangeMin)).WithMessage("'LoanRangeMax' must be greater than 'LoanRangeMin'.");
                    validator.RuleFor(p => p).Must(p => !double.IsNaN(p.LoanProcessingFee)).WithMessage("'LoanProcessingFee' cannot be empty.");
                    validator.RuleFor(p => p).Must(p => !double.IsNaN((double)p.LoanPaybackDurationMonthMin)).WithMessage("'LoanPaybackDurationMonthMin' cannot be empty.");
                    validator.RuleFor(p => p).Must(p => !double.IsNaN((double)p.LoanPaybackDurationMonthMax)).WithMessage("'LoanPaybackDurationMonthMax' cannot be empty.");
                    // The NaN guards cast to double, but the final comparison uses the raw month
                    // values, so the rule fails only when the maximum month count is below the
                    // minimum, for example min 12 and max 6.
                    validator.RuleFor(p => p).Must(p => !((!double.IsNaN((double)p.LoanPaybackDurationMonthMax) && !double.IsNaN((double)p.LoanPaybackDurationMonthMin)) && p.LoanPaybackDurationMonthMax < p.LoanPaybackDurationMonthMin)).WithMessage("'LoanPaybackDurationMonthMax' must be greater than 'LoanPaybackDurationMonthMin'.");
                    // LoanPurposesAllowed and AcceptableUnderlyingValue are strings, so unlike the
                    // loan amounts they fail on an empty value as well as null.
                    validator.RuleFor(p => p).Must(p => !string.IsNullOrEmpty(p.LoanPurposesAllowed)).WithMessage("'LoanPurposesAllowed' cannot be empty.");
                    validator.RuleFor(p => p).Must(p => !string.IsNullOrEmpty(p.AcceptableUnderlyingValue)).WithMessage("'AcceptableUnderlyingValue' cannot be empty.");
                    validator.RuleFor(p => p).Must(p => !double.IsNaN(p.LoanInterestRateRangeMin)).WithMessage("'LoanInterestRateRangeMin' cannot be empty.");
                    validator.RuleFor(p => p).Must(p => !double.IsNaN(p.LoanInterestRateRangeMax)).WithMessage("'LoanInterestRateRangeMax' cannot be empty.");
                    validator.RuleFor(p => p).Must(p => !((!double.IsNaN(p.LoanInterestRateRangeMax) && !double.IsNaN(p.LoanInterestRateRangeMin)) && p.LoanInterestRateRangeMax < p.LoanInterestRateRangeMin)).WithMessage("'LoanInterestRateRangeMax' must be greater than 'LoanInterestRateRangeMin'.");
                    validator.RuleFor(p => p).Must(p => p.LoanProcess != null).WithMessage("'LoanProcess' cannot be empty.");
                    validator.RuleFor(p => p).Must(p => !double.IsNaN(p.FundSizeMoneyAmount)).WithMessage("'FundSizeMoneyAmount' cannot be empty.");
                    // FundSizeLastDate is nullable; an unset date fails, and any date that is
                    // present passes with no range limit.
                    validator.RuleFor(p => p).Must(p => p.FundSizeLastDate.HasValue).WithMessage("'FundSizeLastDate' cannot be empty.");
                    validator.RuleFor(p => p).Must(p => !double.IsNaN(p.MinimumInvestment)).WithMessage("'MinimumInvestment' cannot be empty.");
                    // RiskRewardProfile is converted to double only so it can go through the same
                    // NaN test as the other numeric fields.
                    validator.RuleFor(p => p).Must(p => !double.IsNaN((double)p.RiskRewardProfile)).WithMessage("'RiskRewardProfile' cannot be empty.");
                    // AvailableBanks is checked only for null; its contents are not inspected.
                    validator.RuleFor(p => p).Must(p => p.AvailableBanks != null).WithMessage("'AvailableBanks' cannot be empty.");
                    validator.RuleFor(p => p).Must(p => !double.IsNaN(p.FiveYearPerformance)).WithMessage("'FiveYearPerformance' cannot be empty.");
                    validator.RuleFor(p => p).Must(p => !double.IsNaN(p.ThreeYearPerformance)).WithMessage("'ThreeYearPerformance' cannot be empty.");
                    validator.RuleFor(p => p).Must(p => !double.IsNaN(p.OneYearPerformance)).WithMessage("'OneYearPerformance' cannot be empty.");
                    validator.RuleFor(p => p).Must(p => !double.IsNaN(p.SixMonthPerformance)).WithMessage("'SixMonthPerformance' cannot be empty.");
                    validator.RuleFor(p => p).Must(p => !double.IsNaN(p.ThreeMonthPerformance)).WithMessage("'ThreeMonthPerformance' cannot be empty.");
                    validator.RuleFor(p => p).Must(p => !double.IsNaN(p.OneMonthPerformance)).WithMessage("'OneMonthPerformance' cannot be empty.");
                    // Isin and Wkn are checked only for presence; no length or format rule is
                    // applied here.
                    validator.RuleFor(p => p).Must(p => !string.IsNullOrEmpty(p.Isin)).WithMessage("'Isin' cannot be empty.");
                    validator.RuleFor(p => p).Must(p => !string.IsNullOrEmpty(p.Wkn)).WithMessage("'Wkn' cannot be empty.");
                    validator.RuleFor(p => p).Must(p => !string.IsNullOrEmpty(p.KiidDocumentFile)).WithMessage("'KiidDocumentFile' cannot be empty.");
                    validator.RuleFor(p => p).Must(p => !double.IsNaN(p.EntryCharge)).WithMessage("'EntryCharge' cannot be empty.");
                    validator.RuleFor(p => p).Must(p => !double.IsNaN(p.ExitCharge)).WithMessage("'ExitCharge' cannot be empty.");
                    validator.RuleFor(p => p).Must(p => !double.IsNaN(p.OngoingCharge)).WithMessage("'OngoingCharge' cannot be empty.");
                    validator.RuleFor(p => p).Must(p => !double.IsNaN(p.MaxAnnualCharge)).WithMessage("'MaxAnnualCharge' cannot be empty.");
                    validator.RuleFor(p => p).Must(p => !double.IsNaN(p.NetExpenseRatio)).WithMessage("'NetExpenseRatio' cannot be empty.");
                    validator.RuleFor(p => p).Must(p => !double.IsNaN(p.Aga)).WithMessage("'Aga' cannot be empty.");
                    validator.RuleFor(p => p).Must(p => !string.IsNullOrEmpty(p.PortfolioType)).WithMessage("'PortfolioType' cannot be empty.");
                    validator.RuleFor(p => p).Must(p => !string.IsNullOrEmpty(p.FundClassification)).WithMessage("'FundClassification' cannot be empty.");
                    validator.RuleFor(p => p).Must(p => !string.IsNullOrEmpty(p.AdvisorPayout)).WithMessage("'AdvisorPayout' cannot be empty.");
                    validator.RuleFor(p => p).Must(p => !string.IsNullOrEmpty(p.AcquisitionCommission)).WithMessage("'AcquisitionCommission' cannot be empty.");
                    // Each commission is described by a text field, a numeric value and a
                    // multiplier text, and all three are required separately, so a product missing
                    // all three gets three distinct errors.
                    validator.RuleFor(p => p).Must(p => !double.IsNaN(p.AcquisitionCommissionValue)).WithMessage("'AcquisitionCommissionValue' cannot be empty.");
                    validator.RuleFor(p => p).Must(p => !string.IsNullOrEmpty(p.AcquisitionCommissionMultiplier)).WithMessage("'AcquisitionCommissionMultiplier' cannot be empty.");
                    validator.RuleFor(p => p).Must(p => !string.IsNullOrEmpty(p.SubsequentCommission)).WithMessage("'SubsequentCommission' cannot be empty.");
                    validator.RuleFor(p => p).Must(p => !double.IsNaN(p.SubsequentCommissionValue)).WithMessage("'SubsequentCommissionValue' cannot be empty.");
                    validator.RuleFor(p => p).Must(p => !string.IsNullOrEmpty(p.SubsequentCommissionMultiplier)).WithMessage("'SubsequentCommissionMultiplier' cannot be empty.");
                    validator.RuleFor(p => p).Must(p => !string.IsNullOrEmpty(p.CareCommission)).WithMessage("'CareCommission' cannot be empty.");
                    validator.RuleFor(p => p).Must(p => !double.IsNaN(p.CareCommissionValue)).WithMessage("'CareCommissionValue' cannot be empty.");
                    validator.RuleFor(p => p).Must(p => !string.IsNullOrEmpty(p.CareCommissionMultiplier)).WithMessage("'CareCommissionMultiplier' cannot be empty.");
                    // AdvisorPayoutValue and AdvisorPayoutScale are validated apart from the
                    // AdvisorPayout text above; no rule relates the value, scale and unit to each
                    // other.
                    validator.RuleFor(p => p).Must(p => !double.IsNaN(p.AdvisorPayoutValue)).WithMessage("'AdvisorPayoutValue' cannot be empty.");
                    validator.RuleFor(p => p).Must(p => !double.IsNaN(p.AdvisorPayoutScale)).WithMessage("'AdvisorPayoutScale' cannot be empty.");
                    validator.RuleFor(p => p).Must(p => !string.IsNullOrEmpty(p.AdvisorPayoutUnit)).WithMessage("'AdvisorPayoutUnit' cannot be empty.");
                    validator.RuleFor(p => p).Must(p => !string.IsNullOrEmpty(p.LiabilityUnit)).WithMessage("'LiabilityUnit' cannot be empty.");
                    // LiabilityPeriod is cast to double for the same NaN test as the other numeric
                    // fields; as the last rule registered, its error, if any, is reported after
                    // all the others because FluentValidation runs rules in the order they were
                    // added.
                    validator.RuleFor(p => p).Must(p => !double.IsNaN((double)p.LiabilityPeriod)).WithMessage("'LiabilityPeriod' cannot be empty.");
                });
            // The validator is returned as its AbstractValidator base type; the rules registered
            // inside the When block take effect only when it is later run against a product.
            return validator;
        }
    }
}
