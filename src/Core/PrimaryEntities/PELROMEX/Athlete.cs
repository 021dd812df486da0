/*
 * Entity record adding no members; all it holds comes from EntityBase.
 */
using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PELROMEX
{
    public class Athlete : EntityBase
    {
    }
}
