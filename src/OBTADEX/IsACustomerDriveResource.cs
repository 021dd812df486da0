/*
 * Validates a CustomerResource by registering field rules in the constructor and running them
 * through the inherited Validate when IsSatisfiedby is called. All rules sit inside one condition
 * that matches only when the runtime type is exactly CustomerResource. One rule fails Name when
 * the injected SecurityContext has no UserId. The other rules treat Name and PersonId as required,
 * and check Type, Size, FileId, Category, Source and UniqueId only when they are non-empty. Each
 * chain stops at its first failing check, so every rule adds at most one message.
 */
using FluentValidation;

using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.OBTADEX;
using Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.OBTADEX
{
    public class IsACustomerDriveResource : ITagSpecificValidator<CustomerResource>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        /// <summary>
        /// IsLoginUser reads this field during every Validate call rather than when the rules are
        /// registered.
        /// </summary>
        private readonly SecurityContext siteToken;

        public IsACustomerDriveResource(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            // The type comparison is exact, so an instance of a class derived from
            // CustomerResource matches no rule and passes with no errors.
            When(model => model.GetType() == typeof(CustomerResource), () =>
            {

                // This is kept as its own rule so that a failed login check does not stop the
                // format checks on Name below, and both messages can be reported together.
                RuleFor(model => model.Name)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsLoginUser)
                .WithMessage("You are not logged in user");

                // Name is required: a value that fails IsValid reports ERR_MSG_REQUIRED, and
                // because of the cascade mode no later check in this chain runs.
                RuleFor(p => p.Name)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ValidatorHelpers.IsValid)
                .WithMessage("ERR_MSG_REQUIRED")
                .Must(ValidatorHelpers.IsString)
                .WithMessage("ERR_MSG_INVALID_STRING")
                .Must(ValidatorHelpers.IsLengthMinOne)
                .WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                .Must(ValidatorHelpers.IsLengthMaxFifty)
                .WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");

                // The trailing When covers every check in this chain, so a null or empty Type is
                // accepted as absent. The same pattern makes Size, FileId, Category, Source and
                // UniqueId optional.
                RuleFor(p => p.Type)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ValidatorHelpers.IsString)
                .WithMessage("ERR_MSG_INVALID_STRING")
                .Must(ValidatorHelpers.IsLengthMinOne)
                .WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                .Must(ValidatorHelpers.IsLengthMaxFifty)
                .WithMessage("ERR_MSG_MAX_LENGTH_FIFTY")
                .When(p => !string.IsNullOrEmpty(p.Type));

                // There is no When here, so PersonId is checked even when empty. A value that
                // passes IsString but fails IsValidGuid reports ERR_MSG_INVALID_ID.
                RuleFor(p => p.PersonId)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ValidatorHelpers.IsValid)
                .WithMessage("ERR_MSG_REQUIRED")
                .Must(ValidatorHelpers.IsString)
                .WithMessage("ERR_MSG_INVALID_STRING")
                .Must(ValidatorHelpers.IsValidGuid)
                .WithMessage("ERR_MSG_INVALID_ID");

                RuleFor(p => p.Size)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ValidatorHelpers.IsString)
                .WithMessage("ERR_MSG_INVALID_STRING")
                .Must(ValidatorHelpers.IsLengthMinOne)
                .WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                .Must(ValidatorHelpers.IsLengthMaxFifty)
                .WithMessage("ERR_MSG_MAX_LENGTH_FIFTY")
                .When(p => !string.IsNullOrEmpty(p.Size));

                // Unlike the other optional fields, FileId has no length checks; a non-empty value
                // only has to pass IsString and IsValidGuid.
                RuleFor(p => p.FileId)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsString)
                    .WithMessage("ERR_MSG_INVALID_STRING")
                    .Must(ValidatorHelpers.IsValidGuid)
                    .WithMessage("ERR_MSG_INVALID_ID")
                    .When(p => !string.IsNullOrEmpty(p.FileId));

                RuleFor(p => p.Category)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsString)
                    .WithMessage("ERR_MSG_INVALID_STRING")
                    .Must(ValidatorHelpers.IsLengthMinOne)
                    .WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                    .Must(ValidatorHelpers.IsLengthMaxFifty)
                    .WithMessage("ERR_MSG_MAX_LENGTH_FIFTY")
                    .When(p => !string.IsNullOrEmpty(p.Category));

                RuleFor(p => p.Source)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsString)
                    .WithMessage("ERR_MSG_INVALID_STRING")
                    .Must(ValidatorHelpers.IsLengthMinOne)
                    .WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                    .Must(ValidatorHelpers.IsLengthMaxFifty)
                    .WithMessage("ERR_MSG_MAX_LENGTH_FIFTY")
                    .When(p => !string.IsNullOrEmpty(p.Source));

                RuleFor(p => p.UniqueId)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsString)
                    .WithMessage("ERR_MSG_INVALID_STRING")
                    .Must(ValidatorHelpers.IsLengthMinOne)
                    .WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                    .Must(ValidatorHelpers.IsLengthMaxFifty)
                    .WithMessage("ERR_MSG_MAX_LENGTH_FIFTY")
                    .When(p => !string.IsNullOrEmpty(p.UniqueId));

            });
        }

        /// <summary>
        /// Runs every registered rule against the entity and returns all failures in the result
        /// instead of throwing.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(CustomerResource entity)
        {
            return Validate(entity);
        }

        /// <summary>
        /// Matches the Must overload that passes the root model and the property value. Both
        /// arguments are ignored: only a null UserId in the SecurityContext fails Name with the
        /// login message.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.UserId != null;
        }

    }
}
