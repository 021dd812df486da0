/*
 * Checks a Connection that links a team to an athlete. The parent id must resolve in the
 * validation repository to a GameTeam tagged Is-Valid-Team, and the child id to an Athlete tagged
 * Is-Valid-Athlete. The constructor registers both rules inside a When block, and IsSatisfiedby
 * runs them through Validate. The two rules are separate, so a connection with both ends bad
 * reports both Invalid Team and Invalid Athlete.
 */
using FluentValidation;
using FluentValidation.Results;
using System.Linq;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PELROMEX;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PELROMEX
{
    public class IsValidAthleteOfTeam : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public IsValidAthleteOfTeam(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            // Rules apply only when the runtime type is exactly Connection, which also keeps the
            // (Connection) casts in the rule selectors from failing.
            this.When(model => (model.GetType() == typeof(Connection)), () =>
            {
                DefaultValidatorOptions.WithMessage<EntityBase, string>(
                    DefaultValidatorExtensions.Must<EntityBase, string>(
                        DefaultValidatorOptions.Cascade<EntityBase, string>(
                            this.RuleFor(model => ((Connection)model).ParentEntityID), CascadeMode.StopOnFirstFailure)
                        , this.IsParentExists), "Invalid Team");

                DefaultValidatorOptions.WithMessage<EntityBase, string>(
                    DefaultValidatorExtensions.Must<EntityBase, string>(
                        DefaultValidatorOptions.Cascade<EntityBase, string>(
                            this.RuleFor(model => ((Connection)model).ChildEntityID), CascadeMode.StopOnFirstFailure)
                        , this.IsChildExits), "Invalid Athlete");
            });
        }

        private bool IsParentExists(string parentEntityID)
        {
            // The lookup result is cast to GameTeam, so a non-null item of another type throws
            // instead of failing the rule. A missing item, a null Tags or a missing tag each
            // returns false.
            var entity = (GameTeam)this.validationRepository.GetFullItemById(parentEntityID, "GameTeam", typeof(GameTeam));
            return (entity != null) && entity.Tags != null && entity.Tags.Contains("Is-Valid-Team");
        }

        private bool IsChildExits(string childEntityID)
        {
            var entity = (Athlete)this.validationRepository.GetFullItemById(childEntityID, "Athlete", typeof(Athlete));
            return (entity != null) && entity.Tags != null && entity.Tags.Contains("Is-Valid-Athlete");
        }

        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
