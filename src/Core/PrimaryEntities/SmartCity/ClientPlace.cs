/*
 * A named place of a client, with its type held as a key and value pair and the client held by
 * name rather than id.
 */
using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SmartCity
{
    public class ClientPlace : EntityBase
    {
        public string PlaceName { get; set; }
        public string ClientName { get; set; }
        public string PlaceTypeKey { get; set; }
        public string PlaceTypeValue { get; set; }
        public string Address { get; set; }
    }
}
