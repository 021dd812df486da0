/*
 * An amendment form held as six text fields: policy number, insured person and policyholder
 * details, and the amended details.
 */
using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.DataDefination.Core.Workflow
{
    public class SupplementaryFormG : EntityBase
    {
        public string PolicyNumber { get; set; }
        public string InsuredPersonFullName { get; set; }
        public string InsuredPersonGivenDoc { get; set; }
        public string PolicyholderFullName { get; set; }
        public string PolicyholderUniqueIdNo { get; set; }
        public string AmendedDetails { get; set; }
    }
}
