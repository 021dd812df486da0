/*
 * Entity record for one education entry of a person; the start and end years are strings, not
 * numbers.
 */
using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.OBTADEX
{
    public class Education : EntityBase
    {
        public string LevelCompleted { get; set; }
        public string Institution { get; set; }
        public string StartYear { get; set; }
        public string EndYear { get; set; }
        public string PersonId { get; set; }
    }
}
