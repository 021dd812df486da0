/*
 * A vendor for a site, recorded here only by OrganizationName.
 */
using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SmartCity
{
    public class SiteVendor : EntityBase
    {
        public string OrganizationName { get; set; }
    }
}
