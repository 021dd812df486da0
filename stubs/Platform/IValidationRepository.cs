// Stand-in for the host platform: the look-ups the platform offers validators over its saved records.
using System;
using System.Collections.Generic;
using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.TagValidator
{
    public interface IValidationRepository
    {
        EntityBase GetFullItemById(string itemId, string entityName, Type type);
        EntityBase GetFullItemByPropertyName(string value, string entityName, Type type, string propertyName);
        bool IsConnectionExists(string parentEntityName, string parentEntityId, string childEntityName, string childEntityId);
        bool IsConnectionWithTagsExists(string parentEntityName, string parentEntityId, string childEntityName, string childEntityId, string[] tags);
        bool HasAParent(string childEntityName, string childEntityId, string parentEntityName, string[] tags);
        bool HasAChild(string parentEntityName, string parentEntityId, string childEntityName, string[] tags);
        EntityBase GetParent(string childEntityName, string childEntityId, string parentEntityName, string[] tags, Type type);
        IEnumerable<EntityBase> GetChildren(string parentEntityName, string parentEntityId, string childEntityName, string[] tags, Type type);
    }
}
