using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SmartCity
{
    public class Client : EntityBase
    {
        public string ClientName { get; set; }
        public string[] ClientModules { get; set; }
    }
}
