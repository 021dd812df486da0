/*
 * Entity record pairing an advisor with a customer. It holds each side's name, email and person
 * id, the advisor's promotion id, the customer's phone and a workflow instance id, all as strings.
 */
using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SLSN
{
    public class CampaignSegmentation : EntityBase
    {
        public string AdvisorEmail { get; set; }
        public string AdvisorName { get; set; }
        public string AdvisorPersonId { get; set; }
        public string AdvisorPromotionId { get; set; }
        public string CustomerEmail { get; set; }
        public string CustomerName { get; set; }
        public string CustomerPersonId { get; set; }
        public string CustomerPhoneNumber { get; set; }
        public string WorkflowInstanceId { get; set; }
    }
}
