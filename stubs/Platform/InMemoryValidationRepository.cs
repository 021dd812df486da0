// Stand-in for the host platform: its validation repository (and document repository), answering from records and connections held in memory.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure.Repository.Contracts;

namespace Dalsalix.Zalvalor.TagValidator
{
    public class InMemoryValidationRepository : IValidationRepository, IRepository
    {
        private readonly List<EntityBase> records = new List<EntityBase>();

        public InMemoryValidationRepository(IEnumerable<EntityBase> records = null)
        {
            if (records != null) this.records.AddRange(records);
        }

        private IEnumerable<Connection> Connections(string parentEntityName, string parentEntityId, string childEntityName, string childEntityId, string[] tags)
        {
            return records.OfType<Connection>().Where(c =>
                (parentEntityName == null || c.ParentEntityName == parentEntityName) &&
                (parentEntityId == null || c.ParentEntityID == parentEntityId) &&
                (childEntityName == null || c.ChildEntityName == childEntityName) &&
                (childEntityId == null || c.ChildEntityID == childEntityId) &&
                (tags == null || (c.Tags != null && c.Tags.Intersect(tags).Any())));
        }

        public EntityBase GetFullItemById(string itemId, string entityName, Type type)
        {
            return records.FirstOrDefault(r => r.ItemId == itemId && r.GetType().Name == entityName && type.IsInstanceOfType(r));
        }

        public EntityBase GetFullItemByPropertyName(string value, string entityName, Type type, string propertyName)
        {
            return records.FirstOrDefault(r => r.GetType().Name == entityName && type.IsInstanceOfType(r) && PropertyValue(r, propertyName) == value);
        }

        /// <summary>A record's field by name: a declared property, else one kept from its JSON.</summary>
        private static string PropertyValue(EntityBase record, string propertyName)
        {
            var property = record.GetType().GetProperty(propertyName);
            if (property != null) return property.GetValue(record)?.ToString();
            return record.Fields.TryGetValue(propertyName, out var token) ? token.ToString() : null;
        }

        public bool IsConnectionExists(string parentEntityName, string parentEntityId, string childEntityName, string childEntityId)
        {
            return Connections(parentEntityName, parentEntityId, childEntityName, childEntityId, null).Any();
        }

        public bool IsConnectionWithTagsExists(string parentEntityName, string parentEntityId, string childEntityName, string childEntityId, string[] tags)
        {
            return Connections(parentEntityName, parentEntityId, childEntityName, childEntityId, tags).Any();
        }

        public bool HasAParent(string childEntityName, string childEntityId, string parentEntityName, string[] tags)
        {
            return Connections(parentEntityName, null, childEntityName, childEntityId, tags).Any();
        }

        public bool HasAChild(string parentEntityName, string parentEntityId, string childEntityName, string[] tags)
        {
            return Connections(parentEntityName, parentEntityId, childEntityName, null, tags).Any();
        }

        public EntityBase GetParent(string childEntityName, string childEntityId, string parentEntityName, string[] tags, Type type)
        {
            return Connections(parentEntityName, null, childEntityName, childEntityId, tags).FirstOrDefault(type.IsInstanceOfType);
        }

        public IEnumerable<EntityBase> GetChildren(string parentEntityName, string parentEntityId, string childEntityName, string[] tags, Type type)
        {
            return Connections(parentEntityName, parentEntityId, childEntityName, null, tags).Where(type.IsInstanceOfType).ToList();
        }

        public IEnumerable<T> GetItems<T>(Expression<Func<T, bool>> predicate) where T : EntityBase
        {
            return records.OfType<T>().Where(predicate.Compile()).ToList();
        }

        public T GetItem<T>(Expression<Func<T, bool>> predicate) where T : EntityBase
        {
            return records.OfType<T>().FirstOrDefault(predicate.Compile());
        }
    }
}
