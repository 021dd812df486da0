/*
 * Entity record adding one FirstName string to EntityBase's members.
 */
using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PlatformDataService
{
    public class SignatoryInformation : EntityBase
    {
        public string FirstName { get; set; }
    }
}
