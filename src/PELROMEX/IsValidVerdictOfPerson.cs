/*
 * Validates both ends of a Connection by id when IsSatisfiedby runs, looking up the parent as a
 * Person and the child as a Verdict. Both rules sit under an exact-type Connection condition set
 * in the constructor, so other entities validate with no errors. The two checks differ: the Person
 * only has to exist, while the Verdict must also carry its validity tag. Each rule adds its own
 * message, so failures on both ends produce two errors.
 */
using System;
using System.Linq;
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PELROMEX;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PELROMEX
{
    /// <summary>
    /// Accepts a Connection only when the parent id resolves to a saved Person and the child id
    /// resolves to a tagged Verdict.
    /// </summary>
    public class IsValidVerdictOfPerson : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger zalvalorLogger;
        private readonly SecurityContext siteToken;

        public IsValidVerdictOfPerson(IValidationRepository validationRepository, ISimpleLogger zalvalorLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.zalvalorLogger = zalvalorLogger;
            this.siteToken = siteToken;

            this.When(model => model.GetType() == typeof(Connection), () =>
            {
                RuleFor(model => ((Connection)model).ParentEntityID)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(IsParentExists)
                    .WithMessage("Invalid Parent");

                RuleFor(model => ((Connection)model).ChildEntityID)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(IsChildExits)
                    .WithMessage("Invalid Child");
            });
        }

        /// <summary>
        /// Fails on a missing Person.
        /// </summary>
        private bool IsParentExists(string parentEntityID)
        {
            // The as cast turns a result of another type into null, which fails the same way as a
            // missing record. Tags on the Person are not examined.
            var person = this.validationRepository.GetFullItemById(parentEntityID, "Person", typeof(Person)) as Person;

            return person != null;
        }

        /// <summary>
        /// Fails unless the child is a Verdict tagged "Is-Valid-Verdict".
        /// </summary>
        private bool IsChildExits(string childEntityID)
        {
            var verdict = this.validationRepository.GetFullItemById(childEntityID, "Verdict", typeof(Verdict)) as Verdict;

            // Tags is null-checked first so that Contains never runs on null.
            return verdict != null && verdict.Tags != null && verdict.Tags.Contains("Is-Valid-Verdict");
        }

        /// <summary>
        /// Each call validates afresh and queries the repository once per end.
        /// </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return this.Validate(entity);
        }
    }
}
