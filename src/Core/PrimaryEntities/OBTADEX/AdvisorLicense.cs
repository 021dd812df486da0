/*
 * Entity record for a licence: its id, its name and an optional issue date that stays null when
 * absent.
 */
using System;
using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.OBTADEX
{
    public class AdvisorLicense : EntityBase
    {
        public DateTime? IssueDate { get; set; }
        public string LicenseId { get; set; }
        public string LicenseName { get; set; }
    }
}
