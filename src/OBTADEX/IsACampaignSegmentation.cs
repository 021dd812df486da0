/*
 * Validates a CampaignSegmentation by declaring FluentValidation rules in the constructor and
 * running them when IsSatisfiedby is called. Four identifier fields, two names, two email
 * addresses and a phone number each get a chain of ValidatorHelpers checks, and each check is
 * paired with an error message key. Every chain uses StopOnFirstFailure, so a property reports at
 * most one error key per validation call. The rules hold state only in the validator instance, so
 * one instance can validate many entities.
 */
namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.OBTADEX
{
    using FluentValidation;
    using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SLSN;
    using Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow;
    using Dalsalix.Zalvalor.Entity;
    using Dalsalix.Zalvalor.Infrastructure;
    using Dalsalix.Zalvalor.TagValidator;

    public class IsACampaignSegmentation : ITagSpecificValidator<CampaignSegmentation>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        /// <summary>
        /// The dependencies are stored before the rules are declared, and the rules are registered
        /// once here; every later Validate call reuses this same rule set.
        /// </summary>
        public IsACampaignSegmentation(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            // The condition compares the exact runtime type, so an instance of a class derived
            // from CampaignSegmentation skips every rule below and comes back with no errors.
            When(model => model.GetType() == typeof(CampaignSegmentation), () =>
            {
                // IsValid is checked first; with StopOnFirstFailure a value that fails it yields
                // only ERR_MSG_REQUIRED, and IsValidGuid is never called for it, so one bad field
                // never yields both keys.
                RuleFor(p => p.AdvisorPersonId).Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(ValidatorHelpers.IsValid)
                        .WithMessage("ERR_MSG_REQUIRED")
                        .Must(ValidatorHelpers.IsValidGuid)
                        .WithMessage("ERR_MSG_INVALID_ID");

                RuleFor(p => p.AdvisorPromotionId).Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(ValidatorHelpers.IsValid)
                        .WithMessage("ERR_MSG_REQUIRED")
                        .Must(ValidatorHelpers.IsValidGuid)
                        .WithMessage("ERR_MSG_INVALID_ID");

                RuleFor(p => p.WorkflowInstanceId).Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(ValidatorHelpers.IsValid)
                        .WithMessage("ERR_MSG_REQUIRED")
                        .Must(ValidatorHelpers.IsValidGuid)
                        .WithMessage("ERR_MSG_INVALID_ID");

                RuleFor(p => p.CustomerPersonId).Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(ValidatorHelpers.IsValid)
                        .WithMessage("ERR_MSG_REQUIRED")
                        .Must(ValidatorHelpers.IsValidGuid)
                        .WithMessage("ERR_MSG_INVALID_ID");

                // The three checks run in the order required, minimum length, maximum length, and
                // each is reached only if the one before it passed.
                RuleFor(p => p.AdvisorName).Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(ValidatorHelpers.IsValid)
                        .WithMessage("ERR_MSG_REQUIRED")
                        .Must(ValidatorHelpers.IsLengthMinFour)
                        .WithMessage("ERR_MSG_MIN_LENGTH_FOUR")
                        .Must(ValidatorHelpers.IsLengthMaxFifty)
                        .WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");

                RuleFor(p => p.CustomerName).Cascade(CascadeMode.StopOnFirstFailure)
                     .Must(ValidatorHelpers.IsValid)
                     .WithMessage("ERR_MSG_REQUIRED")
                     .Must(ValidatorHelpers.IsLengthMinFour)
                     .WithMessage("ERR_MSG_MIN_LENGTH_FOUR")
                     .Must(ValidatorHelpers.IsLengthMaxFifty)
                     .WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");

                // The email format check runs only after IsValid passes, so a value that fails
                // IsValid reports ERR_MSG_REQUIRED rather than ERR_MSG_EMAIL.
                RuleFor(p => p.AdvisorEmail).Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(ValidatorHelpers.IsValid)
                        .WithMessage("ERR_MSG_REQUIRED")
                        .Must(ValidatorHelpers.isValidEmail)
                        .WithMessage("ERR_MSG_EMAIL");

                RuleFor(p => p.CustomerEmail).Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(ValidatorHelpers.IsValid)
                        .WithMessage("ERR_MSG_REQUIRED")
                        .Must(ValidatorHelpers.isValidEmail)
                        .WithMessage("ERR_MSG_EMAIL");

                // The phone format check follows the same order, giving ERR_MSG_PHONE_NUM only for
                // a value that has already passed IsValid.
                RuleFor(p => p.CustomerPhoneNumber).Cascade(CascadeMode.StopOnFirstFailure)
                     .Must(ValidatorHelpers.IsValid)
                     .WithMessage("ERR_MSG_REQUIRED")
                     .Must(ValidatorHelpers.IsValidPhoneNumber)
                     .WithMessage("ERR_MSG_PHONE_NUM");
            });
        }
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.UserId != null;
        }

        /// <summary>
        /// Runs every rule registered in the constructor against entity and returns the collected
        /// failures, one error key at most for each property.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(CampaignSegmentation entity)
        {
            return this.Validate(entity);
        }
    }
}
