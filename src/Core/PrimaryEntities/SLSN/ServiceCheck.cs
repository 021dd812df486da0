/*
 * Stores one person's service check answers as six free-text descriptions, one per question, keyed
 * by PersonId; unanswered questions stay null.
 */
using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SLSN
{
    public class ServiceCheck : EntityBase
    {
        public string PersonId { get; set; }
        public string QuesOneDescription { get; set; }
        public string QuesTwoDescription { get; set; }
        public string QuesThreeDescription { get; set; }
        public string QuesFourDescription { get; set; }
        public string QuesFiveDescription { get; set; }
        public string QuesSixDescription { get; set; }
    }
}
