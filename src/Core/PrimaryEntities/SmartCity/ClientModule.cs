/*
 * A module record linked to its client only through ClientId.
 */
using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SmartCity
{
    public class ClientModule : EntityBase
    {
        public string ClientId { get; set; }
    }
}
