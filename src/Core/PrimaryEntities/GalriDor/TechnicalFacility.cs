/*
 * Entity record adding one FacilityName string to EntityBase's members.
 */
using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.GalriDor
{
    public class TechnicalFacility : EntityBase
    {
        public string FacilityName { get; set; }
    }
}
