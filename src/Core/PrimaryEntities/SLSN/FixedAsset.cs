/*
 * Entity record for a person's asset: name, type, ownership and notes as text, two double values,
 * an optional valuation date and an array of file ids.
 */
using System;
using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SLSN
{
    public class FixedAsset : EntityBase
    {
        public string Name { get; set; }
        public string PersonId { get; set; }
        public string Type { get; set; }
        public string Ownership { get; set; }
        public double AssetValue { get; set; }
        public DateTime? AssetValueDate { get; set; }
        public double CurrentValue { get; set; }
        public string Description { get; set; }
        public string Notes { get; set; }
        public string[] FileId { get; set; }
    }
}
