/*
 * Entity record adding one FirstCategoryName string to EntityBase's members.
 */
using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.GalriDor
{
    public class Event : EntityBase
    {
        public string FirstCategoryName { get; set; }
    }
}
