/*
 * Describes one client with address parts and an identifier; ClientModules holds module references
 * as strings and may be null or empty.
 */
using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SmartCity
{
    public class Client : EntityBase
    {
        public string ClientName { get; set; }
        public string[] ClientModules { get; set; }
        public string Address { get; set; }
        public string Street { get; set; }
        public string City { get; set; }
        public string Zip { get; set; }
        public string ClientIdentifier { get; set; }
    }
}
