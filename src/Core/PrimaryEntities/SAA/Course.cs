/*
 * Entity record adding one CourseCategory string to EntityBase's members.
 */
using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SAA
{
    public class Course : EntityBase
    {
        public string CourseCategory { get; set; }
    }
}
