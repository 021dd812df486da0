/*
 * Validates an SnProductLicense. The constructor registers FluentValidation rules once, and
 * IsSatisfiedby runs them against an entity and returns the collected failures. The rules require
 * a signed-in user, checked through the SecurityContext held since construction. They also require
 * a LicenseName and a LicenseKey that each pass ValidatorHelpers' IsValid and IsString checks.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SLSN;
using Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.Infrastructure.Repository.Contracts;
using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.OBTADEX
{
    public class IsASnProductLicense : ITagSpecificValidator<SnProductLicense>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger zalvalorLogger;
        private readonly SecurityContext siteToken;

        public IsASnProductLicense(IValidationRepository validationRepository, ISimpleLogger zalvalorLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.zalvalorLogger = zalvalorLogger;
            this.siteToken = siteToken;

            // The runtime type must match exactly, so an instance of a type derived from
            // SnProductLicense skips every rule and validates as successful.
            When(model => model.GetType() == typeof(SnProductLicense), () =>
            {
                RuleFor(model=>model.ItemId).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not logged in user");
                // Under StopOnFirstFailure, a value that fails IsValid reports only
                // ERR_MSG_REQUIRED, because IsString runs only after IsValid passes.
                RuleFor(p => p.LicenseName).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING");
                RuleFor(p => p.LicenseKey).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING");
            });
        }
        bool IsLoginUser(EntityBase arg1, string arg2)
        {
            if (siteToken.UserId == null) return false;
            else
                return true;
        }
        public override ValidationResult IsSatisfiedby(SnProductLicense entity)
        {
            var result = this.Validate(entity);
            return result;
        }
    }
}
