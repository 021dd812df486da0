/*
 * Validates Event entities, but only when the runtime type is exactly Event, through a When guard
 * around two rules. The first rule enforces a logged-in user through the security context. The
 * second rejects a null or empty FirstCategoryName. IsSatisfiedby runs both rules and returns
 * every message that fails.
 */
using FluentValidation;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.GalriDor;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.SmartCity.GalriDor
{
    public class IsValidEvent : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger zalvalorLogger;
        private readonly SecurityContext siteToken;

        public IsValidEvent(IValidationRepository validationRepository, ISimpleLogger zalvalorLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.zalvalorLogger = zalvalorLogger;
            this.siteToken = siteToken;

            // Any entity that is not exactly an Event passes validation untouched, because both
            // rules are registered only inside this condition.
            When(model => model.GetType() == typeof(Event), () =>
            {
                RuleFor(model => ((Event)model).FirstCategoryName).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(IsLoginUser)
                    .WithMessage("You are not LoggedIn user");

                RuleFor(model => ((Event)model).FirstCategoryName).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(IsNotNullOrEmpty)
                    .WithMessage("First Category Name is Required.");
            });
        }

        /// <summary>
        /// Example: FirstCategoryName null gives "First Category Name is Required.", "Music"
        /// passes, and "  " also passes.
        /// </summary>
        private bool IsNotNullOrEmpty(string arg)
        {
            return !string.IsNullOrEmpty(arg);
        }

        /// <summary>
        /// The name value is handed in but ignored; a null UserId fails the rule.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.UserId != null;
        }

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
