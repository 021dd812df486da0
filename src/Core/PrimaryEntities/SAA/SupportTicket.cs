/*
 * Entity record adding one NetworkPartnerId string to EntityBase's members.
 */
using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SAA
{
    public class SupportTicket : EntityBase
    {
        public string NetworkPartnerId { get; set; }
    }
}
