/*
 * Entity record adding one HomeTeam string to EntityBase's members.
 */
using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PELROMEX
{
    public class Game : EntityBase
    {
        public string HomeTeam { get; set; }
    }
}
