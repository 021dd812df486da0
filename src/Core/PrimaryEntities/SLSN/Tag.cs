/*
 * A tag with a single Name string on top of EntityBase.
 */
using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SLSN
{
    public class Tag : EntityBase
    {
        public string Name { get; set; }
    }
}
