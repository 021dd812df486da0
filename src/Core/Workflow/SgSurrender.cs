/*
 * Stores a surrender request entirely as text. An Identify group holds a contact number and the
 * same five fields for a first and a second policyholder. A Surr group holds the surrender type,
 * partial amount and currencies, account holders and IBAN, the financial institution's name, BIC
 * and address, and the relation, proof and reason.
 */
using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.DataDefination.Core.Workflow
{
    public class SgSurrender : EntityBase
    {
        public string IdentifyContactNumber { get; set; }
        public string IdentifyFirstPolicyHolderTitle { get; set; }
        public string IdentifyfirstPolicyHolderCorporateName { get; set; }
        public string IdentifyfirstPolicyHolderFirstName { get; set; }
        public string IdentifyfirstPolicyHolderTaxIdentification { get; set; }
        public string IdentifyfirstPolicyHolderUniqueNo { get; set; }
        public string IdentifysecondPolicyHolderTitle { get; set; }
        public string IdentifysecondPolicyHolderCorporateName { get; set; }
        public string IdentifysecondPolicyHolderFirstName { get; set; }
        public string IdentifysecondPolicyHolderTaxIdentification { get; set; }
        public string IdentifysecondPolicyHolderUniqueNo { get; set; }
        public string SurrSurrenderType { get; set; }
        /// <summary>
        /// The amount is text, so a numeric check such as IsPositiveValue parses it with the
        /// invariant culture: "1500.50" reads as 1500.5, while "1,500.50" does not parse and fails.
        /// </summary>
        public string SurrPartialSurrenderAmount { get; set; }
        public string SurrPartialSurrenderCurrency { get; set; }
        public string SurrBankAccountHolders { get; set; }
        public string SurrIBANAccountNumber { get; set; }
        public string SurrSurrenderCurrency { get; set; }
        public string SurrFinancialInstitutionName { get; set; }
        public string SurrFinancialInstitutionBICCode { get; set; }
        public string SurrFinancialInstitutionStreetNameAndNumber { get; set; }
        public string SurrPostcodeAndTownOrCity { get; set; }
        public string SurrCountry { get; set; }
        public string SurrRelation { get; set; }
        public string SurrStreet { get; set; }
        public string SurrProof { get; set; }
        public string SurrReasonForSurrender { get; set; }
    }
}
