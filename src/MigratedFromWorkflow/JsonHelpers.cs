using System;
using Dalsalix.Zalvalor.Entity;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow
{
    /// <summary>
    /// Reads a record's fields by name through the record's JSON form, the way the workflow forms
    /// address them. A form field that no entity class declares lives in the record's extension
    /// data (<see cref="EntityBase.Fields"/>) and is written back out as a top-level property, so
    /// it is found exactly like a property that a subclass declares.
    /// </summary>
    public static class JsonHelpers
    {
        private static readonly JsonSerializer Serializer = JsonSerializer.Create(new JsonSerializerSettings
        {
            ReferenceLoopHandling = ReferenceLoopHandling.Ignore
        });

        /// <summary>
        /// Returns the value of the field <paramref name="fieldName"/> of <paramref name="entity"/>
        /// as <typeparamref name="T"/> (the forms read string, bool and DateTime). The name is
        /// matched exactly, including letter case. A missing field, a JSON null, an empty string,
        /// or a value that cannot be converted to <typeparamref name="T"/> (for example "abc" read
        /// as DateTime or bool) gives default(T) instead of throwing, so an unreadable date reaches
        /// the date checks as an unset DateTime and fails there.
        /// </summary>
        public static T GetValue<T>(this EntityBase entity, string fieldName)
        {
            if (entity == null || string.IsNullOrEmpty(fieldName))
            {
                return default(T);
            }

            JToken token = JObject.FromObject(entity, Serializer)[fieldName];
            if (token == null || token.Type == JTokenType.Null || token.Type == JTokenType.Undefined)
            {
                return default(T);
            }

            if (token.Type == JTokenType.String && string.IsNullOrEmpty((string)token))
            {
                return default(T);
            }

            try
            {
                return token.ToObject<T>();
            }
            catch (Exception exception) when (exception is JsonException
                || exception is FormatException
                || exception is InvalidCastException
                || exception is OverflowException
                || exception is ArgumentException)
            {
                return default(T);
            }
        }
    }
}
