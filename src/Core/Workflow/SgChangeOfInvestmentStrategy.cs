/*
 * Stores a change-of-investment-strategy request as text: the contract number, the same four
 * fields for a first and a second policyholder, and the proposed strategy option with its details.
 */
using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.DataDefination.Core.Workflow
{
    public class SgChangeOfInvestmentStrategy : EntityBase
    {
        public string ContractNumber { get; set; }
        public string FirstPolicyholderSalutation { get; set; }
        public string FirstPolicyholderNameOrCorporateName { get; set; }
        public string FirstPolicyholderFirstName { get; set; }
        public string FirstPolicyholderUniqueIdentityNumber { get; set; }
        /// <summary>
        /// The second policyholder's fields mirror the first's, and nothing in this class makes
        /// either set required.
        /// </summary>
        public string SecondPolicyholderSalutation { get; set; }
        public string SecondPolicyholderNameOrCorporateName { get; set; }
        public string SecondPolicyholderFirstName { get; set; }
        public string SecondPolicyholderUniqueIdentityNumber { get; set; }
        public string ProposedInvestmentStrategyOption { get; set; }
        public string ProposedInvestmentStrategyOptionDetails { get; set; }
    }
}
