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
    /// Accepts a Connection only when the parent id resolves to a tagged Tournament and the child
    /// id resolves to a tagged GameTeam.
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

            // Only an exact Connection runs these rules. The parent and child checks are
            // independent, so both errors can be reported together.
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
        /// Fails on a missing Tournament, null Tags, or an absent "Is-Valid-Tournament" tag.
        /// </summary>
        private bool IsParentExists(string parentEntityID)
        {
            // The "as" cast yields null for a record of another type, which fails the check.
            var tournament = this.validationRepository.GetFullItemById(parentEntityID, "Tournament", typeof(Tournament)) as Tournament;

            return tournament != null && tournament.Tags != null && tournament.Tags.Contains("Is-Valid-Tournament");
        }

        /// <summary>
        /// Fails unless the child is a GameTeam tagged "Is-Valid-Team".
        /// </summary>
        private bool IsChildExits(string childEntityID)
        {
            var gameTeam = this.validationRepository.GetFullItemById(childEntityID, "GameTeam", typeof(GameTeam)) as GameTeam;

            return gameTeam != null && gameTeam.Tags != null && gameTeam.Tags.Contains("Is-Valid-Team");
        }

        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return this.Validate(entity);
        }
    }
}
