/*
 * Entity record adding one CategoryName string to EntityBase's members.
 */
using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.GalriDor
{
    public class EventCategory : EntityBase
    {
        public string CategoryName { get; set; }
    }
}
