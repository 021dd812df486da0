/*
 * An audit record that adds only a name to EntityBase.
 */
using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SmartCity
{
    public class Audit : EntityBase
    {
        public string AuditName { get; set; }
    }
}
