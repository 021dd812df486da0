/*
 * Entity record adding one CameraId string to EntityBase's members.
 */
using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PELROMEX
{
    public class Clip : EntityBase
    {
        public string CameraId { get; set; }
    }
}
