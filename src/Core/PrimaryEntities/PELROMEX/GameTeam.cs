/*
 * Entity record adding one TeamName string to EntityBase's members.
 */
using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PELROMEX
{
    public class GameTeam : EntityBase
    {
        public string TeamName { get; set; }
    }
}
