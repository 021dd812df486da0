// Stand-in for the host platform: the record base class that the platform saves and hands to the validators.
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Dalsalix.Zalvalor.Entity
{
    public class EntityBase
    {
        public string ItemId { get; set; }
        public string[] Tags { get; set; }
        public string CreatedBy { get; set; }

        /// <summary>The record's fields that no class declares, kept as they came in the record's JSON.</summary>
        [JsonExtensionData]
        public IDictionary<string, JToken> Fields { get; set; } = new Dictionary<string, JToken>();
    }
}
