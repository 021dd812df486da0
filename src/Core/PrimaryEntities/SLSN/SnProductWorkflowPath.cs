/*
 * Records which workflow a product follows within one application under a category and
 * sub-category, with the product held by id and by name.
 */
using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SLSN
{
    public class SnProductWorkflowPath : EntityBase
    {
        public string Category { get; set; }
        public string ProductId { get; set; }
        public string ProductName { get; set; }
        public string SnApplicationId { get; set; }
        public string SubCategory { get; set; }
        public string WorkflowId { get; set; }
    }
}
