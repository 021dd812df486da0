/*
 * Links an activity, a project and a site to one shipment, each held only by id.
 */
using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SmartCity
{
    public class ShipmentLeanCard : EntityBase
    {
        public string ActivityId { get; set; }
        public string ProjectId { get; set; }
        public string SiteId { get; set; }
        public string ShipmentId { get; set; }
    }
}
