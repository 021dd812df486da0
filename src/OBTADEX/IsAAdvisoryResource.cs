/*
 * Validates an AdvisoryResource with FluentValidation rules set up in the constructor and run
 * through IsSatisfiedby. The rules check that the security context carries a user id. They require
 * Type and ProductId as non-empty strings, with ProductId a GUID. Description and Url are checked
 * only when they are non-empty. Each rule chain stops at its first failing check.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SLSN;
using Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;


namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.OBTADEX
{
    class IsAAdvisoryResource : ITagSpecificValidator<AdvisoryResource>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;
        public IsAAdvisoryResource(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;
            // The guard compares the exact runtime type, so an instance of a subclass skips every
            // rule below and validates as passing.
            When(model => model.GetType() == typeof (AdvisoryResource), () =>
            {
                // This rule is attached to Type only to host the login check; its outcome depends
                // on siteToken, not on the property value.
                RuleFor(model => model.Type).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not logged in user");
                RuleFor(p => p.Type).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING").Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE");
                RuleFor(p => p.ProductId).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING").Must(ValidatorHelpers.IsValidGuid).WithMessage("ERR_MSG_GUID_STRING");
                // A null or empty Description skips these checks, which makes the field optional.
                When((p => !string.IsNullOrEmpty(p.Description)), () =>
                {
                    RuleFor(p => p.Description).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING").Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE");
                });
                When((p => !string.IsNullOrEmpty(p.Url)), () =>
                {
                    RuleFor(p => p.Url).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING").Must(ValidatorHelpers.IsValidSiteUrl).WithMessage("ERR_MSG_SITE_URL");
                });
            });
        }

        /// <summary>
        /// Both arguments are ignored; the signature only fits Must's root-and-property overload.
        /// </summary>
        private bool IsLoginUser(Entity.EntityBase arg1, string arg2)
        {
            return siteToken.UserId != null;
        }

        /// <summary>
        /// Runs every rule set up in the constructor; the result is invalid if any chain failed.
        /// </summary>
        public override ValidationResult IsSatisfiedby(AdvisoryResource entity)
        {
            return Validate(entity);
        }
    }
}
