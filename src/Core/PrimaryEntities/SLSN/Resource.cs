/*
 * Describes one file or link attached to a product through ProductId; Size is text, so the type
 * implies no unit or numeric comparison.
 */
using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SLSN
{
    public class Resource : EntityBase
    {
        public string Category { get; set; }
        public string FileId { get; set; }
        public string Link { get; set; }
        public string Name { get; set; }
        public string ProductId { get; set; }
        public string Size { get; set; }
        public string Type { get; set; }
    }
}
