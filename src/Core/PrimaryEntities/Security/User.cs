/*
 * An entity type that declares no members beyond EntityBase.
 */
using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.Security
{
    public class User : EntityBase
    {
    }
}
