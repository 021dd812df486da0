/*
 * Entity record for one job of a person: designation, industry, company and type as text, optional
 * start and end dates, and an IsStillWorking flag.
 */
using System;
using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SLSN
{
    public class Employment : EntityBase
    {
        public string Designation { get; set; }
        public string Industry { get; set; }
        public string CompanyName { get; set; }
        public string Type { get; set; }
        public DateTime? EmployedSince { get; set; }
        public DateTime? EmployedTill { get; set; }
        public bool IsStillWorking { get; set; }
        public string PersonId { get; set; }
    }
}
