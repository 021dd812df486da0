/*
 * Entity record adding one ProtocolName string to EntityBase's members.
 */
using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.GalriDor
{
    public class Protocol : EntityBase
    {
        public string ProtocolName { get; set; }
    }
}
