/*
 * Entity record adding one VerdictType string to EntityBase's members.
 */
using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PELROMEX
{
    public class Verdict : EntityBase
    {
        public string VerdictType { get; set; }
    }
}
