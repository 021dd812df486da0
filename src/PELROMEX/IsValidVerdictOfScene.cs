using System;
using System.Linq;
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PELROMEX;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PELROMEX
{
    /// <summary>
    /// Accepts a Connection only when the parent id resolves to a tagged Scene and the child id
    /// resolves to a tagged Verdict.
    /// </summary>
    public class IsValidVerdictOfScene : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger zalvalorLogger;
        private readonly SecurityContext siteToken;

        public IsValidVerdictOfScene(IValidationRepository validationRepository, ISimpleLogger zalvalorLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.zalvalorLogger = zalvalorLogger;
            this.siteToken = siteToken;

            // Only an exact Connection runs these rules. Each rule makes its own repository
            // lookup.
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
        /// Fails on a missing Scene, null Tags, or an absent "Is-Valid-Scene" tag.
        /// </summary>
        private bool IsParentExists(string parentEntityID)
        {
            // The "as" cast yields null for a record of another type, which fails the check.
            var scene = this.validationRepository.GetFullItemById(parentEntityID, "Scene", typeof(Scene)) as Scene;

            return scene != null && scene.Tags != null && scene.Tags.Contains("Is-Valid-Scene");
        }

        /// <summary>
        /// Fails unless the child is a Verdict tagged "Is-Valid-Verdict".
        /// </summary>
        private bool IsChildExits(string childEntityID)
        {
            var verdict = this.validationRepository.GetFullItemById(childEntityID, "Verdict", typeof(Verdict)) as Verdict;

            return verdict != null && verdict.Tags != null && verdict.Tags.Contains("Is-Valid-Verdict");
        }

        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return this.Validate(entity);
        }
    }
}
