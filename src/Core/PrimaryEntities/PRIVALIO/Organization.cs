using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PRIVALIO
{
    public class Organization : EntityBase
    {
    }
}
