/*
 * A workflow entity that declares no members beyond EntityBase.
 */
using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.DataDefination.Core.Workflow
{
    public class ChangeOfAddress : EntityBase
    {
    }
}
