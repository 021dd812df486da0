/*
 * Checks a retirement record against FluentValidation rules that the constructor registers once,
 * and reports each broken rule by a message key. IsSatisfiedby is the entry point: it runs the
 * registered rules on the given record and returns the combined result. Required fields are always
 * checked. Optional text fields are checked only when non-empty, optional numbers only when not
 * NaN, and the interest rate only for two plan types. Each property stops at its first failing
 * check, so it yields at most one message per call.
 */
using FluentValidation;
using primary = Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SLSN;
using Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;
using System;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.OBTADEX
{
    public class IsARetirement : ITagSpecificValidator<primary.Retirement>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger zalvalorLogger;
        private readonly SecurityContext siteToken;

        /// <summary>
        /// The three dependencies are stored before any rule is registered, but no rule reads them,
        /// so every instance builds the same rule set.
        /// </summary>
        public IsARetirement(IValidationRepository validationRepository, ISimpleLogger zalvalorLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.zalvalorLogger = zalvalorLogger;
            this.siteToken = siteToken;

            // The outer condition compares the exact runtime type, so an object of a class derived
            // from Retirement gets no rule applied and comes back with an empty, valid result.
            When(model => model.GetType() == typeof(primary.Retirement), () =>
            {
                // StopOnFirstFailure skips the later checks on a property once one fails: a Title
                // that fails IsValid reports only ERR_MSG_REQUIRED, not the length keys as well.
                RuleFor(p => p.Title)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                    .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                    .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");


                // Type must pass the required check before the plan check runs; its value also
                // decides below whether InterestRate is checked at all.
                RuleFor(p => p.Type)
                   .Cascade(CascadeMode.StopOnFirstFailure)
                   .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                   .Must(ValidatorHelpers.IsValidRetirementPlan).WithMessage("ERR_MSG_INVALID_RETIREMENT_PLAN");

                //optional
                When(p => !string.IsNullOrEmpty(p.ContractNumber), () =>
                {
                    // Null and empty strings skip this block, so a missing contract number is
                    // never an error; only a supplied value is held to the length limits.
                    RuleFor(p => p.ContractNumber)
                       .Cascade(CascadeMode.StopOnFirstFailure)
                       .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                       .Must(ValidatorHelpers.IsLengthMaxThirty).WithMessage("ERR_MSG_MAX_LENGTH_THIRTY");
                });

                //optional
                When(p => !double.IsNaN(p.EstimatedAmount), () =>
                {
                    // NaN marks an unset optional amount here: a NaN value skips both checks,
                    // while any other value, infinities included, goes through them.
                    RuleFor(p => p.EstimatedAmount)
                        .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO")
                        .Must(ValidatorHelpers.IsValueMaxEighteenDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHTEEN_DIGIT");
                });

                //optional
                When(p => !double.IsNaN(p.AnnualPayment), () =>
                {
                    RuleFor(p => p.AnnualPayment)
                         .Cascade(CascadeMode.StopOnFirstFailure)
                         .Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO")
                         .Must(ValidatorHelpers.IsValueMaxEighteenDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHTEEN_DIGIT");
                });

                //optional
                When(p => !double.IsNaN(p.AnnualPaymentIncrementRate), () =>
                {
                    // Unlike the other optional amounts, the rate's upper bound uses the
                    // twenty-five limit, the same helper that caps the interest rate below.
                    RuleFor(p => p.AnnualPaymentIncrementRate)
                         .Cascade(CascadeMode.StopOnFirstFailure)
                         .Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO")
                         .Must(ValidatorHelpers.IsValueMaxTwentyFive).WithMessage("ERR_MSG_MAXIMUM_VALUE_TWENTY_FIVE");
                });

                //optional
                When(p => !double.IsNaN(p.MonthlyPension), () =>
                {
                    RuleFor(p => p.MonthlyPension)
                        .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO")
                        .Must(ValidatorHelpers.IsValueMaxEighteenDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHTEEN_DIGIT");
                });

                // PensionAmount has no optional guard, so it is checked on every record; failing
                // the required check suppresses the minimum-ten and eight-digit checks.
                RuleFor(p => p.PensionAmount)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                    .Must(ValidatorHelpers.IsValueMinTen).WithMessage("ERR_MSG_MINIMUM_VALUE_TEN")
                    .Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT");

                // String equality here is ordinal and case-sensitive, so a Type of
                // "pension_with_interest" does not make InterestRate required; for every other
                // Type the rate is not validated.
                When(p => p.Type == "PENSION_WITH_INTEREST" || p.Type == "ONE_TYPE_INVESTMENT_WITH_INTEREST", () =>
                {
                    RuleFor(p => p.InterestRate)
                        .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                        .Must(ValidatorHelpers.IsValueMinZeroPointOne).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO_POINT_ONE")
                        .Must(ValidatorHelpers.IsValueMaxTwentyFive).WithMessage("ERR_MSG_MAXIMUM_VALUE_TWENTY_FIVE");
                });

                //optional
                When(p => !double.IsNaN(p.Term), () =>
                {
                    // Term uses the integer-oriented positive check rather than IsPositiveValue,
                    // yet it is still guarded by a NaN test like the double amounts.
                    RuleFor(p => p.Term)
                        .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(ValidatorHelpers.IsPositiveIntValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO")
                        .Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT");
                });

                // Both dates are required; a null value reports only ERR_MSG_REQUIRED and skips
                // the date-format check.
                RuleFor(p => p.StartDate)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .NotNull().WithMessage("ERR_MSG_REQUIRED")
                    .Must(ValidatorHelpers.IsValidDateTime).WithMessage("ERR_MSG_INVALID_DATE");

                RuleFor(p => p.EndDate)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .NotNull().WithMessage("ERR_MSG_REQUIRED")
                    .Must(ValidatorHelpers.IsValidDateTime).WithMessage("ERR_MSG_INVALID_DATE");

                //optional
                When(p => !double.IsNaN(p.RetirementAge), () =>
                {
                    // RetirementAge, when not NaN, must pass the integer positive check first, and
                    // only then is it held to the sixty-five maximum.
                    RuleFor(p => p.RetirementAge)
                       .Cascade(CascadeMode.StopOnFirstFailure)
                       .Must(ValidatorHelpers.IsPositiveIntValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO")
                       .Must(ValidatorHelpers.IsValueMaxSixtyFive).WithMessage("ERR_MSG_MAXIMUM_VALUE_SIXTY_FIVE");
                });

                //optional
                When(p => !string.IsNullOrEmpty(p.ContractNumber), () =>
                {
                    RuleFor(p => p.ContractNumber)
                       .Cascade(CascadeMode.StopOnFirstFailure)
                       .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                       .Must(ValidatorHelpers.IsLengthMaxThirty).WithMessage("ERR_MSG_MAX_LENGTH_THIRTY");
                });

                //optional
                When(p => !string.IsNullOrEmpty(p.Provider), () =>
                {
                    RuleFor(p => p.Provider)
                        .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                        .Must(ValidatorHelpers.IsLengthMaxThirty).WithMessage("ERR_MSG_MAX_LENGTH_THIRTY");
                });

                //optional
                When(p => !string.IsNullOrEmpty(p.Source), () =>
                {
                    RuleFor(p => p.Source)
                        .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                        .Must(ValidatorHelpers.IsLengthMaxThirty).WithMessage("ERR_MSG_MAX_LENGTH_THIRTY");
                });

                //optional
                When(p => !string.IsNullOrEmpty(p.PersonId), () =>
                {
                    // A non-empty PersonId has a single check, so IsValidGuid alone decides
                    // whether it passes; null or empty skips it.
                    RuleFor(p => p.PersonId)
                        .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(ValidatorHelpers.IsValidGuid).WithMessage("ERR_MSG_INVALID_ID");
                });

                //optional
                When(p => !string.IsNullOrEmpty(p.Description), () =>
                {
                    RuleFor(p => p.Description)
                        .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                        .Must(ValidatorHelpers.IsLengthMaxTwentyFiveHundred)
                        .WithMessage("ERR_MSG_MAX_LENGTH_TWENTY_FIVE_HUNDRED");
                });

                //optional
                When(p => !string.IsNullOrEmpty(p.Notes), () =>
                {
                    // Notes differ from the other free-text fields: a supplied value is tested
                    // with IsLengthMinTen, so a short non-empty note can fail with
                    // ERR_MSG_MIN_LENGTH_TEN where other fields use a minimum of one.
                    RuleFor(p => p.Notes)
                        .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(ValidatorHelpers.IsLengthMinTen).WithMessage("ERR_MSG_MIN_LENGTH_TEN")
                        .Must(ValidatorHelpers.IsLengthMaxTwoFifty).WithMessage("ERR_MSG_MAX_LENGTH_TWO_FIFTY");
                });

                //optional
                When(p => !string.IsNullOrEmpty(p.ProductPartnerDescription), () =>
                {
                    RuleFor(p => p.ProductPartnerDescription)
                        .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                        .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");
                });
            });
        }

        /// <summary>
        /// The result depends only on whether the security context carries a user id; neither
        /// argument is read.
        /// </summary>
        private bool IsLoginUser(EntityBase entity, string authorId)
        {
            return siteToken.UserId != null;
        }
        /// <summary>
        /// Delegates to the base Validate, which evaluates every When condition against this entity
        /// and gathers failures from all properties into one result instead of throwing on invalid
        /// input.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(primary.Retirement entity)
        {
            return Validate(entity);
        }
    }
}
