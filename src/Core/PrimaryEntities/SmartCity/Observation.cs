/*
 * An observation linked to its audit only through AuditId.
 */
using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SmartCity
{
    public class Observation : EntityBase
    {
        public string AuditId { get; set; }
    }
}
