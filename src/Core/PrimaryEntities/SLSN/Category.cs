/*
 * Entity record holding Parent, Child and DenormPath strings, each null when absent.
 */
using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SLSN
{
    public class Category : EntityBase
    {
        public string Child { get; set; }
        public string DenormPath { get; set; }
        public string Parent { get; set; }
    }
}
