/*
 * A team member record that carries only a Name string.
 */
using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SmartCity
{
    public class TeamMember : EntityBase
    {
        public string Name { get; set; }
    }
}
