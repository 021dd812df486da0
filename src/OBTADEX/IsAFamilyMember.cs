/*
 * Validates a FamilyMember with FluentValidation rules that the constructor registers and
 * IsSatisfiedby runs. Each property gets an ordered chain of ValidatorHelpers checks that stops at
 * its first failure, so each property reports at most one error key. Optional properties are
 * guarded by a When clause.
 */
using FluentValidation;

using Dalsalix.Zalvalor.TagValidator;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SLSN;


using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow;


namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.OBTADEX
{
    public class IsAFamilyMember : ITagSpecificValidator<FamilyMember>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger zalvalorLogger;
        private readonly SecurityContext siteToken;

        public IsAFamilyMember(IValidationRepository validationRepository, ISimpleLogger zalvalorLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.zalvalorLogger = zalvalorLogger;
            this.siteToken = siteToken;
            
            // The type comparison is exact, so an instance of a class derived from FamilyMember
            // skips every rule below.
            When(model => model.GetType() == typeof (FamilyMember), () =>
            {
// The trailing When covers both checks, so a null or empty Email passes.
RuleFor(p => p.Email).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING").Must(ValidatorHelpers.IsValidEmail).WithMessage("ERR_MSG_EMAIL").When(p => !string.IsNullOrEmpty(p.Email));
RuleFor(p => p.DateOfBirth).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValidDateTime).WithMessage("ERR_MSG_INVALID_DATE").When(p => p.DateOfBirth != null && true);
// Name, Relation, Gender, PhoneNumber and Dialcode have no When guard, so they are checked on
// every FamilyMember.
RuleFor(p => p.Name).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsLengthMinFour).WithMessage("ERR_MSG_MIN_LENGTH_FOUR");
RuleFor(p => p.Relation).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED");
RuleFor(p => p.Gender).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED");
RuleFor(p => p.ImageId).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValidGuid).WithMessage("ERR_MSG_INVALID_ID").When(p => p.ImageId != null);
// The checks run in order, so an empty PhoneNumber reports only ERR_MSG_REQUIRED. A value that
// fails the positive-integer check never reaches the phone-format or fifteen-length checks.
RuleFor(p => p.PhoneNumber).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsPositiveIntValue).WithMessage("ERR_MSG_POSITIVE_NUMBER").Must(ValidatorHelpers.IsValidPhoneNumber).WithMessage("ERR_MSG_INVALID_PHONE_NUMBER").Must(ValidatorHelpers.IsLengthMaxFifteen).WithMessage("ERR_MSG_MAX_LENGTH_FIFTEEN");
RuleFor(p => p.Dialcode).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsPositiveIntValue).WithMessage("ERR_MSG_POSITIVE_NUMBER");
// When FileIds is present, it must pass the array check before the Guid array check runs.
RuleFor(p => p.FileIds).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValidArray).WithMessage("ERR_MSG_ARRAY").Must(ValidatorHelpers.IsValidGuidArray).WithMessage("ERR_MSG_GUID_ARRAY").When(p => p.FileIds != null);

            });
        }

        /// <summary>
        /// Returns true when the security context carries a user id and ignores both arguments.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.UserId != null;
        }

        /// <summary>
        /// Validation failures come back in the returned result rather than being thrown.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(FamilyMember entity)
        {
            return this.Validate(entity);
        }
    }
}
