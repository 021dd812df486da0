/*
 * Checks an IntermediaryDeclaration against field limits using FluentValidation rules, all
 * registered once in the constructor and run later when IsSatisfiedby passes the entity to
 * Validate. Twenty-one free-text fields, seven each for the intermediary and for the first and
 * second custodian bank, are length-checked only when they hold text. Three number fields get a
 * length check with no condition. The three email and three telephone fields each get a format
 * check guarded by a non-empty condition, then a length check, and each chain stops at its first
 * failure.
 */
using FluentValidation;
using FluentValidation.Validators;
using Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow;
using Dalsalix.Zalvalor.DataDefination.Core.Workflow;
using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PRIVALIO
{
    /// <summary>
    /// The generic argument binds every RuleFor lambda below to IntermediaryDeclaration properties,
    /// and callers reach the rules through IsSatisfiedby.
    /// </summary>
    public class IntermediaryDeclarationTagValidator : ITagSpecificValidator<IntermediaryDeclaration>
    {
        /// <summary>
        /// Rules are added in source order, and their errors appear in the result in that order.
        /// Many rules share the same message text, so an error is told apart by its property name
        /// rather than by its message.
        /// </summary>
        public IntermediaryDeclarationTagValidator()
        {
            // Each When wrapper skips its rule for null or empty strings, so IsTextLengthValid
            // only sees text with at least one character. An empty corporate name, for example,
            // produces no error at all. The same guard-then-check pattern repeats for every
            // free-text field down to the second bank's following info.
            When(p => !string.IsNullOrEmpty(p.IntermediaryCorporateName), () =>
            {
                RuleFor(p => p.IntermediaryCorporateName)
                    .Must(ValidatorHelpers.IsTextLengthValid).WithMessage("Maximum character exceeded.");
            });

            When(p => !string.IsNullOrEmpty(p.IntermediarySurName), () =>
            {
                RuleFor(p => p.IntermediarySurName)
                    .Must(ValidatorHelpers.IsTextLengthValid).WithMessage("Maximum character exceeded.");
            });

            When(p => !string.IsNullOrEmpty(p.IntermediaryFirstName), () =>
            {
                RuleFor(p => p.IntermediaryFirstName)
                    .Must(ValidatorHelpers.IsTextLengthValid).WithMessage("Maximum character exceeded.");
            });

            When(p => !string.IsNullOrEmpty(p.IntermediaryStreetNameAndNumber), () =>
            {
                RuleFor(p => p.IntermediaryStreetNameAndNumber)
                    .Must(ValidatorHelpers.IsTextLengthValid).WithMessage("Maximum character exceeded.");
            });

            When(p => !string.IsNullOrEmpty(p.IntermediaryPostCode), () =>
            {
                RuleFor(p => p.IntermediaryPostCode)
                    .Must(ValidatorHelpers.IsTextLengthValid).WithMessage("Maximum character exceeded.");
            });

            When(p => !string.IsNullOrEmpty(p.IntermediaryOriginOfAcquaintance), () =>
            {
                RuleFor(p => p.IntermediaryOriginOfAcquaintance)
                    .Must(ValidatorHelpers.IsTextLengthValid).WithMessage("Maximum character exceeded.");
            });

            When(p => !string.IsNullOrEmpty(p.IntermediaryFollowingInfo), () =>
            {
                RuleFor(p => p.IntermediaryFollowingInfo)
                    .Must(ValidatorHelpers.IsTextLengthValid).WithMessage("Maximum character exceeded.");
            });

            // The first custodian bank block matches the intermediary block field for field, with
            // the same helper and message.
            When(p => !string.IsNullOrEmpty(p.FirstIntermediaryCustodianBankCorporateName), () =>
            {
                RuleFor(p => p.FirstIntermediaryCustodianBankCorporateName)
                    .Must(ValidatorHelpers.IsTextLengthValid).WithMessage("Maximum character exceeded.");
            });

            When(p => !string.IsNullOrEmpty(p.FirstIntermediaryCustodianBankSurName), () =>
            {
                RuleFor(p => p.FirstIntermediaryCustodianBankSurName)
                    .Must(ValidatorHelpers.IsTextLengthValid).WithMessage("Maximum character exceeded.");
            });

            When(p => !string.IsNullOrEmpty(p.FirstIntermediaryCustodianBankFirstName), () =>
            {
                RuleFor(p => p.FirstIntermediaryCustodianBankFirstName)
                    .Must(ValidatorHelpers.IsTextLengthValid).WithMessage("Maximum character exceeded.");
            });

            When(p => !string.IsNullOrEmpty(p.FirstIntermediaryCustodianBankStreetNameAndNumber), () =>
            {
                RuleFor(p => p.FirstIntermediaryCustodianBankStreetNameAndNumber)
                    .Must(ValidatorHelpers.IsTextLengthValid).WithMessage("Maximum character exceeded.");
            });

            When(p => !string.IsNullOrEmpty(p.FirstIntermediaryCustodianBankPostCode), () =>
            {
                RuleFor(p => p.FirstIntermediaryCustodianBankPostCode)
                    .Must(ValidatorHelpers.IsTextLengthValid).WithMessage("Maximum character exceeded.");
            });

            When(p => !string.IsNullOrEmpty(p.FirstIntermediaryCustodianBankOriginOfAcquaintance), () =>
            {
                RuleFor(p => p.FirstIntermediaryCustodianBankOriginOfAcquaintance)
                    .Must(ValidatorHelpers.IsTextLengthValid).WithMessage("Maximum character exceeded.");
            });

            When(p => !string.IsNullOrEmpty(p.FirstIntermediaryCustodianBankFollowingInfo), () =>
            {
                RuleFor(p => p.FirstIntermediaryCustodianBankFollowingInfo)
                    .Must(ValidatorHelpers.IsTextLengthValid).WithMessage("Maximum character exceeded.");
            });

            // The second custodian bank block repeats the same seven fields and rules again, so
            // the three parties are validated identically.
            When(p => !string.IsNullOrEmpty(p.SecondIntermediaryCustodianBankCorporateName), () =>
            {
                RuleFor(p => p.SecondIntermediaryCustodianBankCorporateName)
                    .Must(ValidatorHelpers.IsTextLengthValid).WithMessage("Maximum character exceeded.");
            });

            When(p => !string.IsNullOrEmpty(p.SecondIntermediaryCustodianBankSurName), () =>
            {
                RuleFor(p => p.SecondIntermediaryCustodianBankSurName)
                    .Must(ValidatorHelpers.IsTextLengthValid).WithMessage("Maximum character exceeded.");
            });

            When(p => !string.IsNullOrEmpty(p.SecondIntermediaryCustodianBankFirstName), () =>
            {
                RuleFor(p => p.SecondIntermediaryCustodianBankFirstName)
                    .Must(ValidatorHelpers.IsTextLengthValid).WithMessage("Maximum character exceeded.");
            });

            When(p => !string.IsNullOrEmpty(p.SecondIntermediaryCustodianBankStreetNameAndNumber), () =>
            {
                RuleFor(p => p.SecondIntermediaryCustodianBankStreetNameAndNumber)
                    .Must(ValidatorHelpers.IsTextLengthValid).WithMessage("Maximum character exceeded.");
            });

            When(p => !string.IsNullOrEmpty(p.SecondIntermediaryCustodianBankPostCode), () =>
            {
                RuleFor(p => p.SecondIntermediaryCustodianBankPostCode)
                    .Must(ValidatorHelpers.IsTextLengthValid).WithMessage("Maximum character exceeded.");
            });

            When(p => !string.IsNullOrEmpty(p.SecondIntermediaryCustodianBankOriginOfAcquaintance), () =>
            {
                RuleFor(p => p.SecondIntermediaryCustodianBankOriginOfAcquaintance)
                    .Must(ValidatorHelpers.IsTextLengthValid).WithMessage("Maximum character exceeded.");
            });

            When(p => !string.IsNullOrEmpty(p.SecondIntermediaryCustodianBankFollowingInfo), () =>
            {
                RuleFor(p => p.SecondIntermediaryCustodianBankFollowingInfo)
                    .Must(ValidatorHelpers.IsTextLengthValid).WithMessage("Maximum character exceeded.");
            });

            // Unlike the text fields, these three number rules have no When guard. IsLengthValid
            // therefore receives every value, including null or empty ones, and a failure reports
            // the same message as the text rules.
            RuleFor(p => p.IntermediaryNumber)
                .Must(ValidatorHelpers.IsLengthValid).WithMessage("Maximum character exceeded.");

            RuleFor(p => p.FirstIntermediaryCustodianBankManagerNumber)
                .Must(ValidatorHelpers.IsLengthValid).WithMessage("Maximum character exceeded.");

            RuleFor(p => p.SecondIntermediaryCustodianBankManagerNumber)
                .Must(ValidatorHelpers.IsLengthValid).WithMessage("Maximum character exceeded.");

            // With StopOnFirstFailure, an address that fails IsValidEmail never reaches the length
            // check, so one bad value yields one error. The When condition sits after the email
            // check. Under FluentValidation's default it covers only the validators before it in
            // the chain. For a null or empty address, the format check is skipped but
            // IsTextLengthValid still runs on that value.
            RuleFor(p => p.IntermediaryEmail)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ValidatorHelpers.IsValidEmail).WithMessage("Invalid email address.")
                .When(p => p.IntermediaryEmail != null && p.IntermediaryEmail != string.Empty)
                .Must(ValidatorHelpers.IsTextLengthValid).WithMessage("Maximum character exceeded.");

            // This applies the same chain as the intermediary email to the first custodian bank's
            // address, with the same condition placement and stop-on-first-failure behaviour.
            RuleFor(p => p.FirstIntermediaryCustodianBankEmail)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ValidatorHelpers.IsValidEmail).WithMessage("Invalid email address.")
                .When(p => p.FirstIntermediaryCustodianBankEmail != null && p.FirstIntermediaryCustodianBankEmail != string.Empty)
                .Must(ValidatorHelpers.IsTextLengthValid).WithMessage("Maximum character exceeded.");

            // This repeats the email chain for the second custodian bank's address.
            RuleFor(p => p.SecondIntermediaryCustodianBankEmail)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ValidatorHelpers.IsValidEmail).WithMessage("Invalid email address.")
                .When(p => p.SecondIntermediaryCustodianBankEmail != null && p.SecondIntermediaryCustodianBankEmail != string.Empty)
                .Must(ValidatorHelpers.IsTextLengthValid).WithMessage("Maximum character exceeded.");

            // Telephone chains follow the email pattern but use IsValidTelephoneNumber. They then
            // use IsLengthValid, the same length check as the number fields, with a digit-oriented
            // message. For a null or empty telephone, only the length check is evaluated, because
            // the guard covers just the format check before it.
            RuleFor(p => p.IntermediaryTelephone)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ValidatorHelpers.IsValidTelephoneNumber).WithMessage("Invalid Phone Number.")
                .When(p => p.IntermediaryTelephone != null && p.IntermediaryTelephone != string.Empty)
                .Must(ValidatorHelpers.IsLengthValid).WithMessage("Maximum digit exceeded.");

            // This is the same telephone chain, applied to the first custodian bank's number.
            RuleFor(p => p.FirstIntermediaryCustodianBankTelephone)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ValidatorHelpers.IsValidTelephoneNumber).WithMessage("Invalid Phone Number.")
                .When(p => p.FirstIntermediaryCustodianBankTelephone != null && p.FirstIntermediaryCustodianBankTelephone != string.Empty)
                .Must(ValidatorHelpers.IsLengthValid).WithMessage("Maximum digit exceeded.");

            // This is the same telephone chain, applied to the second custodian bank's number.
            RuleFor(p => p.SecondIntermediaryCustodianBankTelephone)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ValidatorHelpers.IsValidTelephoneNumber).WithMessage("Invalid Phone Number.")
                .When(p => p.SecondIntermediaryCustodianBankTelephone != null && p.SecondIntermediaryCustodianBankTelephone != string.Empty)
                .Must(ValidatorHelpers.IsLengthValid).WithMessage("Maximum digit exceeded.");
        }

        #region Privates

        private bool IsLoginUser(string arg)
        {
            return false;
        }

        #endregion

        /// <summary>
        /// This is the entry point for callers. It runs every rule registered in the constructor
        /// against the entity and returns FluentValidation's result, whose IsValid is false when
        /// any rule failed. It adds no checks of its own, so changing what is validated means
        /// editing the constructor.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(IntermediaryDeclaration entity)
        {
            return Validate(entity);
        }
    }
}
