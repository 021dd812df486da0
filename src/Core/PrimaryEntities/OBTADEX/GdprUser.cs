/*
 * Entity record pairing a UserId string with a UserPnr string.
 */
using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.OBTADEX
{
    public class GdprUser : EntityBase
    {
        public string UserId { get; set; }
        public string UserPnr { get; set; }
    }
}
