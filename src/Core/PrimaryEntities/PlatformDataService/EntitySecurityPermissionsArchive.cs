/*
 * Entity record naming another entity by its type name and its item id, both stored as strings.
 */
using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PlatformDataService
{
    public class EntitySecurityPermissionsArchive : EntityBase
    {
        public string EntityName { get; set; }
        public string EntityItemId { get; set; }
    }
}
