/*
 * A profile question that carries only its title.
 */
using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SmartCity
{
    public class ProfileQuestion : EntityBase
    {
        public string QuestionTitle { get; set; }
    }
}
