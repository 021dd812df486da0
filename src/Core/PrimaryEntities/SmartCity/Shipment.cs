/*
 * Schedules one delivery to a site for an organization, with vehicle, unloading zone and booked
 * slots.
 */
using System;
using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SmartCity
{
    public class Shipment : EntityBase
    {
        public string ShipmentNumber { get; set; }
        public string OrganizationName { get; set; }
        public string OrganizationId { get; set; }
        public string SiteName { get; set; }
        public string SiteId { get; set; }
        public string[] Slot { get; set; }
        public string VehicleNumber { get; set; }
        public string UnloadingZoneId { get; set; }
        public string UnloadingZoneName { get; set; }
        /// <summary>
        /// These dates are non-nullable, so an unset value reads as DateTime.MinValue, and nothing
        /// here checks that start precedes end.
        /// </summary>
        public DateTime ScheduleDate { get; set; }
        public DateTime ScheduleStartDateTime { get; set; }
        public DateTime ScheduleEndDateTime { get; set; }
    }
}
