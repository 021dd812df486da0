/*
 * Holds one identity document for a person, linked by PersonId, with a list of file ids.
 */
using System;
using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SLSN
{
    public class PersonIdentification : EntityBase
    {
        public string Type { get; set; }
        public string PersonId { get; set; }
        public string IdentificationNo { get; set; }
        /// <summary>
        /// Null when no issue date is recorded. ValidityDate follows the same rule.
        /// </summary>
        public DateTime? IssuedDate { get; set; }
        public string IssuedPlace { get; set; }
        public DateTime? ValidityDate { get; set; }
        public string[] FileId { get; set; }
    }
}
