/*
 * Entity record adding no members beyond those EntityBase already declares.
 */
using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SAA
{
    public class MessageThread : EntityBase
    {
    }
}
