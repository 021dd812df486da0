using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PlatformDataService
{
    public class SignatoryInformation : Connection
    {
        public string FirstName { get; set; }
    }
}
