using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SmartCity
{
    public class Client : EntityBase
    {
    }
}
