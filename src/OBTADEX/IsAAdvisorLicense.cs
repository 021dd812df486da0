/*
 * Checks an AdvisorLicense entity. The constructor registers rules that apply only when the
 * instance's runtime type is exactly AdvisorLicense, and IsSatisfiedby runs them through Validate.
 * Unlike the advisor checks, these rules have no emptiness guard, so LicenseId, LicenseName and
 * IssueDate are checked on every call.
 */
using FluentValidation;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.OBTADEX;
using Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.OBTADEX
{
    public class IsAAdvisorLicense : ITagSpecificValidator<AdvisorLicense>
    {
        private readonly IValidationRepository validationRepository;
        private readonly SecurityContext siteToken;
        private readonly ISimpleLogger ecapLogger;

        public IsAAdvisorLicense(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;
            // With exact type matching, an instance of a subclass bypasses every rule registered
            // below.
            When(model => (model.GetType() == typeof(AdvisorLicense)), ApplyAdvisorLicenseRules);


        }

        /// <summary>
        /// Both arguments are ignored; only the presence of a user id in the security context
        /// decides the result.
        /// </summary>
        bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.UserId != null;
        }

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(AdvisorLicense entity)
        {
            return Validate(entity);
        }

        private void ApplyAdvisorLicenseRules()
        {

            // With no When guard, a missing value still reaches the helper check and can produce
            // ERR_MSG_REQUIRED.
            RuleFor(p => p.LicenseId).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED");
            RuleFor(p => p.LicenseName).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED");
            RuleFor(p => p.IssueDate).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValidDateTime).WithMessage("ERR_MSG_INVALID_DATE");
            RuleFor(p => p.IssueDate).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValidDateTime).WithMessage("ERR_MSG_INVALID_DATE");




        }
    }
}
