/*
 * A material with its name and unit, both free text.
 */
using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SmartCity
{
    public class Material : EntityBase
    {
        public string MaterialName { get; set; }
        public string MaterialUnit { get; set; }
    }
}
