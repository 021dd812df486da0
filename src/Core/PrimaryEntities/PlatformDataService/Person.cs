/*
 * Entity record for a person with no logic of its own. It holds name, contact and address text,
 * roles, an optional birth date and company id, and customer, manager and compliance strings.
 * Every member is a reference or nullable type, so Newtonsoft leaves any absent one null.
 */
using System;
using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PlatformDataService
{
    public class Person : EntityBase
    {
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string DisplayName { get; set; }
        public string PhoneNumber { get; set; }
        public string Email { get; set; }
        /// <summary>
        /// An array of role strings, which is null, not empty, when the JSON omits it.
        /// </summary>
        public string[] Roles { get; set; }
        public string CustomerId { get; set; }
        public string Salutation { get; set; }
        public string Sex { get; set; }
        public DateTime? DateOfBirth { get; set; }
        public string MiddleName { get; set; }
        public string Street { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string PostalCode { get; set; }
        public string MarketName { get; set; }
        public string Nationality { get; set; }
        public string AddressLine1 { get; set; }
        public string AddressLine2 { get; set; }
        public string Designation { get; set; }
        public string ProposedUserId { get; set; }
        public string AdvisorAssignStatus { get; set; }
        public string ManagerNr { get; set; }
        /// <summary>
        /// Nullable Guid: a present value must be a string in GUID form, or reading the record
        /// fails; an absent one leaves null.
        /// </summary>
        public Guid? CompanyId { get; set; }
        public string CompanyNr { get; set; }
        public string CustomerNr { get; set; }
        public string ColorCode { get; set; }
        /// <summary>
        /// Contact emails and phone numbers are each kept as one plain-text string, not as a list.
        /// </summary>
        public string ContactEmailsPlainText { get; set; }
        public string ContactPhoneNumbersPlainText { get; set; }
        public string FATCADescription { get; set; }
        public string PEPDetails { get; set; }
        public string Currency { get; set; }
    }
}
