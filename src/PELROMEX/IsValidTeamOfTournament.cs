/*
 * Validates a Connection whose parent should be a Tournament and whose child should be a GameTeam,
 * looking each up by id in the validation repository at validation time. The rules are set up once
 * in the constructor under an exact-type Connection condition, and IsSatisfiedby runs them. A side
 * fails if its lookup returns nothing, returns another type, or returns an entity without the
 * expected tag. The two sides report separately as "Invalid Parent" and "Invalid Child".
 */
using System;
using System.Linq;
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PELROMEX;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PELROMEX
{
    public class IsValidTeamOfTournament : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger zalvalorLogger;
        private readonly SecurityContext siteToken;

        public IsValidTeamOfTournament(IValidationRepository validationRepository, ISimpleLogger zalvalorLogger, SecurityContext siteToken)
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
        /// Passes only when the id loads as a Tournament whose Tags is non-null and contains
        /// "Is-Valid-Tournament". The null check on Tags keeps Contains from running on null.
        /// </summary>
        private bool IsParentExists(string parentEntityID)
        {
            var tournament = this.validationRepository.GetFullItemById(parentEntityID, "Tournament", typeof(Tournament)) as Tournament;

            return tournament != null && tournament.Tags != null && tournament.Tags.Contains("Is-Valid-Tournament");
        }

        private bool IsChildExits(string childEntityID)
        {
            // The lookup uses the "GameTeam" type name, while the required tag is "Is-Valid-Team".
            var gameTeam = this.validationRepository.GetFullItemById(childEntityID, "GameTeam", typeof(GameTeam)) as GameTeam;

            return gameTeam != null && gameTeam.Tags != null && gameTeam.Tags.Contains("Is-Valid-Team");
        }

        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return this.Validate(entity);
        }
    }
}
