/*
 * Defines FluentValidation rules for SnMeeting objects and runs them through IsSatisfiedby, which
 * returns the collected ValidationResult. Every rule is registered once in the constructor, inside
 * a guard that applies them only when the model's runtime type is exactly SnMeeting. Most required
 * properties are checked unconditionally, while most optional ones are checked only when they hold
 * a value. Each property has a single rule chain that stops at its first failing check, so a
 * property adds at most one error message.
 */
using System;
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.TagValidator;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SLSN;
using Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.OBTADEX
{
    public class IsASnMeeting : ITagSpecificValidator<SnMeeting>
    {
        #region Fields and Properties

        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger zalvalorLogger;
        private readonly SecurityContext siteToken;

        #endregion

        #region Constructors

        /// <summary>
        /// The rule set is built here, so a constructed instance is ready for IsSatisfiedby with no
        /// further setup.
        /// </summary>
        public IsASnMeeting(IValidationRepository validationRepository,
        ISimpleLogger zalvalorLogger,
        SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.zalvalorLogger = zalvalorLogger;
            this.siteToken = siteToken;

            // The exact type comparison means an object of a type derived from SnMeeting matches
            // none of the rules below, and its result has no errors.
            When(model => typeof(SnMeeting) == model.GetType(), () =>
            {
                #region Required

                // With StopOnFirstFailure, a Status rejected by IsValid reports only
                // ERR_MSG_REQUIRED, and the IsString check is skipped.
                RuleFor(p => p.Status)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                     .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                     .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING");

                RuleFor(p => p.Type)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                     .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                     .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING");

                // The checks run in order, so a value failing the minimum-length helper reports
                // only ERR_MSG_MIN_LENGTH_FOUR and never the maximum-length message as well.
                RuleFor(p => p.CustomerName)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                     .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                     .Must(ValidatorHelpers.IsLengthMinFour).WithMessage("ERR_MSG_MIN_LENGTH_FOUR")
                     .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");

                // The Guid format check runs only after AdvisorId passes IsValid.
                RuleFor(p => p.AdvisorId)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                     .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                     .Must(ValidatorHelpers.IsValidGuid).WithMessage("ERR_MSG_INVALID_ID");

                #endregion

                #region Optional

                // A null or empty Email skips both checks, so a blank address is accepted, while
                // any non-empty value must pass the email format check.
                When(p => !string.IsNullOrEmpty(p.Email), () =>
                {
                    RuleFor(p => p.Email)
                        .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                        .Must(ValidatorHelpers.IsValidEmail).WithMessage("ERR_MSG_EMAIL");
                }
                );

                // MeetingHeld has no When guard, so it fails with ERR_MSG_REQUIRED whenever
                // IsValid rejects it, unlike the guarded fields around it.
                RuleFor(p => p.MeetingHeld)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                     .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                     .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING");

                When(p => !string.IsNullOrEmpty(p.MeetingNote), () =>
                {
                    RuleFor(p => p.MeetingNote)
                        .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING");
                }
                );

                When(p => !string.IsNullOrEmpty(p.AdvisorName), () =>
                {
                    RuleFor(p => p.AdvisorName)
                        .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(ValidatorHelpers.IsLengthMinFour).WithMessage("ERR_MSG_MIN_LENGTH_FOUR")
                        .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");
                }
                );

                // Description is checked only against the minimum-length helper, and no upper
                // bound is applied to it.
                When(p => !string.IsNullOrEmpty(p.Description), () =>
                {
                    RuleFor(p => p.Description)
                        .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(ValidatorHelpers.IsLengthMinFour).WithMessage("ERR_MSG_MIN_LENGTH_FOUR");
                }
                );

                // Date must pass IsValid before IsValidDateTime runs, so a missing date reports
                // only ERR_MSG_REQUIRED.
                RuleFor(p => p.Date)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                     .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                     .Must(ValidatorHelpers.IsValidDateTime).WithMessage("ERR_MSG_INVALID_DATE");

                // The guard tests only for null, so an empty FileIds collection still goes through
                // both array checks.
                When(p => p.FileIds != null, () =>
                {
                    RuleFor(p => p.FileIds)
                        .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(ValidatorHelpers.IsValidArray).WithMessage("ERR_MSG_ARRAY")
                        .Must(ValidatorHelpers.IsValidStringArray).WithMessage("ERR_MSG_STRING_ARRAY");
                }
                );

                // Contracts follows the same rule as FileIds: null skips validation, while an
                // empty collection is still checked.
                When(p => p.Contracts != null, () =>
                {
                    RuleFor(p => p.Contracts)
                        .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(ValidatorHelpers.IsValidArray).WithMessage("ERR_MSG_ARRAY")
                        .Must(ValidatorHelpers.IsValidStringArray).WithMessage("ERR_MSG_STRING_ARRAY");
                }
                );

                // Like MeetingHeld, Time has no guard and must pass IsValid and then IsString.
                RuleFor(p => p.Time)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                     .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                     .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING");

                #endregion
            });
        }

        #endregion

        #region 

        private bool IsLoginUser(EntityBase arg, string updatedBy)
        {
            return siteToken.UserId != null;
        }

        #endregion

        #region Service Methods

        /// <summary>
        /// Runs the rules registered in the constructor and returns the whole result, so callers
        /// read IsValid and the per-property Errors from it.
        /// </summary>
        public override ValidationResult IsSatisfiedby(SnMeeting entity)
        {
            return Validate(entity);
        }

        #endregion
    }
}
