/*
 * Ties a stored file to a product, an application and a workflow path, each by id only, under a
 * title.
 */
using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SLSN
{
    public class SnProductWorkflowDocument : EntityBase
    {
        public string FileId { get; set; }
        public string ProductId { get; set; }
        public string SnApplicationId { get; set; }
        public string Title { get; set; }
        public string WorkflowPathId { get; set; }
    }
}
