/*
 * A project site whose address is split into street, city and zip, alongside a single SiteAddress
 * string.
 */
using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SmartCity
{
    public class ProjectSite : EntityBase
    {
        public string SiteName { get; set; }
        public string StreetName { get; set; }
        public string City { get; set; }
        public string Zip { get; set; }
        public string SiteAddress { get; set; }
    }
}
