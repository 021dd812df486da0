/*
 * Captures an additional contribution form as one flat record, with name prefixes marking its
 * account, contribution, declaration, due diligence, identification and report sections.
 * Confirmations, amounts and identifiers are all strings, so nothing is parsed, validated or
 * computed here.
 */
using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.DataDefination.Core.Workflow
{
    public class AdditionalContribution : EntityBase
    {
        /// <summary>
        /// Account fields hold one account holder's bank, name and number, plus a confirmation.
        /// </summary>
        public string AccountAccoumtHolderBank { get; set; }
        public string AccountAccoumtHolderName { get; set; }
        public string AccountAccoumtHolderNumber { get; set; }
        public string AccountSgPolicyHolderConfirms { get; set; }
        /// <summary>
        /// The amount is a string, so any number format or currency check happens outside this
        /// type; the currency has its own field.
        /// </summary>
        public string ContributiionAmount { get; set; }
        public string ContributiionGetCurrency { get; set; }
        public string ContributiionTransferOfCash { get; set; }
        public string ContributiionTransferOfAsset { get; set; }
        public string ContributiionPolicyHolderConfirms { get; set; }
        /// <summary>
        /// A second confirmation, separate from the one above.
        /// </summary>
        public string ContributiionPolicyHolderConfirms2 { get; set; }
        public string ContributiionTextareaAdditionalContribution { get; set; }
        /// <summary>
        /// Declaration fields repeat the account details for two holders, the second set ending in
        /// Two.
        /// </summary>
        public string DeclarationPolicyHolderDeclarationSignatureConfirms { get; set; }
        public string DeclarationAccoumtHolderBank { get; set; }
        public string DeclarationAccoumtHolderName { get; set; }
        public string DeclarationAccoumtHolderNumber { get; set; }
        public string DeclarationSgPolicyHolderConfirms { get; set; }
        public string DeclarationAccoumtHolderBankTwo { get; set; }
        public string DeclarationAccoumtHolderNameTwo { get; set; }
        public string DeclarationAccoumtHolderNumberTwo { get; set; }
        public string DeclarationSgPolicyHolderConfirmsTwo { get; set; }
        /// <summary>
        /// Due diligence holds two question and comment pairs, the second marked by a 2 or IfAny
        /// suffix.
        /// </summary>
        public string DuePolicyHolderDueDiligencePoliticallyExposed { get; set; }
        public string DueTextareaDueDiligenceComments { get; set; }
        public string DuePolicyHolderDueDiligencePoliticallyExposed2 { get; set; }
        public string DueTextareaDueDiligenceCommentsIfAny { get; set; }
        /// <summary>
        /// One policy number, then matching First and Second field sets for two policy holders; the
        /// second set may be left null.
        /// </summary>
        public string IdentificationPolicyNumber { get; set; }
        public string IdentificationFirstInsuredPersonGender { get; set; }
        public string IdentificationFirstPolicyHolderFullName { get; set; }
        public string IdentificationFirstPolicyHolderFirstName { get; set; }
        public string IdentificationFirstPolicyHolderUniqueIdentityNumber { get; set; }
        public string IdentificationFirstGetCountry { get; set; }
        public string IdentificationFirstPolicyHolderPostcodeTown { get; set; }
        public string IdentificationSecondInsuredPersonGender { get; set; }
        public string IdentificationSecondPolicyHolderFullName { get; set; }
        public string IdentificationSecondPolicyHolderFirstName { get; set; }
        public string IdentificationSecondPolicyHolderUniqueIdentityNumber { get; set; }
        public string IdentificationSecondGetCountry { get; set; }
        public string IdentificationSecondPolicyHolderPostcodeTown { get; set; }
        /// <summary>
        /// Two intermediaries with the same five fields each, followed by four free-text answers.
        /// </summary>
        public string ReportFirstIntermediaryEntity { get; set; }
        public string ReportFirstIntermediaryRegisterNumber { get; set; }
        public string ReportFirstIntermediaryNumber { get; set; }
        public string ReportFirstIntermediaryAgentName { get; set; }
        public string ReportFirstIntermediaryAgentCode { get; set; }
        public string ReportSecondIntermediaryEntity { get; set; }
        public string ReportSecondIntermediaryRegisterNumber { get; set; }
        public string ReportSecondIntermediaryNumber { get; set; }
        public string ReportSecondIntermediaryAgentName { get; set; }
        public string ReportSecondIntermediaryAgentCode { get; set; }
        public string ReportbasedOnYourKnowledge { get; set; }
        public string ReportDidOptain { get; set; }
        public string ReportprovideDetails { get; set; }
        public string ReportadditionalInformation { get; set; }
    }
}
