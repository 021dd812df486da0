/*
 * Stores a nomination form as flat text properties. Ins fields hold plan, sum assured, insurer,
 * policyholder and Nric. Each of four nominee slots has an Is field, an Individual group (name,
 * NRIC, address, share) and a NotIndividual group (name, unique entity, address, share). A total
 * share, an additional copy value and two witnesses follow. Both groups of a slot exist side by
 * side, and nothing here keeps only one of them filled.
 */
using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.DataDefination.Core.Workflow
{
    public class SupplementaryFormI : EntityBase
    {
        public string InsPlanName { get; set; }
        public string InsSumAssured { get; set; }
        public string InsInsurerName { get; set; }
        public string InsPolicyholderName { get; set; }
        public string InsNric { get; set; }
        /// <summary>
        /// The Is field is plain text with no listed values, and this class neither restricts it
        /// nor links it to either group of the slot.
        /// </summary>
        public string NomineeFirstNomineeIs { get; set; }
        public string NomineeFirstNomineeIndividualName { get; set; }
        public string NomineeFirstNomineeIndividualNRIC { get; set; }
        public string NomineeFirstNomineeIndividualAddress { get; set; }
        /// <summary>
        /// Each share is text. Under IsValueMaxOneHundred, "33.5" passes, "101" fails, and an empty
        /// string fails because it does not parse as a number.
        /// </summary>
        public string NomineeFirstNomineeIndividualShare { get; set; }
        public string NomineeFirstNomineeNotIndividualName { get; set; }
        public string NomineeFirstNomineeNotIndividualUniqueEntity { get; set; }
        public string NomineeFirstNomineeNotIndividualAddress { get; set; }
        public string NomineeFirstNomineeNotIndividualShare { get; set; }
        public string NomineeSecondNomineeIs { get; set; }
        public string NomineeSecondNomineeIndividualName { get; set; }
        public string NomineeSecondNomineeIndividualNRIC { get; set; }
        public string NomineeSecondNomineeIndividualAddress { get; set; }
        public string NomineeSecondNomineeIndividualShare { get; set; }
        public string NomineeSecondNomineeNotIndividualName { get; set; }
        public string NomineeSecondNomineeNotIndividualUniqueEntity { get; set; }
        public string NomineeSecondNomineeNotIndividualAddress { get; set; }
        public string NomineeSecondNomineeNotIndividualShare { get; set; }
        public string NomineeThirdNomineeIs { get; set; }
        public string NomineeThirdNomineeIndividualName { get; set; }
        public string NomineeThirdNomineeIndividualNRIC { get; set; }
        public string NomineeThirdNomineeIndividualAddress { get; set; }
        public string NomineeThirdNomineeIndividualShare { get; set; }
        public string NomineeThirdNomineeNotIndividualName { get; set; }
        public string NomineeThirdNomineeNotIndividualUniqueEntity { get; set; }
        public string NomineeThirdNomineeNotIndividualAddress { get; set; }
        public string NomineeThirdNomineeNotIndividualShare { get; set; }
        public string NomineeFourthNomineeIs { get; set; }
        public string NomineeFourthNomineeIndividualName { get; set; }
        public string NomineeFourthNomineeIndividualNRIC { get; set; }
        public string NomineeFourthNomineeIndividualAddress { get; set; }
        public string NomineeFourthNomineeIndividualShare { get; set; }
        public string NomineeFourthNomineeNotIndividualName { get; set; }
        public string NomineeFourthNomineeNotIndividualUniqueEntity { get; set; }
        public string NomineeFourthNomineeNotIndividualAddress { get; set; }
        public string NomineeFourthNomineeNotIndividualShare { get; set; }
        /// <summary>
        /// The total is stored apart from the slots' shares, and nothing in this class sums those
        /// shares to check it.
        /// </summary>
        public string NomineeTotalShare { get; set; }
        public string NomineeAdditionalCopy { get; set; }
        /// <summary>
        /// This property and WitnessFirstWitnessName are separate fields. GetValue matches names
        /// exactly, so reading one by name never returns the other's value.
        /// </summary>
        public string NomineeFirstWitnessName { get; set; }
        public string WitnessFirstWitnessName { get; set; }
        public string WitnessFirstWitnessNRIC { get; set; }
        public string WitnessFirstWitnessAddress { get; set; }
        /// <summary>
        /// Under IsValidTelephoneNumber, a number needs at least 4 digits, an optional leading "+",
        /// and only digits, spaces, parentheses, dots, slashes or hyphens: "+12 (34) 567" passes,
        /// while "123" and "12ab" fail.
        /// </summary>
        public string WitnessFirstWitnesTelephone { get; set; }
        public string WitnessSecondtWitnessName { get; set; }
        public string WitnessSecondtWitnessNRIC { get; set; }
        public string WitnessSecondWitnessAddress { get; set; }
        public string WitnessSecondWitnesTelephone { get; set; }
    }
}
