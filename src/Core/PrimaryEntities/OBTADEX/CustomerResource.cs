/*
 * Entity record describing a stored file or link that belongs to a person. Its name, type, size,
 * ids, category and source are strings, and its meeting-record flag reads false when absent.
 */
using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.OBTADEX
{
    public class CustomerResource : EntityBase
    {
        public string Name { get; set; }
        public string Type { get; set; }
        public string PersonId { get; set; }
        public string Size { get; set; }
        public string Link { get; set; }
        public string FileId { get; set; }
        public string Category { get; set; }
        public string Source { get; set; }
        public string UniqueId { get; set; }
        public bool IsMeetingRecord { get; set; }
    }
}
