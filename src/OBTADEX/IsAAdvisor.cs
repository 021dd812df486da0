/*
 * Validates a Person record with FluentValidation rules. The constructor stores its collaborators
 * and, through When, registers the rule set built by pd so that it applies only when the model's
 * runtime type is exactly Person. IsSatisfiedby passes the entity to the base Validate call and
 * returns its ValidationResult. The errors in that result carry message keys such as
 * ERR_MSG_REQUIRED, not display text.
 */
using Dalsalix.Zalvalor.Entity;
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.OBTADEX
{
    public class IsAAdvisor : ITagSpecificValidator<Person>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public IsAAdvisor(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;
            // The check compares exact runtime types, so an instance of a class derived from
            // Person skips every rule in pd and validates with no errors.
            When(model => model.GetType() == typeof(Person), pd);
        }
        /// <summary>
        /// Returns true whenever the security context holds a user id; both arguments are ignored.
        /// </summary>
        bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return this.siteToken.UserId != null;
        }

        /// <summary>
        /// Errors are collected across all properties, so one call can report a failure for each
        /// invalid field at once.
        /// </summary>
        public override ValidationResult IsSatisfiedby(Person entity)
        {
            return base.Validate(entity);
        }

        private void pd()
        {
            RuleFor(p => p.Salutation).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED");
            // StopOnFirstFailure makes each chain report only its first failing Must. An empty
            // FirstName yields ERR_MSG_REQUIRED alone, with neither length message.
            RuleFor(p => p.FirstName).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsLengthMinTwo).WithMessage("ERR_MSG_MIN_LENGTH_TWO").Must(ValidatorHelpers.IsLengthMaxFifty)
                .WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");
            RuleFor(p => p.LastName).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsLengthMinTwo).WithMessage("ERR_MSG_MIN_LENGTH_TWO")
                .Must(ValidatorHelpers.IsLengthMaxFifty)
                .WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");
            // ProposedUserId, ManagerNr and DisplayName are optional: each is checked only when
            // non-empty, so null or "" passes with no error.
            When(p => !string.IsNullOrEmpty(p.ProposedUserId), () =>
            {
                RuleFor(p => p.ProposedUserId).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValidGuid).WithMessage("ERR_MSG_INVALID_PROPOSED_USERID");
            });
            RuleFor(p => p.MarketName).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED");
            When(p => !string.IsNullOrEmpty(p.ManagerNr), () =>
            {
                RuleFor(p => p.ManagerNr).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE").Must(ValidatorHelpers.IsLengthMaxFifty)
                    .WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");
            });
            When(p => !string.IsNullOrEmpty(p.DisplayName), () =>
            {
                RuleFor(p => p.DisplayName).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsLengthMinFour).WithMessage("ERR_MSG_MIN_LENGTH_FOUR").Must(ValidatorHelpers.IsLengthMaxHundred)
                    .WithMessage("ERR_MSG_MAX_LENGTH_ONE_HUNDRED");
            });
            // CustomerId is required, and when present it must also pass the one-to-thirty length
            // checks.
            RuleFor(p => p.CustomerId).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE").Must(ValidatorHelpers.IsLengthMaxThirty).WithMessage("ERR_MSG_MAX_LENGTH_THIRTY");
            // The chain order fixes which message wins. An Email that fails the format check
            // reports ERR_MSG_EMAIL and never reaches the fifty-character check.
            RuleFor(p => p.Email).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.isValidEmail)
                .WithMessage("ERR_MSG_EMAIL").Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");
            // PhoneNumber follows the same order: required, then format, then length.
            RuleFor(p => p.PhoneNumber).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsValidTelephoneNumber).WithMessage("ERR_MSG_INVALID_PHONE_NUMBER")
                .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");
        }
    }
}
