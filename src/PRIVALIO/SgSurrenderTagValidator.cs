/*
 * Checks a SgSurrender record field by field for text that is too long, and reports every overlong
 * field at once rather than stopping at the first. The constructor registers one length rule per
 * string property through the inherited RuleFor builder. IsSatisfiedby later runs all of those
 * rules through Validate. Each rule is skipped when its value is null or empty, so only supplied
 * text is measured. The length test itself sits in ValidatorHelpers.IsTextLengthValid.
 */
using Dalsalix.Zalvalor.DataDefination.Core.Workflow;
using FluentValidation.Results;
using FluentValidation;
using Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow;
using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PRIVALIO
{
    /// <summary>
    /// Typed to SgSurrender, so each RuleFor lambda below selects a property of that record, and
    /// the rule set is fixed once construction finishes.
    /// </summary>
    public class SgSurrenderTagValidator : ITagSpecificValidator<SgSurrender>
    {
        /// <summary>
        /// Rules are registered here so they are in place before IsSatisfiedby first runs Validate
        /// on this instance.
        /// </summary>
        public SgSurrenderTagValidator() : base()
        {
            // One shared message for every rule. It names no field, so a caller tells failures
            // apart by the property name each failure carries, not by the message text.
            string errorMessage = "Maximum character limit exceeded.";
            // Every rule follows the same pattern: Must passes the property's string to
            // IsTextLengthValid, and When guards it so null or empty text produces no failure. For
            // example, an empty IdentifyContactNumber is skipped entirely, while one the helper
            // rejects yields exactly one failure for IdentifyContactNumber with the message above.
            RuleFor(p => p.IdentifyContactNumber).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.IdentifyContactNumber)).WithMessage(errorMessage);
            RuleFor(p => p.IdentifyFirstPolicyHolderTitle).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.IdentifyFirstPolicyHolderTitle)).WithMessage(errorMessage);
            RuleFor(p => p.IdentifyfirstPolicyHolderCorporateName).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.IdentifyfirstPolicyHolderCorporateName)).WithMessage(errorMessage);
            RuleFor(p => p.IdentifyfirstPolicyHolderFirstName).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.IdentifyfirstPolicyHolderFirstName)).WithMessage(errorMessage);
            RuleFor(p => p.IdentifyfirstPolicyHolderTaxIdentification).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.IdentifyfirstPolicyHolderTaxIdentification)).WithMessage(errorMessage);
            RuleFor(p => p.IdentifyfirstPolicyHolderUniqueNo).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.IdentifyfirstPolicyHolderUniqueNo)).WithMessage(errorMessage);
            // The second policy holder fields repeat the first holder's checks one for one, so a
            // record with no second holder and empty fields passes them untouched.
            RuleFor(p => p.IdentifysecondPolicyHolderTitle).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.IdentifysecondPolicyHolderTitle)).WithMessage(errorMessage);
            RuleFor(p => p.IdentifysecondPolicyHolderCorporateName).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.IdentifysecondPolicyHolderCorporateName)).WithMessage(errorMessage);
            RuleFor(p => p.IdentifysecondPolicyHolderFirstName).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.IdentifysecondPolicyHolderFirstName)).WithMessage(errorMessage);
            RuleFor(p => p.IdentifysecondPolicyHolderTaxIdentification).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.IdentifysecondPolicyHolderTaxIdentification)).WithMessage(errorMessage);
            RuleFor(p => p.IdentifysecondPolicyHolderUniqueNo).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.IdentifysecondPolicyHolderUniqueNo)).WithMessage(errorMessage);
            RuleFor(p => p.SurrSurrenderType).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.SurrSurrenderType)).WithMessage(errorMessage);
            // Amount, currency and account fields are held as strings here and get the same length
            // check as names and addresses.
            RuleFor(p => p.SurrPartialSurrenderAmount).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.SurrPartialSurrenderAmount)).WithMessage(errorMessage);
            RuleFor(p => p.SurrPartialSurrenderCurrency).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.SurrPartialSurrenderCurrency)).WithMessage(errorMessage);
            RuleFor(p => p.SurrBankAccountHolders).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.SurrBankAccountHolders)).WithMessage(errorMessage);
            RuleFor(p => p.SurrIBANAccountNumber).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.SurrIBANAccountNumber)).WithMessage(errorMessage);
            RuleFor(p => p.SurrSurrenderCurrency).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.SurrSurrenderCurrency)).WithMessage(errorMessage);
            RuleFor(p => p.SurrFinancialInstitutionName).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.SurrFinancialInstitutionName)).WithMessage(errorMessage);
            RuleFor(p => p.SurrFinancialInstitutionBICCode).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.SurrFinancialInstitutionBICCode)).WithMessage(errorMessage);
            RuleFor(p => p.SurrFinancialInstitutionStreetNameAndNumber).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.SurrFinancialInstitutionStreetNameAndNumber)).WithMessage(errorMessage);
            RuleFor(p => p.SurrPostcodeAndTownOrCity).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.SurrPostcodeAndTownOrCity)).WithMessage(errorMessage);
            RuleFor(p => p.SurrCountry).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.SurrCountry)).WithMessage(errorMessage);
            RuleFor(p => p.SurrRelation).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.SurrRelation)).WithMessage(errorMessage);
            RuleFor(p => p.SurrReasonForSurrender).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.SurrReasonForSurrender)).WithMessage(errorMessage);
            RuleFor(p => p.SurrStreet).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.SurrStreet)).WithMessage(errorMessage);
            // Last rule in the list; failures come back in the order the rules were registered.
            RuleFor(p => p.SurrProof).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.SurrProof)).WithMessage(errorMessage);
        }
        /// <summary>
        /// Entry point for callers. It returns the collected result, whose IsValid is true only
        /// when no rule above produced a failure.
        /// </summary>
        public override ValidationResult IsSatisfiedby(SgSurrender entity)
        {
            return Validate(entity);
        }
    }
}
