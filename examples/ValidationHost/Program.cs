using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Dalsalix.Zalvalor.DataDefination.TagValidators;
using Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.Infrastructure.Repository.Contracts;
using Dalsalix.Zalvalor.TagValidator;
using FluentValidation.Results;
using Newtonsoft.Json.Linq;

namespace ValidationHost
{
    /// <summary>
    /// Does the host platform's part for one request: fills the repository, picks the validator
    /// for each tag, builds it with the services its constructor asks for and prints its answer.
    /// </summary>
    public static class Program
    {
        private static readonly Assembly Library = typeof(PlatformConstants).Assembly;
        private static readonly ISimpleLogger Logger = new ConsoleLogger();

        private static readonly List<Type> ValidatorTypes = Library.GetTypes()
            .Where(t => !t.IsAbstract && t.GetMethod("IsSatisfiedby") != null).ToList();

        public static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.Error.WriteLine("usage: ValidationHost request.json");
                return 2;
            }
            var request = JObject.Parse(System.IO.File.ReadAllText(args[0]));
            var entityTypes = Library.GetTypes().Concat(typeof(EntityBase).Assembly.GetTypes())
                .Where(t => typeof(EntityBase).IsAssignableFrom(t) && !t.IsAbstract).ToList();
            var repository = new InMemoryValidationRepository(
                (request["store"] ?? new JArray()).Select(r => ReadRecord(r, entityTypes)));
            var securityContext = new SecurityContext
            {
                UserId = (string)request["userId"],
                Roles = (request["roles"] ?? new JArray()).Select(r => (string)r).ToArray()
            };

            foreach (var check in request["validate"] ?? new JArray())
            {
                var tag = (string)check["tag"];
                var validatorType = ValidatorFor(tag, (string)check["validator"]);
                if (validatorType == null)
                {
                    Console.WriteLine(tag + ": valid");
                    continue;
                }
                var result = Check(validatorType, ReadRecord(check["record"], entityTypes), repository, securityContext);
                Console.WriteLine(validatorType.Name + (result.IsValid ? ": valid" : ": invalid"));
                foreach (var failure in result.Errors)
                    Console.WriteLine("  " + failure.PropertyName + ": " + failure.ErrorMessage);
            }
            return 0;
        }

        /// <summary>
        /// The validator class for a tag: ForbiddenTagValidator for a forbidden tag, none (null) for
        /// a free-pass tag, else the class named.
        /// </summary>
        public static Type ValidatorFor(string tag, string validatorName)
        {
            if (PlatformConstants.ForbiddenTags.Contains(tag))
                return typeof(ForbiddenTagValidator);
            if (PlatformConstants.FreePassTags.Contains(tag))
                return null;
            return FindType(ValidatorTypes, validatorName);
        }

        /// <summary>
        /// Builds the validator with the services its constructor asks for, by parameter type, and
        /// calls IsSatisfiedby with the record as its class.
        /// </summary>
        public static ValidationResult Check(Type validatorType, EntityBase record, IValidationRepository repository, SecurityContext securityContext)
        {
            var services = new Dictionary<Type, object>
            {
                { typeof(IValidationRepository), repository },
                { typeof(IRepository), repository },
                { typeof(ISimpleLogger), Logger },
                { typeof(SecurityContext), securityContext }
            };
            var constructor = validatorType.GetConstructors(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)
                .OrderByDescending(c => c.GetParameters().Length).First();
            var validator = constructor.Invoke(constructor.GetParameters().Select(p => services[p.ParameterType]).ToArray());
            var isSatisfiedBy = validatorType.GetMethods().First(m => m.Name == "IsSatisfiedby"
                && m.GetParameters().Length == 1 && m.GetParameters()[0].ParameterType.IsInstanceOfType(record));
            return (ValidationResult)isSatisfiedBy.Invoke(validator, new object[] { record });
        }

        /// <summary>Finds a type by its full name, or by its short name where only one has it.</summary>
        private static Type FindType(IList<Type> types, string name)
        {
            var found = types.Where(t => t.FullName == name).ToList();
            if (found.Count == 0) found = types.Where(t => t.Name == name).ToList();
            if (found.Count != 1)
                throw new ArgumentException(found.Count == 0 ? "no class " + name : name + " is ambiguous: give its full name");
            return found[0];
        }

        /// <summary>Reads a record of the class that its "$class" names.</summary>
        private static EntityBase ReadRecord(JToken token, IList<Type> entityTypes)
        {
            var json = (JObject)token.DeepClone();
            var type = FindType(entityTypes, (string)json["$class"]);
            json.Remove("$class");
            return (EntityBase)json.ToObject(type);
        }
    }
}
