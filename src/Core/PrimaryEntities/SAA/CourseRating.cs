/*
 * Entity record holding an int RatingCount and a string-typed UserCount.
 */
using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SAA
{
    public class CourseRating : EntityBase
    {
        public int RatingCount { get; set; }
        public string UserCount { get; set; }
    }
}
