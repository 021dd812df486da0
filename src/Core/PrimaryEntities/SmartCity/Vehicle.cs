/*
 * A vehicle with a name, a status and a key, all free-text strings.
 */
using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SmartCity
{
    public class Vehicle : EntityBase
    {
        public string Name { get; set; }
        public string Status { get; set; }
        public string Key { get; set; }
    }
}
