/*
 * An equipment entry for a site, held by both SiteId and SiteName, with NameDe.
 */
using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SmartCity
{
    public class SiteEquipment : EntityBase
    {
        public string NameDe { get; set; }
        public string SiteId { get; set; }
        public string SiteName { get; set; }
    }
}
