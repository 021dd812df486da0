/*
 * Places one category and sub-category into an application through SnApplicationId, with the
 * category also held by id.
 */
using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SLSN
{
    public class SnApplicationBasket : EntityBase
    {
        public string Category { get; set; }
        public string CategoryId { get; set; }
        public string SnApplicationId { get; set; }
        public string SubCategory { get; set; }
    }
}
