/*
 * Entity record adding one OfficialId string to EntityBase's members.
 */
using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PELROMEX
{
    public class Official : EntityBase
    {
        public string OfficialId { get; set; }
    }
}
