/*
 * A material on a shipment, held here only by MaterialName.
 */
using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SmartCity
{
    public class ShipmentMaterial : EntityBase
    {
        public string MaterialName { get; set; }
    }
}
