/*
 * Holds the policyholder details of a loss insurance policy form as strings for up to two holders.
 */
using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.DataDefination.Core.Workflow
{
    public class LossInsurancePolicy : EntityBase
    {
        /// <summary>
        /// Only the first holder carries the policy number; both holders then have the same name,
        /// street, postcode and place of birth fields.
        /// </summary>
        public string LossInsuranceFirstPolicyHolderPolicyNo { get; set; }
        public string LossInsuranceFirstPolicyHolderLastName { get; set; }
        public string LossInsuranceFirstPolicyHolderFirstName { get; set; }
        public string LossInsuranceFirstPolicyHolderNumberAndStreetName { get; set; }
        public string LossInsuranceFirstPolicyHolderPostcode { get; set; }
        public string LossInsuranceFirstPolicyHolderPlaceOfBirth { get; set; }
        /// <summary>
        /// The second holder's fields may stay null for a single-holder policy.
        /// </summary>
        public string LossInsuranceSecondPolicyHolderLastName { get; set; }
        public string LossInsuranceSecondPolicyHolderFirstName { get; set; }
        public string LossInsuranceSecondPolicyHolderNumberAndStreetName { get; set; }
        public string LossInsuranceSecondPolicyHolderPostcode { get; set; }
        public string LossInsuranceSecondPolicyHolderPlaceOfBirth { get; set; }
    }
}
