/*
 * Records a disclosure waiver for one policy number, naming up to two policyholders and two
 * contacts, each by full name and unique number; unused slots stay null.
 */
using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.DataDefination.Core.Workflow
{
    public class DisclosureWaiver : EntityBase
    {
        public string PolicyNumber { get; set; }
        public string FirstPolicyholderFullname { get; set; }
        public string FirstPolicyholderUniqueNumber { get; set; }
        public string SecondPolicyholderFullname { get; set; }
        public string SecondPolicyholderUniqueNumber { get; set; }
        public string FirstContactFullname { get; set; }
        public string FirstContactUniqueNumber { get; set; }
        public string SecondContactFullname { get; set; }
        public string SecondContactUniqueNumber { get; set; }
    }
}
