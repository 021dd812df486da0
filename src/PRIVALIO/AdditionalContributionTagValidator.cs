/*
 * Checks the text fields of an AdditionalContribution record against a shared length limit and
 * reports each field that breaks it. The constructor registers one rule per string property with
 * the FluentValidation builder inherited from the base type. IsSatisfiedby then runs all of those
 * rules against a given entity and returns the collected result. The rules are fixed once per
 * instance, so one instance can be built and reused for many entities. Empty fields are skipped,
 * so nothing here makes a field required.
 */
using FluentValidation;
using Dalsalix.Zalvalor.DataDefination.Core.Workflow;
using Dalsalix.Zalvalor.TagValidator;
using Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PRIVALIO
{
    /// <summary>
    /// Derives from the tag-specific validator base for AdditionalContribution. Because
    /// IsSatisfiedby is an override, callers that hold the base type reach these rules through that
    /// method without naming this class.
    /// </summary>
    public class AdditionalContributionTagValidator : ITagSpecificValidator<AdditionalContribution>
    {


        /// <summary>
        /// Registers 51 rules, one for each string property listed below, with none repeated. Every
        /// rule has the same shape: Must passes the property value to
        /// ValidatorHelpers.IsTextLengthValid, When skips the check for null or empty values, and
        /// WithMessage attaches the same text to any failure. The limit itself lives in that
        /// helper, so changing it there changes every field here at once. A new property added to
        /// AdditionalContribution is not checked until a matching line is added here.
        /// </summary>
        public AdditionalContributionTagValidator()
        {

            // When is chained after Must, so the length check runs only for a non-empty value. For
            // example, AccountAccoumtHolderBank set to "" or null yields no failure at all. A
            // value the helper rejects yields one failure named after this property, carrying the
            // message below.
            RuleFor(p => p.AccountAccoumtHolderBank).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.AccountAccoumtHolderBank)).WithMessage("Maximum character limit exceeded.");
            RuleFor(p => p.AccountAccoumtHolderName).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.AccountAccoumtHolderName)).WithMessage("Maximum character limit exceeded.");
            RuleFor(p => p.AccountAccoumtHolderNumber).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.AccountAccoumtHolderNumber)).WithMessage("Maximum character limit exceeded.");
            RuleFor(p => p.AccountSgPolicyHolderConfirms).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.AccountSgPolicyHolderConfirms)).WithMessage("Maximum character limit exceeded.");
            // ContributiionAmount and ContributiionGetCurrency are held as text, so only their
            // length is checked here. This class enforces no numeric or currency format on them.
            RuleFor(p => p.ContributiionAmount).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.ContributiionAmount)).WithMessage("Maximum character limit exceeded.");
            RuleFor(p => p.ContributiionGetCurrency).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.ContributiionGetCurrency)).WithMessage("Maximum character limit exceeded.");
            RuleFor(p => p.ContributiionTransferOfCash).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.ContributiionTransferOfCash)).WithMessage("Maximum character limit exceeded.");
            RuleFor(p => p.ContributiionTransferOfAsset).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.ContributiionTransferOfAsset)).WithMessage("Maximum character limit exceeded.");
            RuleFor(p => p.ContributiionPolicyHolderConfirms).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.ContributiionPolicyHolderConfirms)).WithMessage("Maximum character limit exceeded.");
            RuleFor(p => p.ContributiionPolicyHolderConfirms2).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.ContributiionPolicyHolderConfirms2)).WithMessage("Maximum character limit exceeded.");
            RuleFor(p => p.ContributiionTextareaAdditionalContribution).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.ContributiionTextareaAdditionalContribution)).WithMessage("Maximum character limit exceeded.");
            // The declaration fields come in two sets, the second ending in Two. Each field is
            // checked on its own, so a long value in one set has no effect on the other.
            RuleFor(p => p.DeclarationPolicyHolderDeclarationSignatureConfirms).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.DeclarationPolicyHolderDeclarationSignatureConfirms)).WithMessage("Maximum character limit exceeded.");
            RuleFor(p => p.DeclarationAccoumtHolderBank).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.DeclarationAccoumtHolderBank)).WithMessage("Maximum character limit exceeded.");
            RuleFor(p => p.DeclarationAccoumtHolderName).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.DeclarationAccoumtHolderName)).WithMessage("Maximum character limit exceeded.");
            RuleFor(p => p.DeclarationAccoumtHolderNumber).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.DeclarationAccoumtHolderNumber)).WithMessage("Maximum character limit exceeded.");
            RuleFor(p => p.DeclarationSgPolicyHolderConfirms).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.DeclarationSgPolicyHolderConfirms)).WithMessage("Maximum character limit exceeded.");
            RuleFor(p => p.DeclarationAccoumtHolderBankTwo).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.DeclarationAccoumtHolderBankTwo)).WithMessage("Maximum character limit exceeded.");
            RuleFor(p => p.DeclarationAccoumtHolderNameTwo).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.DeclarationAccoumtHolderNameTwo)).WithMessage("Maximum character limit exceeded.");
            RuleFor(p => p.DeclarationAccoumtHolderNumberTwo).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.DeclarationAccoumtHolderNumberTwo)).WithMessage("Maximum character limit exceeded.");
            RuleFor(p => p.DeclarationSgPolicyHolderConfirmsTwo).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.DeclarationSgPolicyHolderConfirmsTwo)).WithMessage("Maximum character limit exceeded.");
            // Free-text comment fields such as DueTextareaDueDiligenceComments get the same limit
            // as short codes. A different limit for one field would mean giving that rule its own
            // predicate in place of the shared helper, since the helper applies to every field.
            RuleFor(p => p.DuePolicyHolderDueDiligencePoliticallyExposed).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.DuePolicyHolderDueDiligencePoliticallyExposed)).WithMessage("Maximum character limit exceeded.");
            RuleFor(p => p.DueTextareaDueDiligenceComments).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.DueTextareaDueDiligenceComments)).WithMessage("Maximum character limit exceeded.");
            RuleFor(p => p.DuePolicyHolderDueDiligencePoliticallyExposed2).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.DuePolicyHolderDueDiligencePoliticallyExposed2)).WithMessage("Maximum character limit exceeded.");
            RuleFor(p => p.DueTextareaDueDiligenceCommentsIfAny).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.DueTextareaDueDiligenceCommentsIfAny)).WithMessage("Maximum character limit exceeded.");
            // The identification fields cover a first and a second person. The second set is
            // optional in the same way as the first, because every rule is skipped when its value
            // is empty.
            RuleFor(p => p.IdentificationPolicyNumber).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.IdentificationPolicyNumber)).WithMessage("Maximum character limit exceeded.");
            RuleFor(p => p.IdentificationFirstInsuredPersonGender).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.IdentificationFirstInsuredPersonGender)).WithMessage("Maximum character limit exceeded.");
            RuleFor(p => p.IdentificationFirstPolicyHolderFullName).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.IdentificationFirstPolicyHolderFullName)).WithMessage("Maximum character limit exceeded.");
            RuleFor(p => p.IdentificationFirstPolicyHolderFirstName).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.IdentificationFirstPolicyHolderFirstName)).WithMessage("Maximum character limit exceeded.");
            RuleFor(p => p.IdentificationFirstPolicyHolderUniqueIdentityNumber).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.IdentificationFirstPolicyHolderUniqueIdentityNumber)).WithMessage("Maximum character limit exceeded.");
            RuleFor(p => p.IdentificationFirstGetCountry).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.IdentificationFirstGetCountry)).WithMessage("Maximum character limit exceeded.");
            RuleFor(p => p.IdentificationFirstPolicyHolderPostcodeTown).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.IdentificationFirstPolicyHolderPostcodeTown)).WithMessage("Maximum character limit exceeded.");
            RuleFor(p => p.IdentificationSecondInsuredPersonGender).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.IdentificationSecondInsuredPersonGender)).WithMessage("Maximum character limit exceeded.");
            RuleFor(p => p.IdentificationSecondPolicyHolderFullName).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.IdentificationSecondPolicyHolderFullName)).WithMessage("Maximum character limit exceeded.");
            RuleFor(p => p.IdentificationSecondPolicyHolderFirstName).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.IdentificationSecondPolicyHolderFirstName)).WithMessage("Maximum character limit exceeded.");
            RuleFor(p => p.IdentificationSecondPolicyHolderUniqueIdentityNumber).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.IdentificationSecondPolicyHolderUniqueIdentityNumber)).WithMessage("Maximum character limit exceeded.");
            RuleFor(p => p.IdentificationSecondGetCountry).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.IdentificationSecondGetCountry)).WithMessage("Maximum character limit exceeded.");
            RuleFor(p => p.IdentificationSecondPolicyHolderPostcodeTown).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.IdentificationSecondPolicyHolderPostcodeTown)).WithMessage("Maximum character limit exceeded.");
            // The first and second intermediary report fields follow the same pattern. Failures
            // keep the order in which rules were registered, so a failure here appears after any
            // from the identification fields.
            RuleFor(p => p.ReportFirstIntermediaryEntity).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.ReportFirstIntermediaryEntity)).WithMessage("Maximum character limit exceeded.");
            RuleFor(p => p.ReportFirstIntermediaryRegisterNumber).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.ReportFirstIntermediaryRegisterNumber)).WithMessage("Maximum character limit exceeded.");
            RuleFor(p => p.ReportFirstIntermediaryNumber).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.ReportFirstIntermediaryNumber)).WithMessage("Maximum character limit exceeded.");
            RuleFor(p => p.ReportFirstIntermediaryAgentName).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.ReportFirstIntermediaryAgentName)).WithMessage("Maximum character limit exceeded.");
            RuleFor(p => p.ReportFirstIntermediaryAgentCode).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.ReportFirstIntermediaryAgentCode)).WithMessage("Maximum character limit exceeded.");
            RuleFor(p => p.ReportSecondIntermediaryEntity).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.ReportSecondIntermediaryEntity)).WithMessage("Maximum character limit exceeded.");
            RuleFor(p => p.ReportSecondIntermediaryRegisterNumber).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.ReportSecondIntermediaryRegisterNumber)).WithMessage("Maximum character limit exceeded.");
            RuleFor(p => p.ReportSecondIntermediaryNumber).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.ReportSecondIntermediaryNumber)).WithMessage("Maximum character limit exceeded.");
            RuleFor(p => p.ReportSecondIntermediaryAgentName).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.ReportSecondIntermediaryAgentName)).WithMessage("Maximum character limit exceeded.");
            RuleFor(p => p.ReportSecondIntermediaryAgentCode).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.ReportSecondIntermediaryAgentCode)).WithMessage("Maximum character limit exceeded.");
            // The remaining report answers are free text and likewise only length-checked. They
            // are never compared against a fixed set of answers.
            RuleFor(p => p.ReportbasedOnYourKnowledge).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.ReportbasedOnYourKnowledge)).WithMessage("Maximum character limit exceeded.");
            RuleFor(p => p.ReportDidOptain).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.ReportDidOptain)).WithMessage("Maximum character limit exceeded.");
            RuleFor(p => p.ReportprovideDetails).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.ReportprovideDetails)).WithMessage("Maximum character limit exceeded.");
            // Last rule. The message text is repeated on every line, so changing the wording means
            // editing each of the 51 lines.
            RuleFor(p => p.ReportadditionalInformation).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.ReportadditionalInformation)).WithMessage("Maximum character limit exceeded.");

        }

        /// <summary>
        /// Entry point used through the base type: it takes the AdditionalContribution, runs every
        /// registered rule and returns the FluentValidation ValidationResult. Callers read IsValid
        /// and Errors from that result, because Validate collects failures and does not throw on
        /// them.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(Dalsalix.Zalvalor.DataDefination.Core.Workflow.AdditionalContribution entity)
        {
            // Validate evaluates all 51 rules and does not stop at the first failure, so one call
            // can report several too-long fields. For example, two oversized names give IsValid
            // false with two errors, one per property.
            return Validate(entity);
        }
    }
}
