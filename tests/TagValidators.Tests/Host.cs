using System;
using System.Linq;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;
using ValidationHost;

namespace TagValidators.Tests
{
    /// <summary>Runs a validator the way the example host does, over records saved in the stand-in repository.</summary>
    internal static class Host
    {
        public static InMemoryValidationRepository Store(params EntityBase[] records)
        {
            return new InMemoryValidationRepository(records);
        }

        /// <summary>A blank record of the class, saved under the id.</summary>
        public static EntityBase Record(Type type, string itemId = "r1")
        {
            var record = (EntityBase)Activator.CreateInstance(type);
            record.ItemId = itemId;
            return record;
        }

        public static Connection Link(string parentName, string parentId, string childName, string childId, params string[] tags)
        {
            return new Connection
            {
                ParentEntityName = parentName, ParentEntityID = parentId,
                ChildEntityName = childName, ChildEntityID = childId, Tags = tags
            };
        }

        /// <summary>The failures for the tag, as the example host prints them ("property: message"); none when valid.</summary>
        public static string[] Check(string tag, string validator, EntityBase record, IValidationRepository store, string userId)
        {
            var validatorType = Program.ValidatorFor(tag, validator);
            if (validatorType == null) return new string[0];
            var result = Program.Check(validatorType, record, store, new SecurityContext { UserId = userId });
            return result.Errors.Select(e => e.PropertyName + ": " + e.ErrorMessage).ToArray();
        }
    }
}
