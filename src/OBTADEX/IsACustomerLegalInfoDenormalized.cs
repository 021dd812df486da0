/*
 * Validates a CustomerLegalInfoDenormalized using FluentValidation rules registered in the
 * constructor, and IsSatisfiedby runs them all and returns the result. The caller must have a user
 * id in the security context. PersonId is checked for presence, string and GUID form, in that
 * order. PEPDetails and FATCADescription are checked only when they are non-empty.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SLSN;
using Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.OBTADEX
{
    public class IsACustomerLegalInfoDenormalized : ITagSpecificValidator<CustomerLegalInfoDenormalized>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public IsACustomerLegalInfoDenormalized(IValidationRepository validationRepository, ISimpleLogger ecapLogger,
            SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;
            // The rules in Po are applied only when the instance's runtime type is exactly
            // CustomerLegalInfoDenormalized, so a subclass instance passes with no checks.
            When(model => model.GetType() == typeof(CustomerLegalInfoDenormalized), Po);
        }

        /// <summary>
        /// Both arguments are ignored; the ItemId rule uses this only to require a user id in the
        /// security context.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.UserId != null;
        }

        public override ValidationResult IsSatisfiedby(CustomerLegalInfoDenormalized entity)
        {
            return Validate(entity);
        }

        //property validator method
        private void Po()
        {
            RuleFor(model => model.ItemId)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsLoginUser).WithMessage("You are not logged in user");

            // With StopOnFirstFailure, a missing PersonId reports only ERR_MSG_REQUIRED and skips
            // the string and GUID messages.
            RuleFor(p => p.PersonId)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                .Must(ValidatorHelpers.IsValidGuid).WithMessage("ERR_MSG_GUID_STRING");

            // The condition covers both checks, so null or empty text passes, while a value such
            // as "x" runs both.
            RuleFor(p => p.PEPDetails)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                .When(p => !string.IsNullOrEmpty(p.PEPDetails), ApplyConditionTo.AllValidators);

            RuleFor(p => p.FATCADescription)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                .When(p => !string.IsNullOrEmpty(p.FATCADescription), ApplyConditionTo.AllValidators);
        }
    }
}
