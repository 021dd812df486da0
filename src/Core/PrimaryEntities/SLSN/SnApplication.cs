/*
 * One application with title, status and advisor name; Customer and CustomerId are separate
 * strings the type does not keep in step.
 */
using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SLSN
{
    public class SnApplication : EntityBase
    {
        public string AdvisorName { get; set; }
        public string Customer { get; set; }
        public string CustomerId { get; set; }
        public string Status { get; set; }
        public string Title { get; set; }
    }
}
