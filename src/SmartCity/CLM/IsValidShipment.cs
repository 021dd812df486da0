/*
 * Checks a Shipment before it is accepted. The constructor registers field rules for required
 * names, ids, lengths and slot presence, plus one rule over the whole model that checks the
 * requested slots against other bookings. IsSatisfiedby passes the entity to Validate, which runs
 * every registered rule and gathers all failures into one result. The login rule reads only the
 * injected security context, not the shipment. Slot checking reads the booking date, the slot
 * strings and the unloading zone or site, and asks the injected repository for that day's other
 * shipments.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FluentValidation;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SmartCity;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.Infrastructure.Repository.Contracts;


namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.SmartCity.CLM
{
    public class IsValidShipment : TagValidator.ITagSpecificValidator<Shipment>
    {
        #region Global Parameter
        private readonly TagValidator.IValidationRepository _validationRepository;
        private readonly ISimpleLogger _zalvalorLogger;

        private readonly SecurityContext _siteToken;
        #endregion


        #region Private Parameter
        /// <summary>
        /// Repository that IsSlotAvailable queries for the other shipments booked on the same day.
        /// </summary>
        private readonly IRepository mongoRepository;


        #endregion

        #region Public Constructor
        public IsValidShipment(TagValidator.IValidationRepository validationRepository, ISimpleLogger zalvalorLogger, SecurityContext siteToken, IRepository repository)
        {
            _validationRepository = validationRepository;
            _zalvalorLogger = zalvalorLogger;
            _siteToken = siteToken;
            mongoRepository = repository;

            // IsLoginUser ignores the ShipmentNumber value, so this rule fails only when the
            // security context carries no UserId.
            RuleFor(model => model.ShipmentNumber).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user (IsValidShipment)");

            // With StopOnFirstFailure a null value fails NotNull and NotEmpty is skipped.
            // WithMessage is attached to NotEmpty, so the custom text is reported for an empty
            // string and NotNull's own message for null.
            RuleFor(model => model.ShipmentNumber).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty().WithMessage("ShipmentNumber require (IsValidShipment)");
            // Null fails here too, so a null ShipmentNumber gets failures from both rules. A
            // 51-character number fails only this one.
            RuleFor(model => model.ShipmentNumber).Must(shipmentNumber => shipmentNumber != null && shipmentNumber.Length <= 50).WithMessage("Shipment number length should not be greater than 50");
            RuleFor(model => model.OrganizationName).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty().WithMessage("OrganizationName require (IsValidShipment)");
            RuleFor(model => model.OrganizationId).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty().WithMessage("Organization Id require (IsValidShipment)");
            RuleFor(model => model.SiteName).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty().WithMessage("SiteName require (IsValidShipment)");
            RuleFor(model => model.SiteId).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty().WithMessage("Site Id require (IsValidShipment)");
            // A null or non-GUID SiteId fails here as well. The NotEmpty rule above is a separate
            // rule and does not stop this one from running.
            RuleFor(model => model.SiteId).Must(siteId => Guid.TryParse(siteId, out var siteGuid) && siteGuid != Guid.Empty).WithMessage("Site Id should not be empty Guid");
            RuleFor(model => model.Slot).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty().WithMessage("Slot is required (IsValidShipment)");

            // A null or empty vehicle number passes. Only one longer than 50 characters fails.
            RuleFor(model => model.VehicleNumber).Cascade(CascadeMode.StopOnFirstFailure).Must(IsValidVechicleNumber).WithMessage("Vehicle number length should not be greater than 50");
            RuleFor(model => model.UnloadingZoneId).Cascade(CascadeMode.StopOnFirstFailure).Must(IsValidUnloadingZoneId).WithMessage("UnloadingZoneId is not valid");
            RuleFor(model => model.UnloadingZoneName).Cascade(CascadeMode.StopOnFirstFailure).Must(IsValidUnloadingZoneName).WithMessage("UnloadingZoneName should not be empty or the lenght should not be greater than 50");
            // A null or zero-length Slot fails both this rule and the one above, giving two
            // errors.
            RuleFor(model => model.Slot).Must(slot => slot != null && slot.Length != 0).WithMessage("Slot can not be empty or null");

            // This rule runs even when earlier field rules have failed, so IsSlotAvailable has to
            // cope with a null Slot.
            RuleFor(model => model).Cascade(CascadeMode.StopOnFirstFailure).Must(IsSlotAvailable).WithMessage("Selected slot not available");
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Returns false if any requested slot overlaps another shipment booked on the same day, or
        /// if a slot string is malformed. Returns true when there are no other bookings, without
        /// parsing the slots at all.
        /// </summary>
        private bool IsSlotAvailable(Shipment shipment)
        {
            List<Shipment> shipments = null;
            // Bounds on the booking's date that select the other shipments by their ScheduleDate.
            DateTime compareBeginTime = new DateTime(shipment.ScheduleStartDateTime.Year, shipment.ScheduleStartDateTime.Month, shipment.ScheduleStartDateTime.Day, 1, 0, 0);
            DateTime compareEndTime = new DateTime(shipment.ScheduleStartDateTime.Year, shipment.ScheduleStartDateTime.Month, shipment.ScheduleStartDateTime.Day, 23, 59, 59);

            // Get all shipment of day
            if (!string.IsNullOrEmpty(shipment.UnloadingZoneId) && shipment.UnloadingZoneId != Guid.Empty.ToString())
            {
	            // With a real unloading zone (neither empty nor the all-zero GUID string), only
	            // bookings in that zone compete. Excluding the same ItemId means a stored shipment
	            // with this entity's ItemId never counts as a clash.
	            shipments = mongoRepository.GetItems<Shipment>(s => s.ScheduleDate >= compareBeginTime && s.ScheduleDate <= compareEndTime && s.UnloadingZoneId == shipment.UnloadingZoneId && s.ItemId != shipment.ItemId).ToList();
            }
            else
            {
                // Without a zone, every booking at the same site competes for the slot.
                shipments = mongoRepository.GetItems<Shipment>(s => s.ScheduleDate >= compareBeginTime && s.ScheduleDate <= compareEndTime && s.SiteId == shipment.SiteId && s.ItemId != shipment.ItemId).ToList();
            }

            if (shipments != null && shipments.Count > 0)
            {
                // A null Slot is treated as no slots, so the loop is skipped and the method
                // returns true.
                var slotList = (shipment.Slot ?? new string[0]).ToList();
                foreach (var item in slotList)
                {
                    string[] times = item.Split("-".ToCharArray());
                    // An entry without its "-" or ":" separators names no slot that can be booked.
                    if (times.Length < 2 || !times[0].Contains(":") || !times[1].Contains(":"))
                    {
                        return false;
                    }
                    string fromTime = times[0];
                    string toTime = times[1];
                    DateTime ondate = shipment.ScheduleStartDateTime;
                    // Each slot string is read as "HH:mm-HH:mm". The hours and minutes are taken
                    // on the booking's date and converted from Central European Standard Time to
                    // UTC, e.g. "08:30-09:00" in winter gives 07:30 to 08:00 UTC.
                    DateTime currentSlotStartDateTime = TimeZoneInfo.ConvertTimeToUtc(new DateTime(ondate.Year, ondate.Month, ondate.Day, Convert.ToInt32(fromTime.Split(":".ToCharArray())[0]), Convert.ToInt32(fromTime.Split(":".ToCharArray())[1]), 0), TimeZoneInfo.FindSystemTimeZoneById("Central European Standard Time"));
                    // Convert.ToInt32 throws on a non-numeric hour or minute, so such input raises
                    // an exception rather than returning false.
                    DateTime currentSlotEndDateTime = TimeZoneInfo.ConvertTimeToUtc(new DateTime(ondate.Year, ondate.Month, ondate.Day, Convert.ToInt32(toTime.Split(":".ToCharArray())[0]), Convert.ToInt32(toTime.Split(":".ToCharArray())[1]), 0), TimeZoneInfo.FindSystemTimeZoneById("Central European Standard Time"));

                    // The first test checks whether the slot's start lies inside an existing
                    // booking, with the start inclusive and the end exclusive. For example, a
                    // booking from 07:00 to 08:00 UTC blocks a slot starting at 07:30 but not one
                    // starting at 08:00.
                    var slotResults = shipments.Where(s => currentSlotStartDateTime >= s.ScheduleStartDateTime && currentSlotStartDateTime < s.ScheduleEndDateTime).ToList();
                    if (slotResults.Count > 0)
                    {
                        return false;
                    }

                    // A slot also clashes when it ends after an existing booking starts and starts
                    // before that booking ends, which catches a slot that covers a shorter booking.
                    slotResults = shipments.Where(s => currentSlotEndDateTime > s.ScheduleStartDateTime && currentSlotStartDateTime < s.ScheduleEndDateTime).ToList();
                    // For example, a slot from 06:30 to 08:30 UTC against a booking from 07:00 to
                    // 08:00 passes the first test but fails here, because 08:30 > 07:00 and 06:30
                    // < 08:00.
                    if (slotResults.Count > 0)
                    {
                        return false;
                    }
                }
            }
            // Reached when no other bookings exist or every slot cleared both tests.
            return true;
        }
        /// <summary>
        /// Used as a Must predicate that receives the root entity and the property value. Both are
        /// ignored, and the result depends only on whether the security context has a UserId.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            if (_siteToken.UserId == null)
            {
                return false;
            }

            return true;
        }
        private bool IsValidUnloadingZoneId(string unloadingZoneId)
        {
            return true;
        }
        private bool IsValidUnloadingZoneName(string unloadingZoneName)
        {
            return true;
        }
        private bool IsValidVechicleNumber(string vehicleNumber)
        {
            if (!string.IsNullOrEmpty(vehicleNumber))
            {
                if (vehicleNumber.Length <= 50)
                {
                    return true;
                }

                return false;
            }

            return true;
        }

        #endregion

        #region Override Methods
        /// <summary>
        /// Runs every rule registered in the constructor against the entity and returns all
        /// failures together. The slot rule queries the repository on each call.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(Shipment entity)
        {
            return Validate(entity);
        }
        #endregion
    }
}
