/*
 * Validates a Loan entity field by field with FluentValidation rules that the constructor
 * registers and that IsSatisfiedby runs through the inherited Validate. All rules sit inside one
 * condition that holds only when the runtime type is exactly Loan. Each rule stops at its first
 * failing check, so a property reports at most one message key. Most optional fields skip their
 * rule entirely when a string is null or empty or a double is NaN, so those values count as absent
 * rather than invalid. The security context is kept for a login predicate that reads its UserId.
 */
using FluentValidation;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SLSN;
using Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;
using System.Diagnostics.CodeAnalysis;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.OBTADEX
{
    [SuppressMessage("ReSharper", "InconsistentNaming")]
    public class IsALoan : ITagSpecificValidator<Core.PrimaryEntities.SLSN.Loan>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        /// <summary>
        /// Read by IsLoginUser, which tests its UserId for null.
        /// </summary>
        private readonly SecurityContext siteToken;

        /// <summary>
        /// The rules are registered on every construction, so each instance carries the full rule
        /// set before IsSatisfiedby is first called.
        /// </summary>
        public IsALoan(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;
            // The exact type comparison means an instance of a class derived from Loan matches
            // none of the rules below, so Validate returns a result with no errors for it.
            When(model => model.GetType() == typeof(Core.PrimaryEntities.SLSN.Loan), () =>
              {
                  // Title has no trailing When, so null or empty values reach IsValid. For
                  // example, a null Title fails IsValid and reports only ERR_MSG_REQUIRED, and
                  // StopOnFirstFailure skips both length checks.
                  RuleFor(p => p.Title)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                      .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                      .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");
                  // A required check only; when IsValid fails, the message key is
                  // ERR_MSG_REQUIRED.
                  RuleFor(p => p.Type)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED");
                  // The trailing When guards both length checks, so a null or empty ContractNumber
                  // produces no error. A value such as "ABC" runs IsLengthMinOne and then
                  // IsLengthMaxThirty.
                  RuleFor(p => p.ContractNumber)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                    .Must(ValidatorHelpers.IsLengthMaxThirty).WithMessage("ERR_MSG_MAX_LENGTH_THIRTY")
                     .When(p => !string.IsNullOrEmpty(p.ContractNumber));
                  // Unlike the optional numeric fields below, Amount has no NaN guard, so every
                  // value runs IsValid, then the minimum check, then the maximum check, stopping
                  // at the first failure.
                  RuleFor(p => p.Amount)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                    .Must(ValidatorHelpers.IsValueMinThreeDigit).WithMessage("ERR_MSG_MINIMUM_VALUE_ONE_HUNDRED")
                    .Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT");
                  // NaN stands for a value not given: NaN skips both checks, while a value such as
                  // 5.0 runs the minimum check and then the maximum check.
                  RuleFor(p => p.PayableAmount)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsValueMinMinusEightDigit).WithMessage("ERR_MSG_MIN_VALUE_MINUS_EIGHT_DIGIT")
                    .Must(ValidatorHelpers.IsValueMaxEighteenDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHTEEN_DIGIT")
                    .When(p => !double.IsNaN(p.PayableAmount));
                  // Uses the same NaN guard, and the failure keys name the bounds 0.1 and 25.
                  RuleFor(p => p.InterestRate)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsValueMinZeroPointOne).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO_POINT_ONE")
                    .Must(ValidatorHelpers.IsValueMaxTwentyFive).WithMessage("ERR_MSG_MAXIMUM_VALUE_TWENTY_FIVE")
                    .When(p => !double.IsNaN(p.InterestRate));
                  // IsPositiveIntValue runs first, so a value that fails it reports only
                  // ERR_MSG_MINIMUM_VALUE_ZERO and never reaches the eight-digit maximum check.
                  RuleFor(p => p.Term)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsPositiveIntValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO")
                    .Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT")
                    .When(p => !double.IsNaN(p.Term));
                  // NotNull comes before IsValidDateTime, so the helper is never called with null.
                  // A null StartDate reports ERR_MSG_REQUIRED.
                  RuleFor(p => p.StartDate)
                     .Cascade(CascadeMode.StopOnFirstFailure)
                     .NotNull().WithMessage("ERR_MSG_REQUIRED")
                     .Must(ValidatorHelpers.IsValidDateTime).WithMessage("ERR_MSG_INVALID_DATE");
                  // Uses the same null-then-date order as StartDate; no rule here compares EndDate
                  // with StartDate.
                  RuleFor(p => p.EndDate)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .NotNull().WithMessage("ERR_MSG_REQUIRED")
                    .Must(ValidatorHelpers.IsValidDateTime).WithMessage("ERR_MSG_INVALID_DATE");
                  // An optional string with the same guarded one-to-thirty length pair as
                  // ContractNumber.
                  RuleFor(p => p.Source)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                      .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                      .Must(ValidatorHelpers.IsLengthMaxThirty).WithMessage("ERR_MSG_MAX_LENGTH_THIRTY")
                    .When(p => !string.IsNullOrEmpty(p.Source));
                  // Uses the same guarded length pair as Source, so an empty Provider passes.
                  RuleFor(p => p.Provider)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                      .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                      .Must(ValidatorHelpers.IsLengthMaxThirty).WithMessage("ERR_MSG_MAX_LENGTH_THIRTY")
                    .When(p => !string.IsNullOrEmpty(p.Provider));
                  // The GUID format is checked only when PersonId is non-empty, so an empty id
                  // gives no error.
                  RuleFor(p => p.PersonId)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsValidGuid).WithMessage("ERR_MSG_INVALID_ID")
                    .When(p => !string.IsNullOrEmpty(p.PersonId));
                  // Uses the same guarded minimum and maximum pair as PayableAmount.
                  RuleFor(p => p.InterestAmount)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsValueMinMinusEightDigit).WithMessage("ERR_MSG_MIN_VALUE_MINUS_EIGHT_DIGIT")
                    .Must(ValidatorHelpers.IsValueMaxEighteenDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHTEEN_DIGIT")
                    .When(p => !double.IsNaN(p.InterestAmount));
                  // Required with no guard, like Type.
                  RuleFor(p => p.PaymentFrequency)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED");
                  // Uses the same NaN-guarded pair as PayableAmount.
                  RuleFor(p => p.InstallmentAmount)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsValueMinMinusEightDigit).WithMessage("ERR_MSG_MIN_VALUE_MINUS_EIGHT_DIGIT")
                    .Must(ValidatorHelpers.IsValueMaxEighteenDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHTEEN_DIGIT")
                    .When(p => !double.IsNaN(p.InstallmentAmount));
                  // Uses the twenty-five-hundred helper; an empty Description skips both checks.
                  RuleFor(p => p.Description)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                    .Must(ValidatorHelpers.IsLengthMaxTwentyFiveHundred).WithMessage("ERR_MSG_MAX_LENGTH_TWENTY_FIVE_HUNDRED")
                    .When(p => !string.IsNullOrEmpty(p.Description));
                  // Any non-empty note goes to IsLengthMinTen first. An empty note is never held
                  // to that minimum, because the When guard skips the whole rule.
                  RuleFor(p => p.Notes)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsLengthMinTen).WithMessage("ERR_MSG_MIN_LENGTH_TEN")
                    .Must(ValidatorHelpers.IsLengthMaxTwoFifty).WithMessage("ERR_MSG_MAX_LENGTH_TWO_FIFTY")
                    .When(p => !string.IsNullOrEmpty(p.Notes));
                  // Uses the same guarded GUID check as PersonId.
                  RuleFor(p => p.ConnectedAsset)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsValidGuid).WithMessage("ERR_MSG_INVALID_ID")
                    .When(p => !string.IsNullOrEmpty(p.ConnectedAsset));
                  // Uses the same NaN-guarded pair as PayableAmount.
                  RuleFor(p => p.PaidTillNow)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsValueMinMinusEightDigit).WithMessage("ERR_MSG_MIN_VALUE_MINUS_EIGHT_DIGIT")
                    .Must(ValidatorHelpers.IsValueMaxEighteenDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHTEEN_DIGIT")
                    .When(p => !double.IsNaN(p.PaidTillNow));
                  // Uses the same NaN-guarded pair as PayableAmount.
                  RuleFor(p => p.AmountLeft)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsValueMinMinusEightDigit).WithMessage("ERR_MSG_MIN_VALUE_MINUS_EIGHT_DIGIT")
                    .Must(ValidatorHelpers.IsValueMaxEighteenDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHTEEN_DIGIT")
                    .When(p => !double.IsNaN(p.AmountLeft));
                  // Uses IsPositiveValue here, where Term uses IsPositiveIntValue; both report
                  // ERR_MSG_MINIMUM_VALUE_ZERO.
                  RuleFor(p => p.DownPayment)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO")
                    .Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT")
                    .When(p => !double.IsNaN(p.DownPayment));
                  // Uses the same pair and NaN guard as DownPayment.
                  RuleFor(p => p.ValueOfTradeIn)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO")
                    .Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT")
                    .When(p => !double.IsNaN(p.ValueOfTradeIn));
                  // Uses the same guarded one-to-thirty length pair as Source.
                  RuleFor(p => p.Collateral)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                     .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                     .Must(ValidatorHelpers.IsLengthMaxThirty).WithMessage("ERR_MSG_MAX_LENGTH_THIRTY")
                     .When(p => !string.IsNullOrEmpty(p.Collateral));
                  // Uses the same pair and NaN guard as DownPayment.
                  RuleFor(p => p.ResidualValue)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO")
                    .Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT")
                    .When(p => !double.IsNaN(p.ResidualValue));
                  // Uses the same NaN-guarded pair as PayableAmount.
                  RuleFor(p => p.MoneyFactor)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsValueMinMinusEightDigit).WithMessage("ERR_MSG_MIN_VALUE_MINUS_EIGHT_DIGIT")
                    .Must(ValidatorHelpers.IsValueMaxEighteenDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHTEEN_DIGIT")
                    .When(p => !double.IsNaN(p.MoneyFactor));
                  // The upper check is IsValueMaxOneHundred, not the eight-digit helper that Term
                  // uses.
                  RuleFor(p => p.InterestOnlyPeriod)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsPositiveIntValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO")
                    .Must(ValidatorHelpers.IsValueMaxOneHundred).WithMessage("ERR_MSG_MAXIMUM_VALUE_ONE_HUNDRED")
                    .When(p => !double.IsNaN(p.InterestOnlyPeriod));
                  // Uses the same NaN-guarded pair as PayableAmount.
                  RuleFor(p => p.AmountPayableAfterIOPeriod)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsValueMinMinusEightDigit).WithMessage("ERR_MSG_MIN_VALUE_MINUS_EIGHT_DIGIT")
                    .Must(ValidatorHelpers.IsValueMaxEighteenDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHTEEN_DIGIT")
                    .When(p => !double.IsNaN(p.AmountPayableAfterIOPeriod));
                  // Uses the same fifty-character helper as Title, but unlike Title it is
                  // optional, so an empty value passes.
                  RuleFor(p => p.ProductPartnerDescription)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                    .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY")
                    .When(p => !string.IsNullOrEmpty(p.ProductPartnerDescription));
                  // Only a lower-bound check runs here, with no maximum helper; NaN skips it.
                  RuleFor(p => p.RemainingAmount)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO")
                    .When(p => !double.IsNaN(p.RemainingAmount));
              });
        }

        /// <summary>
        /// Ignores both arguments and returns true only when siteToken.UserId is non-null. Its
        /// entity-and-string signature has the shape of a Must predicate over the root entity and a
        /// string property.
        /// </summary>
        private bool IsLoginUser(Entity.EntityBase arg1, string arg2) => siteToken.UserId != null;

        /// <summary>
        /// Entry point for callers. The returned result lists failures by message keys such as
        /// ERR_MSG_REQUIRED, not by display text.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(Core.PrimaryEntities.SLSN.Loan entity)
        {
            // Runs every rule registered in the constructor against the entity, so each property
            // adds at most one failure.
            return Validate(entity);
        }

    }
}
