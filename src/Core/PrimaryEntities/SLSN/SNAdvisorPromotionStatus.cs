/*
 * Links an advisor, by AdvisorPersonId, to one promotion and records that advisor's status as free
 * text.
 */
using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SLSN
{
    public class SNAdvisorPromotionStatus : EntityBase
    {
        public string AdvisorPersonId { get; set; }
        public string SNAdvisorPromotionId { get; set; }
        public string Status { get; set; }
    }
}
