/*
 * Checks a Measure entity against two rules: a signed-in user must be present in the injected
 * security context, and MeasureName must be neither null nor empty. The constructor registers both
 * rules behind a check on the entity's exact runtime type. IsSatisfiedby runs them through the
 * inherited Validate, so any other entity type, including a subclass of Measure, comes back with
 * no errors.
 */
using FluentValidation;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.GalriDor;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.SmartCity.GalriDor
{
    public class IsValidMeasure : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger zalvalorLogger;
        private readonly SecurityContext siteToken;
        public IsValidMeasure(IValidationRepository validationRepository,
            ISimpleLogger zalvalorLogger, SecurityContext siteToken
           )
        {
            this.validationRepository = validationRepository;
            this.zalvalorLogger = zalvalorLogger;
            this.siteToken = siteToken;

            // The test is GetType equality, not an is-check, so the rules fire only for exactly
            // Measure, and the casts inside both rules rely on this guard.
            When(model => model.GetType() == typeof(Measure), () =>
            {

                // MeasureName is only the hook for this rule, since IsLoginUser ignores both the
                // value and the entity.
                RuleFor(model => ((Measure)model).MeasureName).Cascade(CascadeMode.StopOnFirstFailure)
               .Must(IsLoginUser).WithMessage("You are not LoggedIn user");

                RuleFor(model => ((Measure)model).MeasureName).Cascade(CascadeMode.StopOnFirstFailure).Must(IsNotNullOrEmpty).WithMessage("Measure Name is Required.");
            });

            
        }

        private bool IsNotNullOrEmpty(string arg)
        {
            // A whitespace-only name such as " " still passes; only null and "" fail.
            return !string.IsNullOrEmpty(arg);
        }

        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            // Any non-null UserId counts as signed in, and a null one fails the rule.
            if (siteToken.UserId == null)
            {
                return false;
            }
            return true;
        }

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {

            return Validate(entity);
        }
    }
}
