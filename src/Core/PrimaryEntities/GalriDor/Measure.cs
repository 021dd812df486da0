/*
 * Entity record adding one MeasureName string to EntityBase's members.
 */
using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.GalriDor
{
    public class Measure : EntityBase
    {
        public string MeasureName { get; set; }
    }
}
