/*
 * Builds FluentValidation rules for an Education record and runs them through IsSatisfiedby, with
 * every rule skipped unless the runtime type is exactly Education. LevelCompleted and Institution
 * are required, non-empty strings capped by the max-length helpers. StartYear, EndYear and
 * PersonId are optional and checked only when non-empty. The messages are keys such as
 * ERR_MSG_REQUIRED rather than display text.
 */
using FluentValidation;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.OBTADEX;
using Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.OBTADEX
{
    /// <summary>
    /// Validates Education
    /// </summary>
    public class IsAEducation : ITagSpecificValidator<Education>
    {
        private readonly IValidationRepository _validationRepository;
        private readonly ISimpleLogger _ecapLogger;
        private readonly SecurityContext _siteToken;

        public IsAEducation(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            _validationRepository = validationRepository;
            _ecapLogger = ecapLogger;
            _siteToken = siteToken;
            this.When(model => model.GetType() == typeof(Education), () =>
            {
                // Cascade stops at the first failing check, so a missing value reports only
                // ERR_MSG_REQUIRED, not the length errors too.
                this.RuleFor(p => p.LevelCompleted).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                   .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE").Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");
                this.RuleFor(p => p.Institution).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                   .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE").Must(ValidatorHelpers.IsLengthMaxThirty).WithMessage("ERR_MSG_MAX_LENGTH_THIRTY");
                // A null or empty StartYear skips this rule entirely, so the year is optional; any
                // given value must pass IsLengthEquelFour or report ERR_MSG_MIN_LENGTH_FOUR.
                this.When(p => !string.IsNullOrEmpty(p.StartYear), () =>
                {
                    this.RuleFor(p => p.StartYear).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsLengthEquelFour).WithMessage("ERR_MSG_MIN_LENGTH_FOUR");
                });
                this.When(p => !string.IsNullOrEmpty(p.EndYear), () =>
                {
                    this.RuleFor(p => p.EndYear).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsLengthEquelFour).WithMessage("ERR_MSG_MIN_LENGTH_FOUR");
                });
                // PersonId is optional too; a non-empty value that fails IsValidGuid reports
                // ERR_MSG_REQUIRED, the same key as a missing required field.
                this.When(p => !string.IsNullOrEmpty(p.PersonId), () =>
                {
                    this.RuleFor(p => p.PersonId).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValidGuid).WithMessage("ERR_MSG_REQUIRED");
                });
            });
        }

        /// <summary>
        /// Reports whether the security context has a UserId, ignoring both arguments.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {

            return _siteToken.UserId != null;
        }

        /// <summary>
        /// Validates
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(Education entity)
        {
            return this.Validate(entity);
        }
    }
}
