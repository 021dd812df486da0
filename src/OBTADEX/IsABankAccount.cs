/*
 * Validates a BankAccount with FluentValidation rules that are registered once in the constructor
 * and run when IsSatisfiedby calls Validate. Title is checked on every validation. Most other text
 * fields are checked only when non-empty, and the two six-month collections only when non-null.
 * Balance and AccountNo are checked only when AccountType is exactly "Manual". Each property's
 * chain stops at its first failing check, so a property reports at most one message key. The
 * security context passed at construction backs the IsLoginUser check.
 */
using System;
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow;
using Dalsalix.Zalvalor.TagValidator;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.OBTADEX;
using Dalsalix.Zalvalor.Infrastructure;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.OBTADEX
{
    public class IsABankAccount : ITagSpecificValidator<BankAccount>
    {
        private readonly IValidationRepository _validationRepository;
        /// <summary>
        /// Security context supplied at construction; IsLoginUser reads its UserId.
        /// </summary>
        private readonly SecurityContext siteToken;
        private readonly ISimpleLogger _ecapLogger;

        public IsABankAccount(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this._validationRepository = validationRepository;
            this._ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            // Every rule sits inside this condition, so an instance whose runtime type is a
            // subclass of BankAccount, not BankAccount itself, has no rule checked and validates
            // as successful.
            this.When(model => model.GetType() == typeof(BankAccount), () =>
            {
                // Title sits outside any inner condition, so it is the one property checked on
                // every BankAccount. With StopOnFirstFailure, if the first Must fails,
                // ERR_MSG_REQUIRED is reported and the length checks are not run.
                RuleFor(p => p.Title)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(t => t.IsValid()).WithMessage("ERR_MSG_REQUIRED")
                .Must(t => t.IsLengthMinOne()).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                .Must(t => t.IsLengthMaxFifty()).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");

                // Optional fields follow this pattern: both null and the empty string skip the
                // rule entirely, so these length checks never run on an empty value.
                When(p => !String.IsNullOrEmpty(p.Name), () =>
                {
                    RuleFor(p => p.Name)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(t => t.IsLengthMinOne()).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                    .Must(t => t.IsLengthMaxFifty()).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");
                });

                When(p => !String.IsNullOrEmpty(p.IBANNo), () =>
                {
                    RuleFor(p => p.IBANNo)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(t => t.IsLengthMinOne()).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                    .Must(t => t.IsLengthMaxFifty()).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");
                });

                When(p => !String.IsNullOrEmpty(p.BankCode), () =>
                {
                    RuleFor(p => p.BankCode)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(t => t.IsLengthMinOne()).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                    .Must(t => t.IsLengthMaxFifty()).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");
                });

                When(p => !String.IsNullOrEmpty(p.AccountType), () =>
                {
                    RuleFor(p => p.AccountType)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(t => t.IsValidAccountType()).WithMessage("ERR_MSG_ACC_TYPE");
                });

                // The comparison is ordinal and case-sensitive, so "Manual" makes Balance required
                // while "manual" or null skips these rules. For example, a "Manual" account with
                // no Balance that fails the first Must reports ERR_MSG_REQUIRED and stops there.
                When(p => p.AccountType == "Manual", () =>
                {
                    RuleFor(p => p.Balance)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(t => t.IsValid()).WithMessage("ERR_MSG_REQUIRED")
                    .Must(t => t.IsValueMinOne()).WithMessage("ERR_MSG_MINIMUM_VALUE_ONE")
                    .Must(t => t.IsValueMaxEightDigit()).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT");

                });

                When(p => !String.IsNullOrEmpty(p.Currency), () =>
                {
                    RuleFor(p => p.Currency)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(t => t.IsLengthMinOne()).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                    .Must(t => t.IsLengthMaxTen()).WithMessage("ERR_MSG_MAX_LENGTH_TEN");
                });

                When(p => !String.IsNullOrEmpty(p.PersonId), () =>
                {
                    RuleFor(p => p.PersonId)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(t => t.IsValidGuid()).WithMessage("ERR_MSG_INVALID_ID");
                });

                // Uses the same condition as the Balance block, so AccountNo becomes required
                // together with Balance for "Manual" accounts, and both are skipped otherwise.
                When(p => p.AccountType == "Manual", () =>
                {
                    RuleFor(p => p.AccountNo)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(t => t.IsValid()).WithMessage("ERR_MSG_REQUIRED")
                    .Must(t => t.IsLengthMinOne()).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                    .Must(t => t.IsLengthMaxFifty()).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");
                });

                When(p => !String.IsNullOrEmpty(p.Description), () =>
                {
                    RuleFor(p => p.Description)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(t => t.IsLengthMinOne()).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                    .Must(t => t.IsLengthMaxTwentyFiveHundred()).WithMessage("ERR_MSG_MAX_LENGTH_TWENTY_FIVE_HUNDRED");
                });

                When(p => !String.IsNullOrEmpty(p.Notes), () =>
                {
                    RuleFor(p => p.Notes)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(t => t.IsLengthMinTen()).WithMessage("ERR_MSG_MIN_LENGTH_TEN")
                    .Must(t => t.IsLengthMaxTwoFifty()).WithMessage("ERR_MSG_MAX_LENGTH_TWO_FIFTY");
                });

                // The collections are tested for null rather than emptiness, so an empty
                // collection still runs both of its checks.
                When(p => p.SixMonthNames != null, () =>
                {
                    RuleFor(p => p.SixMonthNames)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(t => t.IsValidArray()).WithMessage("ERR_MSG_ARRAY")
                    .Must(t => t.IsValidStringArray()).WithMessage("ERR_MSG_STRING_ARRAY");
                });

                When(p => p.SixMonthBalances != null, () =>
                {
                    RuleFor(p => p.SixMonthBalances)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(t => t.IsValidArray()).WithMessage("ERR_MSG_ARRAY")
                    .Must(t => t.IsValidDecimalArray()).WithMessage("ERR_MSG_STRING_ARRAY");
                });

                When(p => !String.IsNullOrEmpty(p.Status), () =>
                {
                    RuleFor(p => p.Status)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(t => t.IsLengthMinOne()).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                    .Must(t => t.IsLengthMaxFifty()).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");
                });

            });
        }
        /// <summary>
        /// The result comes only from the security context captured at construction: true when its
        /// UserId is non-null, whatever entity or token is passed.
        /// </summary>
        bool IsLoginUser(Dalsalix.Zalvalor.Entity.EntityBase entity, string token)
        {
            return siteToken.UserId != null;
        }
        /// <summary>
        /// Runs every rule registered in the constructor against the entity and returns the
        /// collected failures in a ValidationResult rather than throwing; an entity with no
        /// failures yields a valid result.
        /// </summary>
        public override ValidationResult IsSatisfiedby(BankAccount entity)
        {
            return this.Validate(entity);
        }
    }
}
