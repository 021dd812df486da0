/*
 * Carries a product's descriptive fields together with its market and partner, all as plain
 * strings; nothing here keeps the id and name pairs consistent.
 */
using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SLSN
{
    public class ProductSharedData : EntityBase
    {
        public string MarketName { get; set; }
        public string MarketTag { get; set; }
        public string PartnerId { get; set; }
        public string PartnerName { get; set; }
        public string ProductCategory { get; set; }
        public string ProductId { get; set; }
        public string ProductName { get; set; }
        public string ProductSubCategory { get; set; }
    }
}
