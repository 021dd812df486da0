using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SLSN
{
    /// <summary>
    /// Entity record adding no members beyond those EntityBase already declares.
    /// </summary>
    public class Liabilities : EntityBase
    {
    }
}
