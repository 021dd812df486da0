/*
 * Stores a nomination form as flat properties on EntityBase: plan, sum assured, insurer,
 * policyholder and Nric; four nominees with name, NRIC, address, relation and share; a total share
 * and an additional copy value; two trustees with personal and company details; and two witnesses.
 * Each numbered person is a separate set of properties, not an entry in a list.
 */
using System;
using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.DataDefination.Core.Workflow
{
    public class SupplementaryFormH : EntityBase
    {
        public string PlanName { get; set; }
        public string SumAssured { get; set; }
        public string InsurerName { get; set; }
        public string PolicyholderName { get; set; }
        public string Nric { get; set; }
        public string FirstNomineeName { get; set; }
        public string FirstNomineeNRIC { get; set; }
        public string FirstNomineeAddress { get; set; }
        public string FirstNomineeRelation { get; set; }
        /// <summary>
        /// Shares and TotalShare are text, and nothing in this class checks that the four shares
        /// add up to TotalShare. Read through IsValueMaxOneHundred, "25" passes, while "25%" does
        /// not parse and fails.
        /// </summary>
        public string FirstNomineeShare { get; set; }
        public string SecondNomineeName { get; set; }
        public string SecondNomineeNRIC { get; set; }
        public string SecondNomineeAddress { get; set; }
        public string SecondNomineeRelation { get; set; }
        public string SecondNomineeShare { get; set; }
        public string ThirdNomineeName { get; set; }
        public string ThirdNomineeNRIC { get; set; }
        public string ThirdNomineeAddress { get; set; }
        public string ThirdNomineeRelation { get; set; }
        public string ThirdNomineeShare { get; set; }
        public string FourthNomineeName { get; set; }
        public string FourthNomineeNRIC { get; set; }
        public string FourthNomineeAddress { get; set; }
        public string FourthNomineeRelation { get; set; }
        public string FourthNomineeShare { get; set; }
        public string TotalShare { get; set; }
        public string AdditionalCopyValue { get; set; }
        public string FirstTrusteeName { get; set; }
        public string FirstTrusteeNRIC { get; set; }
        /// <summary>
        /// The date of birth is a DateTime?, while the incorporation date below is text.
        /// IsValidDateOfBirth fails a null or a future date. A text date is read in the current
        /// culture first, then in the invariant one.
        /// </summary>
        public DateTime? FirstTrusteeDOB { get; set; }
        public string FirstTrusteeUniqueEntity { get; set; }
        public string FirstTrusteeDateOfIncorporation { get; set; }
        public string FirstTrusteeAddress { get; set; }
        public string FirstTrusteeTelephone { get; set; }
        public string FirstTrusteeCompanyName { get; set; }
        public string FirstTrusteeCompanyDesignation { get; set; }
        public string SecondTrusteeName { get; set; }
        public string SecondTrusteeNRIC { get; set; }
        public DateTime? SecondTrusteeDOB { get; set; }
        public string SecondTrusteeUniqueEntity { get; set; }
        public string SecondTrusteeDateOfIncorporation { get; set; }
        public string SecondTrusteeAddress { get; set; }
        public string SecondTrusteeTelephone { get; set; }
        public string SecondTrusteeCompanyName { get; set; }
        public string SecondTrusteeCompanyDesignation { get; set; }
        public string FirstWitnessName { get; set; }
        public string FirstWitnessNRIC { get; set; }
        public string FirstWitnessAddress { get; set; }
        /// <summary>
        /// JsonHelpers.GetValue matches field names exactly, including letter case, so a form reads
        /// these witness fields only under the property names as written here.
        /// </summary>
        public string FirstWitnesTelephone { get; set; }
        public string SecondtWitnessName { get; set; }
        public string SecondtWitnessNRIC { get; set; }
        public string SecondWitnessAddress { get; set; }
        public string SecondWitnesTelephone { get; set; }
    }
}
