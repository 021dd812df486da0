/*
 * Checks the text fields of an SgSurrender record against length limits, reporting each too-long
 * field as a validation failure with one shared message. The constructor registers one rule per
 * field, and IsSatisfiedby runs them through Validate. Fourteen fields use the length check in
 * ss.ValidatorHelpers.IsTextLengthValid, while the reason for surrender has its own fixed
 * 5000-character cap. Every rule runs only when its field holds text, so null or empty fields
 * never fail here.
 */
using Dalsalix.Zalvalor.TagValidator;
using FluentValidation;
using FluentValidation.Results;
using ss = Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow;
using Dalsalix.Zalvalor.Infrastructure.Repository.Contracts;
using Dalsalix.Zalvalor.DataDefination.Core.Workflow;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PRIVALIO
{
    /// <summary>
    /// Rules have to be registered in the constructor before IsSatisfiedby is called, because
    /// Validate only evaluates rules that already exist.
    /// </summary>
    public class SgSurrenderSurrenderTagValidator : ITagSpecificValidator<SgSurrender>
    {
        public SgSurrenderSurrenderTagValidator()
        {
            // Every rule shares this text, so the message alone does not say which field failed or
            // which limit applied; the failure's property name is what tells them apart.
            string errorMessage = "Maximum character exceeded.";

            // ApplyConditionTo.AllValidators makes the non-empty test guard the Must check before
            // it. As a result, IsTextLengthValid is never handed a null or empty value by this
            // rule, and such a value simply passes.
            RuleFor(p => p.SurrSurrenderType).Must(ss.ValidatorHelpers.IsTextLengthValid).When(
            (p) =>
            {
               return !string.IsNullOrEmpty(p.SurrSurrenderType);
            },
                ApplyConditionTo.AllValidators).WithMessage(errorMessage);

            // The amount is held as text, so only its length is checked here, not whether it
            // parses as a number.
            RuleFor(p => p.SurrPartialSurrenderAmount).Must(ss.ValidatorHelpers.IsTextLengthValid).When(
            (p) =>
            {
               return !string.IsNullOrEmpty(p.SurrPartialSurrenderAmount);
            },
                ApplyConditionTo.AllValidators).WithMessage(errorMessage);

            RuleFor(p => p.SurrPartialSurrenderCurrency).Must(ss.ValidatorHelpers.IsTextLengthValid).When(
            (p) =>
            {
               return !string.IsNullOrEmpty(p.SurrPartialSurrenderCurrency);
            },
                ApplyConditionTo.AllValidators).WithMessage(errorMessage);

            RuleFor(p => p.SurrBankAccountHolders).Must(ss.ValidatorHelpers.IsTextLengthValid).When(
            (p) =>
            {
               return !string.IsNullOrEmpty(p.SurrBankAccountHolders);
            },
                ApplyConditionTo.AllValidators).WithMessage(errorMessage);

            // The IBAN gets only the shared length check; its format and checksum are not tested
            // in this class.
            RuleFor(p => p.SurrIBANAccountNumber).Must(ss.ValidatorHelpers.IsTextLengthValid).When(
            (p) =>
            {
               return !string.IsNullOrEmpty(p.SurrIBANAccountNumber);
            },
                ApplyConditionTo.AllValidators).WithMessage(errorMessage);

            RuleFor(p => p.SurrSurrenderCurrency).Must(ss.ValidatorHelpers.IsTextLengthValid).When(
            (p) =>
            {
               return !string.IsNullOrEmpty(p.SurrSurrenderCurrency);
            },
                ApplyConditionTo.AllValidators).WithMessage(errorMessage);

            RuleFor(p => p.SurrFinancialInstitutionName).Must(ss.ValidatorHelpers.IsTextLengthValid).When(
            (p) =>
            {
               return !string.IsNullOrEmpty(p.SurrFinancialInstitutionName);
            },
                ApplyConditionTo.AllValidators).WithMessage(errorMessage);

            RuleFor(p => p.SurrFinancialInstitutionBICCode).Must(ss.ValidatorHelpers.IsTextLengthValid).When(
            (p) =>
            {
               return !string.IsNullOrEmpty(p.SurrFinancialInstitutionBICCode);
            },
                ApplyConditionTo.AllValidators).WithMessage(errorMessage);

            RuleFor(p => p.SurrFinancialInstitutionStreetNameAndNumber).Must(ss.ValidatorHelpers.IsTextLengthValid).When(
            (p) =>
            {
               return !string.IsNullOrEmpty(p.SurrFinancialInstitutionStreetNameAndNumber);
            },
                ApplyConditionTo.AllValidators).WithMessage(errorMessage);

            RuleFor(p => p.SurrPostcodeAndTownOrCity).Must(ss.ValidatorHelpers.IsTextLengthValid).When(
            (p) =>
            {
               return !string.IsNullOrEmpty(p.SurrPostcodeAndTownOrCity);
            },
                ApplyConditionTo.AllValidators).WithMessage(errorMessage);

            RuleFor(p => p.SurrCountry).Must(ss.ValidatorHelpers.IsTextLengthValid).When(
            (p) =>
            {
               return !string.IsNullOrEmpty(p.SurrCountry);
            },
                ApplyConditionTo.AllValidators).WithMessage(errorMessage);

            RuleFor(p => p.SurrRelation).Must(ss.ValidatorHelpers.IsTextLengthValid).When(
            (p) =>
            {
               return !string.IsNullOrEmpty(p.SurrRelation);
            },
                ApplyConditionTo.AllValidators).WithMessage(errorMessage);

            RuleFor(p => p.SurrStreet).Must(ss.ValidatorHelpers.IsTextLengthValid).When(
            (p) =>
            {
               return !string.IsNullOrEmpty(p.SurrStreet);
            },
                ApplyConditionTo.AllValidators).WithMessage(errorMessage);

            RuleFor(p => p.SurrProof).Must(ss.ValidatorHelpers.IsTextLengthValid).When(
            (p) =>
            {
               return !string.IsNullOrEmpty(p.SurrProof);
            },
                ApplyConditionTo.AllValidators).WithMessage(errorMessage);

            // Unlike the other fields, this one uses FluentValidation's built-in MaximumLength. A
            // 5000-character reason passes, while 5001 characters fails with the shared message.
            // An empty reason skips the check entirely.
            RuleFor(p => p.SurrReasonForSurrender).MaximumLength(5000).When(
            (p) =>
            {
               return !string.IsNullOrEmpty(p.SurrReasonForSurrender);
            },
                ApplyConditionTo.AllValidators).WithMessage(errorMessage);
        }      

        /// <summary>
        /// Returns the ValidationResult from running every rule registered above. IsValid is false
        /// when any non-empty field breaks its limit, and each failure names its property.
        /// </summary>
        public override ValidationResult IsSatisfiedby(SgSurrender entity)
        {
            return Validate(entity);
        }
    }
}
