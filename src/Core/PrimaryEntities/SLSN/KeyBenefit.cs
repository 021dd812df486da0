/*
 * Entity record adding one Name string to EntityBase's members.
 */
using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SLSN
{
    public class KeyBenefit : EntityBase
    {
        public string Name { get; set; }
    }
}
