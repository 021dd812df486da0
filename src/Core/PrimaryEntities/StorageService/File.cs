/*
 * A stored-file entity that declares no members beyond EntityBase.
 */
using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.StorageService
{
    public class File : EntityBase
    {
    }
}
