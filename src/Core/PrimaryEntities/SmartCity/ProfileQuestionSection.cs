/*
 * A question section holding a SetName string and nothing more.
 */
using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SmartCity
{
    public class ProfileQuestionSection : EntityBase
    {
        public string SetName { get; set; }
    }
}
