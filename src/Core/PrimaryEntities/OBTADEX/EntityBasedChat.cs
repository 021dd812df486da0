/*
 * Entity record for a chat about another entity, identified by its topic fields, with an array of
 * recipient strings.
 */
using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.OBTADEX
{
    public class EntityBasedChat : EntityBase
    {
        public string TopicName { get; set; }
        public string TopicEntityName { get; set; }
        public string TopicId { get; set; }
        public string[] Recipients { get; set; }
    }
}
