/*
 * Validates TechnicalFacility entities through a When guard on the exact runtime type. Inside the
 * guard, one rule requires a user id on the security context and the other requires a non-empty
 * FacilityName. For any other entity type no rule applies, and Validate reports success.
 * IsSatisfiedby is the entry point and returns the combined result.
 */
using FluentValidation;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.GalriDor;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.SmartCity.GalriDor
{
    public class IsValidFacility : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger zalvalorLogger;
        private readonly SecurityContext siteToken;

        public IsValidFacility(IValidationRepository validationRepository, ISimpleLogger zalvalorLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.zalvalorLogger = zalvalorLogger;
            this.siteToken = siteToken;

            When(model => model.GetType() == typeof(TechnicalFacility), () =>
            {
                // Selects FacilityName only to attach the login check; a facility with an empty
                // name from a logged-in user fails just the second rule.
                RuleFor(model => ((TechnicalFacility)model).FacilityName).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(IsLoginUser)
                    .WithMessage("You are not LoggedIn user");

                RuleFor(model => ((TechnicalFacility)model).FacilityName).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(IsNotNullOrEmpty)
                    .WithMessage("Technical Facility Name is Required.");
            });
        }

        /// <summary>
        /// Returns false for null or "", and true for anything else, including " ".
        /// </summary>
        private bool IsNotNullOrEmpty(string arg)
        {
            return !string.IsNullOrEmpty(arg);
        }

        /// <summary>
        /// True whenever the injected context has a non-null UserId, whatever facility is passed.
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
