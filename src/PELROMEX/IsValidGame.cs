/*
 * Validates a Game entity by requiring a non-blank HomeTeam, and returns the FluentValidation
 * result through IsSatisfiedby. The rule is attached in the constructor behind an exact-type
 * check.
 */
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PELROMEX;
using FluentValidation;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PELROMEX
{
    public class IsValidGame : ITagSpecificValidator
    {
        #region Members

        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger zalvalorLogger;
        private readonly SecurityContext siteToken;

        #endregion

        public IsValidGame(IValidationRepository validationRepository, ISimpleLogger zalvalorLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.zalvalorLogger = zalvalorLogger;
            this.siteToken = siteToken;

            // Only an entity whose runtime type is exactly Game gets the rule; any other entity
            // validates with no errors.
            When(model => model.GetType() == typeof(Game), Rules);
        }

        #region Private Methods

        /// <summary>
        /// Null, empty and whitespace-only strings fail, so a HomeTeam of a single tab is rejected.
        /// </summary>
        private bool IsNotEmpty(string arg)
        {
            return !string.IsNullOrWhiteSpace(arg);
        }

        #endregion

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }

        private void Rules()
        {

            // The cast is evaluated only once the type condition holds, and a failure is attached
            // to HomeTeam with the key below.
            RuleFor(model => ((Game)model).HomeTeam).Cascade(CascadeMode.StopOnFirstFailure)
 .Must(IsNotEmpty).WithMessage("PELROMEX.GAME.INVALID");
        }
    }
}
