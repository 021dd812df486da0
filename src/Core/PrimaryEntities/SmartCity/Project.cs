/*
 * Describes one project at a site for a client, storing the site, certification type, product
 * category and construction product each as an id or key beside its name, so both halves must be
 * set together.
 */
using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SmartCity
{
    public class Project : EntityBase
    {
        public string SiteId { get; set; }
        public string SiteName { get; set; }
        public string CertificationTypeKey { get; set; }
        public string CertificationTypeName { get; set; }
        public string ProductCategoryKey { get; set; }
        public string ProductCategoryName { get; set; }
        public string ConstructionProductId { get; set; }
        public string ConstructionProductName { get; set; }
        public string ProjectName { get; set; }
        public string ClientName { get; set; }
    }
}
