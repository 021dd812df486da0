/*
 * Checks an AdvisorDenormalized entity with FluentValidation rules. The constructor stores its
 * dependencies and registers a rule set that applies only to that exact type. IsSatisfiedby then
 * runs Validate over those rules and returns the result. Every checked property is optional: it is
 * tested only when non-empty, and each property reports at most one error key.
 */
using FluentValidation;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.OBTADEX;
using Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.OBTADEX
{
    public class IsAAdvisorDenormalized : ITagSpecificValidator<AdvisorDenormalized>
    {
        private readonly IValidationRepository validationRepository;
        private readonly SecurityContext siteToken;
        private readonly ISimpleLogger ecapLogger;

        public IsAAdvisorDenormalized(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;
            // The exact-type comparison means an instance of a class derived from
            // AdvisorDenormalized matches no rule and validates with no errors.
            // ApplyAdvisorDenormalizedRules runs once here to register its rules under this
            // condition.
            When(model => (model.GetType() == typeof(AdvisorDenormalized)), ApplyAdvisorDenormalizedRules);


        }

        /// <summary>
        /// Ignores both arguments and only reports whether the security context holds a user id.
        /// </summary>
        bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.UserId != null;
        }

        /// <summary>
        /// Returns FluentValidation's result, where an empty error list means the entity passed.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(AdvisorDenormalized entity)
        {
            return Validate(entity);
        }

        private void ApplyAdvisorDenormalizedRules()
        {
            // StopOnFirstFailure ends a chain at its first failing check, so a short DisplayName
            // reports only ERR_MSG_MIN_LENGTH_FOUR. The trailing When guards the whole chain, so
            // null or empty values skip every check.
            RuleFor(p => p.DisplayName).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsLengthMinFour).WithMessage("ERR_MSG_MIN_LENGTH_FOUR").Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY").When(p => !string.IsNullOrEmpty(p.DisplayName));
            RuleFor(p => p.Email).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.isValidEmail).WithMessage("ERR_MSG_EMAIL").Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY").When(p => !string.IsNullOrEmpty(p.Email));
            RuleFor(p => p.Phone).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValidTelephoneNumber).WithMessage("ERR_MSG_INVALID_PHONE_NUMBER").Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY").When(p => !string.IsNullOrEmpty(p.Phone));
            // Identifier properties carry a single GUID check, so a failure yields exactly one
            // id-specific message.
            RuleFor(p => p.ProposedUserId).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValidGuid).WithMessage("ERR_MSG_INVALID_PROPOSED_USERID").When(p => !string.IsNullOrEmpty(p.ProposedUserId));
            RuleFor(p => p.MarketName).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE").Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY").When(p => !string.IsNullOrEmpty(p.MarketName));
            RuleFor(p => p.PersonId).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValidGuid).WithMessage("ERR_MSG_INVALID_ID").When(p => !string.IsNullOrEmpty(p.PersonId));
        }
    }

}
