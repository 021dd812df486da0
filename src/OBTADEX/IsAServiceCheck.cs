/*
 * Validates a ServiceCheck model with FluentValidation rules that the constructor registers:
 * PersonId must pass a login check against the injected security context and must also be a
 * required GUID string. Each of the six question descriptions, when supplied, must be a string
 * that meets a minimum-length check. IsSatisfiedby runs these rules and returns the result.
 */
using FluentValidation;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SLSN;
using Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.OBTADEX
{
    class IsAServiceCheck : ITagSpecificValidator<ServiceCheck>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger zalvalorLogger;
        /// <summary>
        /// IsLoginUser reads this field each time validation runs, not when the validator is built.
        /// </summary>
        private readonly SecurityContext siteToken;

        public IsAServiceCheck(IValidationRepository validationRepository, ISimpleLogger zalvalorLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.zalvalorLogger = zalvalorLogger;
            this.siteToken = siteToken;

            // The exact type comparison means an instance of a type derived from ServiceCheck
            // matches none of these rules and passes validation.
            When(model => model.GetType() == typeof(ServiceCheck), () =>
            {
                // This rule is separate from the next one, so its cascade mode does not stop the
                // format checks, and one model can report both messages.
                RuleFor(model => model.PersonId).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not logged in user");

                // StopOnFirstFailure reports only the first failing check in this chain, so a
                // missing PersonId gives only ERR_MSG_REQUIRED.
                RuleFor(p => p.PersonId)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                .Must(ValidatorHelpers.IsValidGuid).WithMessage("ERR_MSG_GUID_STRING");

                // The trailing When covers both validators in the chain, so a null or empty
                // description skips both checks.
                RuleFor(p => p.QuesOneDescription).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                .Must(ValidatorHelpers.IsLengthMinThree).WithMessage("ERR_MSG_MIN_LENGTH_THREE").When(p => !string.IsNullOrEmpty(p.QuesOneDescription));

                RuleFor(p => p.QuesTwoDescription).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                .Must(ValidatorHelpers.IsLengthMinThree).WithMessage("ERR_MSG_MIN_LENGTH_THREE").When(p => !string.IsNullOrEmpty(p.QuesTwoDescription));
                RuleFor(p => p.QuesThreeDescription).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                .Must(ValidatorHelpers.IsLengthMinThree).WithMessage("ERR_MSG_MIN_LENGTH_THREE").When(p => !string.IsNullOrEmpty(p.QuesThreeDescription));
                RuleFor(p => p.QuesFourDescription).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                .Must(ValidatorHelpers.IsLengthMinThree).WithMessage("ERR_MSG_MIN_LENGTH_THREE").When(p => !string.IsNullOrEmpty(p.QuesFourDescription));
                RuleFor(p => p.QuesFiveDescription).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                .Must(ValidatorHelpers.IsLengthMinThree).WithMessage("ERR_MSG_MIN_LENGTH_THREE").When(p => !string.IsNullOrEmpty(p.QuesFiveDescription));
                RuleFor(p => p.QuesSixDescription).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                .Must(ValidatorHelpers.IsLengthMinThree).WithMessage("ERR_MSG_MIN_LENGTH_THREE").When(p => !string.IsNullOrEmpty(p.QuesSixDescription));
            });
        }

        /// <summary>
        /// Returns true whenever the security context holds any user id; neither argument is
        /// compared with it.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            if (siteToken.UserId == null) return false;
            return true;
        }

        /// <summary>
        /// Returns the full result rather than throwing, so callers inspect its errors.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(ServiceCheck entity)
        {
            return base.Validate(entity);
        }

    }
}
