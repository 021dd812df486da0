/*
 * Validates an Employment object field by field and returns the collected failures as a
 * FluentValidation result. The constructor stores its three dependencies and registers one
 * conditional block, so the field rules apply only when the object's runtime type is exactly
 * Employment. IsSatisfiedby then runs those rules through the base Validate. Each field chain
 * stops at its first failing check, so at most one message is reported per field.
 */
using FluentValidation;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SLSN;
using Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.OBTADEX
{
    public class IsAEmployment : ITagSpecificValidator<Employment>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;
        
        public IsAEmployment(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;
            
            // The condition compares exact types, so an instance of a class derived from
            // Employment skips every rule below and validates with no errors.
            When(model => model.GetType() == typeof(Employment), AddEmploymentRules);
        }
        
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.UserId != null;
        }
        
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(Employment entity)
        {
            return base.Validate(entity);
        }
        
        private void AddEmploymentRules()
        {
            // Designation, Industry and CompanyName share one chain: present, then at least one
            // character, then at most thirty, as the helper names say. Because of
            // StopOnFirstFailure, a missing value yields only ERR_MSG_REQUIRED and no length
            // errors.
            RuleFor(p => p.Designation).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                .Must(ValidatorHelpers.IsLengthMaxThirty).WithMessage("ERR_MSG_MAX_LENGTH_THIRTY");
            RuleFor(p => p.Industry).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                .Must(ValidatorHelpers.IsLengthMaxThirty).WithMessage("ERR_MSG_MAX_LENGTH_THIRTY");
            RuleFor(p => p.CompanyName).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                .Must(ValidatorHelpers.IsLengthMaxThirty).WithMessage("ERR_MSG_MAX_LENGTH_THIRTY");
            RuleFor(p => p.Type).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED");
            RuleFor(p => p.EmployedSince).Cascade(CascadeMode.StopOnFirstFailure)
                .NotNull().WithMessage("ERR_MSG_REQUIRED")
                .Must(ValidatorHelpers.IsValidDateTime).WithMessage("ERR_MSG_VALID_DATE");
            // EmployedTill must be non-null and a valid date only while IsStillWorking is false,
            // so a current job may leave it null.
            RuleFor(p => p.EmployedTill).Cascade(CascadeMode.StopOnFirstFailure)
                .NotNull().WithMessage("ERR_MSG_REQUIRED")
                .Must(ValidatorHelpers.IsValidDateTime).WithMessage("ERR_MSG_VALID_DATE")
                .When(p => !p.IsStillWorking);
            // PersonId is checked as a GUID only when it is non-empty, so a null or empty id
            // passes.
            RuleFor(p => p.PersonId).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ValidatorHelpers.IsValidGuid).WithMessage("ERR_MSG_VALID_DATE")
                .When(p => !string.IsNullOrEmpty(p.PersonId));
        }
    }
}
