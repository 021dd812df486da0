/*
 * An equipment record linked to its site only through SiteId.
 */
using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SmartCity
{
    public class Equipment : EntityBase
    {
        public string SiteId { get; set; }
    }
}
