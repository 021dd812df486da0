/*
 * Registers the field checks for an SnSurvey record with FluentValidation. Each property gets one
 * rule chain, and a failure is reported as an error key such as ERR_MSG_REQUIRED rather than as a
 * sentence. Only PersonId and SurveyType are checked unconditionally. Every other property sits
 * inside a When block that skips it when the answer is absent: NaN for numbers, null or empty for
 * strings, and null for the date-like and collection properties. Each chain uses
 * StopOnFirstFailure, so a property gives at most one key per rule, and the checks run in the
 * order written. The predicates live in ValidatorHelpers; this code chooses which ones apply,
 * their order and their keys.
 */
using FluentValidation;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.OBTADEX;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SLSN;
using Dalsalix.Zalvalor.TagValidator;
using Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.OBTADEX
{
    public partial class IsASnSurvey : ITagSpecificValidator<SnSurvey>
    {
        /// <summary>
        /// Only adds rules to this validator; it returns nothing and checks nothing itself. The
        /// rules run later, each time an SnSurvey is validated, in the order they are added here,
        /// so the order of error keys in a result follows this method. Calling it twice on the same
        /// instance registers every rule twice, and each failure would then be reported twice.
        /// </summary>
        private void AddSurveyRules()
        {
            // PersonId has no When guard, so a missing value still enters the chain, and the check
            // paired with ERR_MSG_REQUIRED runs first. Because of StopOnFirstFailure, a missing id
            // reports only ERR_MSG_REQUIRED and never the string or GUID keys as well. A value
            // that passes IsValid and IsString but fails IsValidGuid reports only
            // ERR_MSG_GUID_STRING. Moving the GUID check to the front would change which key a
            // caller sees for missing input.
            RuleFor(p => p.PersonId).Cascade(CascadeMode.StopOnFirstFailure)
                                           .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                                           .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                                           .Must(ValidatorHelpers.IsValidGuid).WithMessage("ERR_MSG_GUID_STRING");

               // SurveyType is the other unconditional property, so a survey without it always
               // fails. Its chain runs required, string, minimum length, then maximum length.
               // Since the chain stops at the first failure, one result can hold
               // ERR_MSG_MIN_LENGTH_TWO or ERR_MSG_MAX_LENGTH_TWENTY for this property, never
               // both.
               RuleFor(p => p.SurveyType).Cascade(CascadeMode.StopOnFirstFailure)
                                          .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                                          .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                                          .Must(ValidatorHelpers.IsLengthMinTwo).WithMessage("ERR_MSG_MIN_LENGTH_TWO")
                                          .Must(ValidatorHelpers.IsLengthMaxTwenty).WithMessage("ERR_MSG_MAX_LENGTH_TWENTY");

            // NaN marks an unanswered numeric field. When PenSecRetireIncomeAmount is NaN, the
            // nested rule is not evaluated and adds no error. Only NaN is skipped: zero, negative
            // numbers and both infinities all reach the checks below. For example, NaN gives no
            // error, while -5 enters the chain and is judged first by IsPositiveValue.
            When(p => !double.IsNaN(p.PenSecRetireIncomeAmount), () => {
                // Rules written inside a When lambda are registered at once while AddSurveyRules
                // runs, and each takes the enclosing condition. Any rule added inside this block
                // later would inherit the NaN guard too. The amount checks test the sign first and
                // the upper bound second, so a value that fails the sign check never also reports
                // ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT.
                RuleFor(p => p.PenSecRetireIncomeAmount).Cascade(CascadeMode.StopOnFirstFailure)
                                             .Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO")
                                             .Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT");
            });

            // Same NaN guard, so an unanswered retirement age produces no error at all.
            When(p => !double.IsNaN(p.PenSecRetireAge), () => {
                // IsNaN shows this is a floating-point field, so the value can carry a fraction.
                // The integer check therefore comes first: a value it rejects stops with
                // ERR_MSG_INT, and the positivity and upper-bound checks only see values it has
                // accepted.
                RuleFor(p => p.PenSecRetireAge).Cascade(CascadeMode.StopOnFirstFailure)
                                             .Must(ValidatorHelpers.IsValidInt).WithMessage("ERR_MSG_INT")
                                             .Must(ValidatorHelpers.IsPositiveIntValue).WithMessage("ERR_MSG_POSITIVE_NUMBER")
                                             .Must(ValidatorHelpers.IsValueIntMaxOneFifty).WithMessage("ERR_MSG_MAX_ONE_FIFTY");
            });

            // The retirement duration is checked only when it is not NaN.
            When(p => !double.IsNaN(p.PenSecRetireDuration), () => {
                // In place of the positivity check used for the age, this chain has a lower bound
                // paired with ERR_MSG_MIN_TWENTY. The range it enforces is set jointly by
                // IsValueIntMinTwenty and IsValueIntMaxOneFifty. Neither bound is a parameter
                // here, so changing one means choosing a different helper.
                RuleFor(p => p.PenSecRetireDuration).Cascade(CascadeMode.StopOnFirstFailure)
                                             .Must(ValidatorHelpers.IsValidInt).WithMessage("ERR_MSG_INT")
                                             .Must(ValidatorHelpers.IsValueIntMinTwenty).WithMessage("ERR_MSG_MIN_TWENTY")
                                             .Must(ValidatorHelpers.IsValueIntMaxOneFifty).WithMessage("ERR_MSG_MAX_ONE_FIFTY");
            });

            // Monthly income follows the same absent-or-checked pattern as the other amounts.
            When(p => !double.IsNaN(p.PenSecMonthlyIncome), () => {
                // This is the two-step chain used for every money-like field in this method: the
                // ERR_MSG_MINIMUM_VALUE_ZERO check, then the ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT
                // check.
                RuleFor(p => p.PenSecMonthlyIncome).Cascade(CascadeMode.StopOnFirstFailure)
                                             .Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO")
                                             .Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT");
            });

            // Monthly pension is NaN-guarded, like the income above it; the two fields are checked
            // independently, and no rule compares them.
            When(p => !double.IsNaN(p.PenSecMonthlyPension), () => {
                RuleFor(p => p.PenSecMonthlyPension).Cascade(CascadeMode.StopOnFirstFailure)
                                             .Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO")
                                             .Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT");
            });

            // For text answers the absence test is string.IsNullOrEmpty, so null and "" are both
            // skipped and never reported as too short, even though the chain has a minimum-length
            // check. A whitespace-only value, such as three spaces, is not empty and does reach
            // the checks below.
            When(p => !string.IsNullOrEmpty(p.FinSecChildStudyName), () => {
                // The chain runs string, minimum length, then maximum length, and stops at the
                // first failure. Each answer therefore gets at most one of ERR_MSG_STRING,
                // ERR_MSG_MIN_LENGTH_FOUR or ERR_MSG_MAX_LENGTH_FIFTY.
                RuleFor(p => p.FinSecChildStudyName).Cascade(CascadeMode.StopOnFirstFailure)
                                           .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                                           .Must(ValidatorHelpers.IsLengthMinFour).WithMessage("ERR_MSG_MIN_LENGTH_FOUR")
                                           .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");
            });

            // This implementation date is held as a string, so the guard is IsNullOrEmpty rather
            // than a null check; an empty string counts as unanswered.
            When(p => !string.IsNullOrEmpty(p.FinSecChildStudyImplementationDate), () => {
                // This chain has only the string check and the check paired with
                // ERR_MSG_LENGTH_EQUAL_FOUR; it adds no date parsing or range check of its own.
                RuleFor(p => p.FinSecChildStudyImplementationDate).Cascade(CascadeMode.StopOnFirstFailure)
                                           .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                                           .Must(ValidatorHelpers.IsLengthEquelFour).WithMessage("ERR_MSG_LENGTH_EQUAL_FOUR");
            });

            // The amount required for the study counts as answered whenever it is not NaN.
            When(p => !double.IsNaN(p.FinSecChildStudyAmountRequired), () => {
                // Same sign-then-bound amount chain as the pension fields.
                RuleFor(p => p.FinSecChildStudyAmountRequired).Cascade(CascadeMode.StopOnFirstFailure)
                                             .Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO")
                                             .Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT");
            });

            // The current financing method for the study is optional text with the four-to-fifty
            // chain.
            When(p => !string.IsNullOrEmpty(p.FinSecChildStudyCurrentFinMethod), () => {
                // A value of two characters, for example, passes the string check and stops at
                // ERR_MSG_MIN_LENGTH_FOUR if IsLengthMinFour rejects it, so the maximum check is
                // not reached.
                RuleFor(p => p.FinSecChildStudyCurrentFinMethod).Cascade(CascadeMode.StopOnFirstFailure)
                                           .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                                           .Must(ValidatorHelpers.IsLengthMinFour).WithMessage("ERR_MSG_MIN_LENGTH_FOUR")
                                           .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");
            });

            // The FinSecChildInitailLife text properties use the same guards and chains as the
            // matching FinSecChildStudy properties above.
            When(p => !string.IsNullOrEmpty(p.FinSecChildInitailLifeName), () => {
                RuleFor(p => p.FinSecChildInitailLifeName).Cascade(CascadeMode.StopOnFirstFailure)
                                           .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                                           .Must(ValidatorHelpers.IsLengthMinFour).WithMessage("ERR_MSG_MIN_LENGTH_FOUR")
                                           .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");
            });

            // The support form is optional text; null or empty skips its rule.
            When(p => !string.IsNullOrEmpty(p.FinSecChildInitailLifeSupportForm), () => {
                RuleFor(p => p.FinSecChildInitailLifeSupportForm).Cascade(CascadeMode.StopOnFirstFailure)
                                           .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                                           .Must(ValidatorHelpers.IsLengthMinFour).WithMessage("ERR_MSG_MIN_LENGTH_FOUR")
                                           .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");
            });

            // A string date guarded by IsNullOrEmpty, with the same two-step chain as the study
            // date.
            When(p => !string.IsNullOrEmpty(p.FinSecChildInitailLifeImplementationDate), () => {
                RuleFor(p => p.FinSecChildInitailLifeImplementationDate).Cascade(CascadeMode.StopOnFirstFailure)
                                           .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                                           .Must(ValidatorHelpers.IsLengthEquelFour).WithMessage("ERR_MSG_LENGTH_EQUAL_FOUR");
            });

            When(p => !double.IsNaN(p.FinSecChildStudyAmountRequired), () => {
                RuleFor(p => p.FinSecChildStudyAmountRequired).Cascade(CascadeMode.StopOnFirstFailure)
                                             .Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO")
                                             .Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT");
            });

            // The current financing method for the initial-life goal uses the same four-to-fifty
            // text chain as the study's.
            When(p => !string.IsNullOrEmpty(p.FinSecChildInitailLifeCurrentFinMethod), () => {
                RuleFor(p => p.FinSecChildInitailLifeCurrentFinMethod).Cascade(CascadeMode.StopOnFirstFailure)
                                           .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                                           .Must(ValidatorHelpers.IsLengthMinFour).WithMessage("ERR_MSG_MIN_LENGTH_FOUR")
                                           .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");
            });

            // The vehicle type is optional text whose chain has a minimum paired with
            // ERR_MSG_MIN_LENGTH_ONE. Since the guard already drops null and "", those two inputs
            // never reach that check.
            When(p => !string.IsNullOrEmpty(p.FinSecVehicleType), () => {
                RuleFor(p => p.FinSecVehicleType).Cascade(CascadeMode.StopOnFirstFailure)
                                           .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                                           .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                                           .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");
            });

            // This date uses a plain null check, not IsNullOrEmpty or IsNaN. Any non-null value is
            // passed to IsValidDateTime, which alone decides whether it is accepted.
            When(p => p.FinSecVehicleRealizationDate != null, () => {
                // With a single check the cascade setting changes nothing; at most
                // ERR_MSG_VALID_DATE is reported for this property.
                RuleFor(p => p.FinSecVehicleRealizationDate).Cascade(CascadeMode.StopOnFirstFailure)
                                             .Must(ValidatorHelpers.IsValidDateTime).WithMessage("ERR_MSG_VALID_DATE");
            });

            // The vehicle price is an optional amount with the sign-then-bound chain.
            When(p => !double.IsNaN(p.FinSecVehiclePrice), () => {
                RuleFor(p => p.FinSecVehiclePrice).Cascade(CascadeMode.StopOnFirstFailure)
                                             .Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO")
                                             .Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT");
            });

            // Ownership is optional text with the one-to-fifty chain.
            When(p => !string.IsNullOrEmpty(p.FinSecVehicleOwnership), () => {
                RuleFor(p => p.FinSecVehicleOwnership).Cascade(CascadeMode.StopOnFirstFailure)
                                           .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                                           .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                                           .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");
            });

            // Own resources and foreign sources are each checked on their own. No rule in this
            // method compares them with each other or with the price.
            When(p => !double.IsNaN(p.FinSecVehicleOwnResources), () => {
                RuleFor(p => p.FinSecVehicleOwnResources).Cascade(CascadeMode.StopOnFirstFailure)
                                             .Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO")
                                             .Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT");
            });

            // The foreign-sources amount is NaN-guarded like the own-resources amount above it.
            When(p => !double.IsNaN(p.FinSecVehicleForeignSources), () => {
                RuleFor(p => p.FinSecVehicleForeignSources).Cascade(CascadeMode.StopOnFirstFailure)
                                             .Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO")
                                             .Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT");
            });

            // Maturity length uses the integer chain, with its upper bound paired with
            // ERR_MSG_MAX_ONE_THOUSAND instead of the one-fifty bound used for ages.
            When(p => !double.IsNaN(p.FinSecVehicleMaturityLen), () => {
                RuleFor(p => p.FinSecVehicleMaturityLen).Cascade(CascadeMode.StopOnFirstFailure)
                                             .Must(ValidatorHelpers.IsValidInt).WithMessage("ERR_MSG_INT")
                                             .Must(ValidatorHelpers.IsPositiveIntValue).WithMessage("ERR_MSG_POSITIVE_NUMBER")
                                             .Must(ValidatorHelpers.IsValueIntMaxOneThousand).WithMessage("ERR_MSG_MAX_ONE_THOUSAND");
            });

            // FinSecVehicleEMI is an optional amount checked like the other vehicle money fields.
            When(p => !double.IsNaN(p.FinSecVehicleEMI), () => {
                RuleFor(p => p.FinSecVehicleEMI).Cascade(CascadeMode.StopOnFirstFailure)
                                             .Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO")
                                             .Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT");
            });

            // The FinSecDream properties are collections, so null is the only absence test; an
            // empty collection is not null and does reach the checks. IsValidArray runs first,
            // then helpers whose keys name string-element length bounds. Each Must judges the
            // whole collection, so one bad element gives a single error for the property, not one
            // per element.
            When(p => p.FinSecDreamIntention != null, () => {
                RuleFor(p => p.FinSecDreamIntention).Cascade(CascadeMode.StopOnFirstFailure)
                                             .Must(ValidatorHelpers.IsValidArray).WithMessage("ERR_MSG_ARRAY")
                                             .Must(ValidatorHelpers.IsValidStringArray_MinLenFour).WithMessage("ERR_MSG_STRING_ARRAY_MIN_LENGTH_FOUR")
                                             .Must(ValidatorHelpers.IsValidStringArray_MaxLenFifty).WithMessage("ERR_MSG_STRING_ARRAY_MAX_LENGTH_FIFTY");
            });

            // Dream implementation dates go through the array check and then the check paired with
            // ERR_MSG_STRING_ARRAY_LENGTH_FOUR.
            When(p => p.FinSecDreamImplementationDate != null, () => {
                RuleFor(p => p.FinSecDreamImplementationDate).Cascade(CascadeMode.StopOnFirstFailure)
                                             .Must(ValidatorHelpers.IsValidArray).WithMessage("ERR_MSG_ARRAY")
                                             .Must(ValidatorHelpers.IsValidStringArray_LenFour).WithMessage("ERR_MSG_STRING_ARRAY_LENGTH_FOUR");
            });

            // The amount collection has no NaN guard of its own: only null is skipped. Any NaN
            // element is left to the two double-array helpers to judge.
            When(p => p.FinSecDreamAmountRequired != null, () => {
                RuleFor(p => p.FinSecDreamAmountRequired).Cascade(CascadeMode.StopOnFirstFailure)
                                             .Must(ValidatorHelpers.IsValidArray).WithMessage("ERR_MSG_ARRAY")
                                             .Must(ValidatorHelpers.IsValidDoubleArray_IsPositive).WithMessage("ERR_MSG_DOUBLE_ARRAY_MIN_POSITIVE")
                                             .Must(ValidatorHelpers.IsValidDoubleArray_MaxValEightDigit).WithMessage("ERR_MSG_DOUBLE_ARRAY_MAX_VALUE_EIGHT_DIGIT");
            });

            // Its upper bound is the helper paired with ERR_MSG_STRING_ARRAY_MAX_LENGTH_TWO_FIFTY
            // rather than the fifty-character one used for intentions. No rule ties the four
            // FinSecDream collections together, for instance by matching counts.
            When(p => p.FinSecDreamCurrentFinMethod != null, () => {
                RuleFor(p => p.FinSecDreamCurrentFinMethod).Cascade(CascadeMode.StopOnFirstFailure)
                                             .Must(ValidatorHelpers.IsValidArray).WithMessage("ERR_MSG_ARRAY")
                                             .Must(ValidatorHelpers.IsValidStringArray_MinLenFour).WithMessage("ERR_MSG_STRING_ARRAY_MIN_LENGTH_FOUR")
                                             .Must(ValidatorHelpers.IsValidStringArray_MaxLenTwoFifty).WithMessage("ERR_MSG_STRING_ARRAY_MAX_LENGTH_TWO_FIFTY");
            });

            // HouseFinRentalHomeRent is a string, so it gets the text chain rather than the amount
            // chain used for the market value below.
            When(p => !string.IsNullOrEmpty(p.HouseFinRentalHomeRent), () => {
                RuleFor(p => p.HouseFinRentalHomeRent).Cascade(CascadeMode.StopOnFirstFailure)
                                           .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                                           .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                                           .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");
            });

            // Market value is an optional amount with the sign-then-bound chain.
            When(p => !double.IsNaN(p.HouseFinRentalHomeMarketValue), () => {
                RuleFor(p => p.HouseFinRentalHomeMarketValue).Cascade(CascadeMode.StopOnFirstFailure)
                                             .Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO")
                                             .Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT");
            });

            // Only the check paired with ERR_MSG_LENGTH_EQUAL_FOUR runs here; this chain has no
            // string step before it.
            When(p => !string.IsNullOrEmpty(p.HouseFinBuyHomeDate), () => {
            RuleFor(p => p.HouseFinBuyHomeDate).Cascade(CascadeMode.StopOnFirstFailure)
                                           .Must(ValidatorHelpers.IsLengthEquelFour).WithMessage("ERR_MSG_LENGTH_EQUAL_FOUR");
            });

            // The home cost and own-fund amounts below are validated separately; neither is
            // compared with the other.
            When(p => !double.IsNaN(p.HouseFinBuyHomeCost), () => {
            RuleFor(p => p.HouseFinBuyHomeCost).Cascade(CascadeMode.StopOnFirstFailure)
                                             .Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO")
                                             .Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT");
            });

            // The own-fund amount is skipped when NaN and otherwise checked like the cost.
            When(p => !double.IsNaN(p.HouseFinBuyHomeOwnFund), () => {
            RuleFor(p => p.HouseFinBuyHomeOwnFund).Cascade(CascadeMode.StopOnFirstFailure)
                                             .Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO")
                                             .Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT");
            });

            // The loan duration uses the integer and positivity checks. Its upper bound is the
            // check paired with ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT, the one used for amounts,
            // rather than an IsValueInt bound.
            When(p => !double.IsNaN(p.HouseFinHomeLoanDuration), () => {
                RuleFor(p => p.HouseFinHomeLoanDuration).Cascade(CascadeMode.StopOnFirstFailure)
                                             .Must(ValidatorHelpers.IsValidInt).WithMessage("ERR_MSG_INT")
                                             .Must(ValidatorHelpers.IsPositiveIntValue).WithMessage("ERR_MSG_POSITIVE_NUMBER")
                                             .Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT");
            });

            // The total EMI for the home loan is an optional amount with the sign-then-bound
            // chain.
            When(p => !double.IsNaN(p.HouseFinHomeLoanTotalEMI), () => {
            RuleFor(p => p.HouseFinHomeLoanTotalEMI).Cascade(CascadeMode.StopOnFirstFailure)
                                             .Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO")
                                             .Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT");
            });

            // The renovation date, cost and own fund repeat the buy-home pattern: a length-only
            // date string, then two NaN-guarded amounts.
            When(p => !string.IsNullOrEmpty(p.HouseFinRenovateHomeDate), () => {
            RuleFor(p => p.HouseFinRenovateHomeDate).Cascade(CascadeMode.StopOnFirstFailure)
                                           .Must(ValidatorHelpers.IsLengthEquelFour).WithMessage("ERR_MSG_LENGTH_EQUAL_FOUR");
            });

            // The renovation cost is skipped when NaN and otherwise checked like the other
            // amounts.
            When(p => !double.IsNaN(p.HouseFinRenovateHomeCost), () => {
            RuleFor(p => p.HouseFinRenovateHomeCost).Cascade(CascadeMode.StopOnFirstFailure)
                                             .Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO")
                                             .Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT");
            });

            // The renovation own fund is checked on its own, with no link to the renovation cost.
            When(p => !double.IsNaN(p.HouseFinRenovateHomeOwnFund), () => {
            RuleFor(p => p.HouseFinRenovateHomeOwnFund).Cascade(CascadeMode.StopOnFirstFailure)
                                             .Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO")
                                             .Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT");
            });

            // The new-property date, cost and own fund follow the same three-rule pattern as the
            // buy-home and renovation groups.
            When(p => !string.IsNullOrEmpty(p.HouseFinBuyNewPropertyDate), () => {
            RuleFor(p => p.HouseFinBuyNewPropertyDate).Cascade(CascadeMode.StopOnFirstFailure)
                                           .Must(ValidatorHelpers.IsLengthEquelFour).WithMessage("ERR_MSG_LENGTH_EQUAL_FOUR");
            });

            // The new-property cost is NaN-guarded, sign first, then the eight-digit bound.
            When(p => !double.IsNaN(p.HouseFinBuyNewPropertyCost), () => {
            RuleFor(p => p.HouseFinBuyNewPropertyCost).Cascade(CascadeMode.StopOnFirstFailure)
                                             .Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO")
                                             .Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT");
            });

            // The new-property own fund is the last housing rule; the health answers follow.
            When(p => !double.IsNaN(p.HouseFinBuyNewPropertyOwnFund), () => {
            RuleFor(p => p.HouseFinBuyNewPropertyOwnFund).Cascade(CascadeMode.StopOnFirstFailure)
                                             .Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO")
                                             .Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT");
            });

            // Each health question's time and description are separate rules with separate guards.
            // A question can therefore pass with a description but no time, or a time but no
            // description.
            When(p => p.HealthQuesOneTime != null, () => {
            RuleFor(p => p.HealthQuesOneTime).Cascade(CascadeMode.StopOnFirstFailure)
                                         .Must(ValidatorHelpers.IsValidDateTime).WithMessage("ERR_MSG_VALID_DATE");
            });

            // Health descriptions run string, a four-character minimum, then the bound paired with
            // ERR_MSG_MAX_LENGTH_TWO_FIFTY.
            When(p => !string.IsNullOrEmpty(p.HealthQuesOneDescription), () => {
            RuleFor(p => p.HealthQuesOneDescription).Cascade(CascadeMode.StopOnFirstFailure)
                                           .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                                           .Must(ValidatorHelpers.IsLengthMinFour).WithMessage("ERR_MSG_MIN_LENGTH_FOUR")
                                           .Must(ValidatorHelpers.IsLengthMaxTwoFifty).WithMessage("ERR_MSG_MAX_LENGTH_TWO_FIFTY");
            });

            // The question-two time is null-guarded and judged only by IsValidDateTime.
            When(p => p.HealthQuesTwoTime != null, () => {
            RuleFor(p => p.HealthQuesTwoTime).Cascade(CascadeMode.StopOnFirstFailure)
                                         .Must(ValidatorHelpers.IsValidDateTime).WithMessage("ERR_MSG_VALID_DATE");
            });

            // The question-two description uses the same four-to-two-fifty chain.
            When(p => !string.IsNullOrEmpty(p.HealthQuesTwoDescription), () => {
            RuleFor(p => p.HealthQuesTwoDescription).Cascade(CascadeMode.StopOnFirstFailure)
                                           .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                                           .Must(ValidatorHelpers.IsLengthMinFour).WithMessage("ERR_MSG_MIN_LENGTH_FOUR")
                                           .Must(ValidatorHelpers.IsLengthMaxTwoFifty).WithMessage("ERR_MSG_MAX_LENGTH_TWO_FIFTY");
            });

            // The question-three time follows the same single-check pattern.
            When(p => p.HealthQuesThreeTime != null, () => {
            RuleFor(p => p.HealthQuesThreeTime).Cascade(CascadeMode.StopOnFirstFailure)
                                           .Must(ValidatorHelpers.IsValidDateTime).WithMessage("ERR_MSG_VALID_DATE");
            });

            // The question-three description uses the same chain as the others.
            When(p => !string.IsNullOrEmpty(p.HealthQuesThreeDescription), () => {
            RuleFor(p => p.HealthQuesThreeDescription).Cascade(CascadeMode.StopOnFirstFailure)
                                           .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                                           .Must(ValidatorHelpers.IsLengthMinFour).WithMessage("ERR_MSG_MIN_LENGTH_FOUR")
                                           .Must(ValidatorHelpers.IsLengthMaxTwoFifty).WithMessage("ERR_MSG_MAX_LENGTH_TWO_FIFTY");
            });

            // Question four has a description and a duration string, and no time rule.
            When(p => !string.IsNullOrEmpty(p.HealthQuesFourDescription), () => {
            RuleFor(p => p.HealthQuesFourDescription).Cascade(CascadeMode.StopOnFirstFailure)
                                           .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                                           .Must(ValidatorHelpers.IsLengthMinFour).WithMessage("ERR_MSG_MIN_LENGTH_FOUR")
                                           .Must(ValidatorHelpers.IsLengthMaxTwoFifty).WithMessage("ERR_MSG_MAX_LENGTH_TWO_FIFTY");
            });

            // The duration is text, not a number. Its bounds come from the checks paired with
            // ERR_MSG_MIN_LENGTH_ONE and ERR_MSG_MAX_LENGTH_TWENTY, and no numeric range is
            // applied.
            When(p => !string.IsNullOrEmpty(p.HealthQuesFourDuration), () => {
            RuleFor(p => p.HealthQuesFourDuration).Cascade(CascadeMode.StopOnFirstFailure)
                                           .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                                           .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                                           .Must(ValidatorHelpers.IsLengthMaxTwenty).WithMessage("ERR_MSG_MAX_LENGTH_TWENTY");
            });

            // Questions five to nine return to the time-plus-description pair.
            When(p => p.HealthQuesFiveTime != null, () => {
            RuleFor(p => p.HealthQuesFiveTime).Cascade(CascadeMode.StopOnFirstFailure)
                                         .Must(ValidatorHelpers.IsValidDateTime).WithMessage("ERR_MSG_VALID_DATE");
            });

            // The question-five description uses the shared health description chain.
            When(p => !string.IsNullOrEmpty(p.HealthQuesFiveDescription), () => {
            RuleFor(p => p.HealthQuesFiveDescription).Cascade(CascadeMode.StopOnFirstFailure)
                                           .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                                           .Must(ValidatorHelpers.IsLengthMinFour).WithMessage("ERR_MSG_MIN_LENGTH_FOUR")
                                           .Must(ValidatorHelpers.IsLengthMaxTwoFifty).WithMessage("ERR_MSG_MAX_LENGTH_TWO_FIFTY");
            });

            // The question-six time is null-guarded and date-checked.
            When(p => p.HealthQuesSixTime != null, () => {
            RuleFor(p => p.HealthQuesSixTime).Cascade(CascadeMode.StopOnFirstFailure)
                                         .Must(ValidatorHelpers.IsValidDateTime).WithMessage("ERR_MSG_VALID_DATE");
            });

            // The question-six description uses the shared chain.
            When(p => !string.IsNullOrEmpty(p.HealthQuesSixDescription), () => {
            RuleFor(p => p.HealthQuesSixDescription).Cascade(CascadeMode.StopOnFirstFailure)
                                           .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                                           .Must(ValidatorHelpers.IsLengthMinFour).WithMessage("ERR_MSG_MIN_LENGTH_FOUR")
                                           .Must(ValidatorHelpers.IsLengthMaxTwoFifty).WithMessage("ERR_MSG_MAX_LENGTH_TWO_FIFTY");
            });

            // The question-seven time is null-guarded and date-checked.
            When(p => p.HealthQuesSevenTime != null, () => {
            RuleFor(p => p.HealthQuesSevenTime).Cascade(CascadeMode.StopOnFirstFailure)
                                           .Must(ValidatorHelpers.IsValidDateTime).WithMessage("ERR_MSG_VALID_DATE");
            });

            // The question-seven description uses the shared chain.
            When(p => !string.IsNullOrEmpty(p.HealthQuesSevenDescription), () => {
            RuleFor(p => p.HealthQuesSevenDescription).Cascade(CascadeMode.StopOnFirstFailure)
                                           .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                                           .Must(ValidatorHelpers.IsLengthMinFour).WithMessage("ERR_MSG_MIN_LENGTH_FOUR")
                                           .Must(ValidatorHelpers.IsLengthMaxTwoFifty).WithMessage("ERR_MSG_MAX_LENGTH_TWO_FIFTY");
            });

            // The question-eight time is null-guarded and date-checked.
            When(p => p.HealthQuesEightTime != null, () => {
            RuleFor(p => p.HealthQuesEightTime).Cascade(CascadeMode.StopOnFirstFailure)
                                           .Must(ValidatorHelpers.IsValidDateTime).WithMessage("ERR_MSG_VALID_DATE");
            });

            // The question-eight description uses the shared chain.
            When(p => !string.IsNullOrEmpty(p.HealthQuesEightDescription), () => {
            RuleFor(p => p.HealthQuesEightDescription).Cascade(CascadeMode.StopOnFirstFailure)
                                           .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                                           .Must(ValidatorHelpers.IsLengthMinFour).WithMessage("ERR_MSG_MIN_LENGTH_FOUR")
                                           .Must(ValidatorHelpers.IsLengthMaxTwoFifty).WithMessage("ERR_MSG_MAX_LENGTH_TWO_FIFTY");
            });

            // The question-nine time is the last time rule in this method.
            When(p => p.HealthQuesNineTime != null, () => {
            RuleFor(p => p.HealthQuesNineTime).Cascade(CascadeMode.StopOnFirstFailure)
                                         .Must(ValidatorHelpers.IsValidDateTime).WithMessage("ERR_MSG_VALID_DATE");
            });

            // The question-nine description is the last description rule in this method.
            When(p => !string.IsNullOrEmpty(p.HealthQuesNineDescription), () => {
            RuleFor(p => p.HealthQuesNineDescription).Cascade(CascadeMode.StopOnFirstFailure)
                                           .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                                           .Must(ValidatorHelpers.IsLengthMinFour).WithMessage("ERR_MSG_MIN_LENGTH_FOUR")
                                           .Must(ValidatorHelpers.IsLengthMaxTwoFifty).WithMessage("ERR_MSG_MAX_LENGTH_TWO_FIFTY");
            });

            // The daily count is NaN-guarded and uses the integer chain with its upper bound
            // paired with ERR_MSG_MAXIMUM_VALUE_ONE_HUNDRED. A value of 2.5, for example, stops at
            // ERR_MSG_INT if IsValidInt rejects it, before the bound is checked.
            When(p => !double.IsNaN(p.HealthQuesTenDaily), () => {
            RuleFor(p => p.HealthQuesTenDaily).Cascade(CascadeMode.StopOnFirstFailure)
                                             .Must(ValidatorHelpers.IsValidInt).WithMessage("ERR_MSG_INT")
                                             .Must(ValidatorHelpers.IsPositiveIntValue).WithMessage("ERR_MSG_POSITIVE_NUMBER")
                                             .Must(ValidatorHelpers.IsValueMaxOneHundred).WithMessage("ERR_MSG_MAXIMUM_VALUE_ONE_HUNDRED");
            });

            // The monthly count uses the same integer chain, but with the bound paired with
            // ERR_MSG_MAX_ONE_THOUSAND. The daily and monthly counts are not checked against each
            // other.
            When(p => !double.IsNaN(p.HealthQuesTenMonthly), () => {
            RuleFor(p => p.HealthQuesTenMonthly).Cascade(CascadeMode.StopOnFirstFailure)
                                             .Must(ValidatorHelpers.IsValidInt).WithMessage("ERR_MSG_INT")
                                             .Must(ValidatorHelpers.IsPositiveIntValue).WithMessage("ERR_MSG_POSITIVE_NUMBER")
                                             .Must(ValidatorHelpers.IsValueIntMaxOneThousand).WithMessage("ERR_MSG_MAX_ONE_THOUSAND");
            });

            // Height and weight are strings, so they get length checks only, bounded by the keys
            // ERR_MSG_MIN_LENGTH_ONE and ERR_MSG_MAX_LENGTH_FIFTEEN. Nothing here parses them as
            // numbers or limits their magnitude.
            When(p => !string.IsNullOrEmpty(p.HealthQuesElevenHeight), () => {
            RuleFor(p => p.HealthQuesElevenHeight).Cascade(CascadeMode.StopOnFirstFailure)
                                           .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                                           .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                                           .Must(ValidatorHelpers.IsLengthMaxFifteen).WithMessage("ERR_MSG_MAX_LENGTH_FIFTEEN");
            });

            // Weight mirrors height: optional text of one to fifteen characters by its keys.
            When(p => !string.IsNullOrEmpty(p.HealthQuesElevenWeight), () => {
            RuleFor(p => p.HealthQuesElevenWeight).Cascade(CascadeMode.StopOnFirstFailure)
                                           .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                                           .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                                           .Must(ValidatorHelpers.IsLengthMaxFifteen).WithMessage("ERR_MSG_MAX_LENGTH_FIFTEEN");
            });

            // The investment answers are free text, and each uses the same four-to-two-fifty chain
            // as the health descriptions.
            When(p => !string.IsNullOrEmpty(p.InvestQuesOneAns), () => {
            RuleFor(p => p.InvestQuesOneAns).Cascade(CascadeMode.StopOnFirstFailure)
                                           .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                                           .Must(ValidatorHelpers.IsLengthMinFour).WithMessage("ERR_MSG_MIN_LENGTH_FOUR")
                                           .Must(ValidatorHelpers.IsLengthMaxTwoFifty).WithMessage("ERR_MSG_MAX_LENGTH_TWO_FIFTY");
            });

            // The second investment answer is optional; null or empty skips its rule.
            When(p => !string.IsNullOrEmpty(p.InvestQuesTwoAns), () => {
            RuleFor(p => p.InvestQuesTwoAns).Cascade(CascadeMode.StopOnFirstFailure)
                                           .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                                           .Must(ValidatorHelpers.IsLengthMinFour).WithMessage("ERR_MSG_MIN_LENGTH_FOUR")
                                           .Must(ValidatorHelpers.IsLengthMaxTwoFifty).WithMessage("ERR_MSG_MAX_LENGTH_TWO_FIFTY");
            });

            // The third investment answer uses the same guard and chain.
            When(p => !string.IsNullOrEmpty(p.InvestQuesThreeAns), () => {
            RuleFor(p => p.InvestQuesThreeAns).Cascade(CascadeMode.StopOnFirstFailure)
                                           .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                                           .Must(ValidatorHelpers.IsLengthMinFour).WithMessage("ERR_MSG_MIN_LENGTH_FOUR")
                                           .Must(ValidatorHelpers.IsLengthMaxTwoFifty).WithMessage("ERR_MSG_MAX_LENGTH_TWO_FIFTY");
            });

            // The sixth investment answer uses the same guard and chain.
            When(p => !string.IsNullOrEmpty(p.InvestQuesSixAns), () => {
            RuleFor(p => p.InvestQuesSixAns).Cascade(CascadeMode.StopOnFirstFailure)
                                           .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                                           .Must(ValidatorHelpers.IsLengthMinFour).WithMessage("ERR_MSG_MIN_LENGTH_FOUR")
                                           .Must(ValidatorHelpers.IsLengthMaxTwoFifty).WithMessage("ERR_MSG_MAX_LENGTH_TWO_FIFTY");
            });

            // This is the last rule registered, so its key, if any, comes last in a validation
            // result. Rules added after it would run after it.
            When(p => !string.IsNullOrEmpty(p.InvestQuesSevenAns), () => {
            RuleFor(p => p.InvestQuesSevenAns).Cascade(CascadeMode.StopOnFirstFailure)
                                           .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                                           .Must(ValidatorHelpers.IsLengthMinFour).WithMessage("ERR_MSG_MIN_LENGTH_FOUR")
                                           .Must(ValidatorHelpers.IsLengthMaxTwoFifty).WithMessage("ERR_MSG_MAX_LENGTH_TWO_FIFTY");
            });
        }
    }
}
