/*
 * Checks a Connection that links a Game parent to a Scene child by loading both ends through the
 * validation repository at validation time. The constructor registers two independent rules behind
 * an exact-type Connection condition, and IsSatisfiedby triggers them. Each end must load as the
 * expected type and carry its validity tag. Both rules are evaluated, so a Connection with two bad
 * ids gets both errors.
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
    public class IsValidSceneOfGame : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger zalvalorLogger;
        private readonly SecurityContext siteToken;

        public IsValidSceneOfGame(IValidationRepository validationRepository, ISimpleLogger zalvalorLogger, SecurityContext siteToken)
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
        /// Fails if the lookup returns null or returns something other than a Game, since the as
        /// cast then yields null. It also fails if the Game's Tags is null or lacks
        /// "Is-Valid-Game".
        /// </summary>
        private bool IsParentExists(string parentEntityID)
        {
            var game = this.validationRepository.GetFullItemById(parentEntityID, "Game", typeof(Game)) as Game;

            return game != null && game.Tags != null && game.Tags.Contains("Is-Valid-Game");
        }

        /// <summary>
        /// Follows the same pattern as the parent check, but against Scene and the "Is-Valid-Scene"
        /// tag.
        /// </summary>
        private bool IsChildExits(string childEntityID)
        {
            var scene = this.validationRepository.GetFullItemById(childEntityID, "Scene", typeof(Scene)) as Scene;

            return scene != null && scene.Tags != null && scene.Tags.Contains("Is-Valid-Scene");
        }

        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return this.Validate(entity);
        }
    }
}
