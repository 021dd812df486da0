/*
 * Collects a person's details for a vehicle product form, plus an optional representative with
 * their own name, birth date, address and contact fields.
 */
using System;
using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.DataDefination.Core.Workflow
{
    public class ProductOfNLIVehicle : EntityBase
    {
        public string FirstName { get; set; }
        public string LastName { get; set; }
        /// <summary>
        /// Both birth dates are nullable, so a missing date is null rather than a default value.
        /// </summary>
        public DateTime? DateOfBirth { get; set; }
        public string Citizenship { get; set; }
        public string RepresentativeFirstName { get; set; }
        public string RepresentativeLastName { get; set; }
        public DateTime? RepresentativeDateOfBirth { get; set; }
        public string RepresentativeStreet { get; set; }
        public string RepresentativePostalCode { get; set; }
        public string RepresentativePlace { get; set; }
        public string RepresentativeEmail { get; set; }
        public string RepresentativePhoneNumber { get; set; }
        /// <summary>
        /// PEPRelation and FATCAUSCoverType are free-text strings, with no fixed set of values
        /// enforced here.
        /// </summary>
        public string PEPRelation { get; set; }
        public string FATCAUSCoverType { get; set; }
        public string PersonalEmail { get; set; }
        public string FirstTimePassword { get; set; }
    }
}
