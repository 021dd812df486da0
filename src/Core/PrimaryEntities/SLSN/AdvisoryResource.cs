/*
 * Entity record for a resource linked to a product: its description, product id, type and URL, all
 * strings.
 */
using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SLSN
{
    public class AdvisoryResource : EntityBase
    {
        public string Description { get; set; }
        public string ProductId { get; set; }
        public string Type { get; set; }
        public string Url { get; set; }
    }
}
