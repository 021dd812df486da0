/*
 * A map record tied to a client site through ClientSiteId.
 */
using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SmartCity
{
    public class SiteMap : EntityBase
    {
        public string ClientSiteId { get; set; }
    }
}
