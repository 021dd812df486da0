/*
 * Links equipment to a shipment and a site, both held by id.
 */
using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SmartCity
{
    public class ShipmentEquipment : EntityBase
    {
        public string SiteId { get; set; }
        public string ShipmentId { get; set; }
    }
}
