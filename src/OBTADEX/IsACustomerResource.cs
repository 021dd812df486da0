/*
 * Validates a CustomerResource with FluentValidation rules. The constructor registers every rule
 * once, under the condition that the validated object's runtime type is exactly CustomerResource.
 * IsSatisfiedby runs those rules through Validate and returns the collected result. Name, Type and
 * PersonId are checked on every run, while the other text fields are checked only when they are
 * non-empty. A separate rule on Name fails when the security context carries no user id.
 */
namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.OBTADEX
{
    using System;
    using System.Linq.Expressions;
    using FluentValidation;
    using FluentValidation.Results;
    using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SLSN;
    using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.OBTADEX;
    using Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow;
    using Dalsalix.Zalvalor.Infrastructure;
    using Dalsalix.Zalvalor.TagValidator;

    public class IsACustomerResource : ITagSpecificValidator<CustomerResource>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        /// <summary>
        /// Read by IsLoginUser only when validation runs, so the login check uses the UserId the
        /// context holds at that moment.
        /// </summary>
        private readonly SecurityContext siteToken;

        public IsACustomerResource(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            // The When action runs at once and registers all of pp's rules under this exact-type
            // test, so an instance of a subclass of CustomerResource runs no rules and comes back
            // with no errors. The fields are assigned after this call, which works because the
            // rule delegates read them only when Validate is called.
            this.When(model => model.GetType() == typeof(CustomerResource), () => this.pp());

            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;
        }

        /// <summary>
        /// Ignores both the entity and the Name value and passes whenever UserId is non-null, so an
        /// empty-string id still counts as logged in.
        /// </summary>
        private bool IsLoginUser(Entity.EntityBase arg1, string arg2)
        {
            return this.siteToken.UserId != null;
        }

        public override ValidationResult IsSatisfiedby(CustomerResource entity)
        {
            return this.Validate(entity);
        }

        private void pp()
        {
            // This chain is separate from the next Name chain, so StopOnFirstFailure does not
            // reach across them: a logged-out caller with an empty Name gets both this message and
            // ERR_MSG_REQUIRED.
            this.RuleFor(model => model.Name).Cascade(CascadeMode.StopOnFirstFailure).Must(this.IsLoginUser)
                .WithMessage("You are not logged in user");

            // Each chain stops at its first failing check, so a field reports at most one message
            // from it; for example, a Name that fails IsValid reports only ERR_MSG_REQUIRED and
            // the length checks never run.
            this.RuleFor(p => p.Name)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");
            this.RuleFor(p => p.Type)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");
            // PersonId is required and must pass IsValidGuid, with no length limits, unlike Name
            // and Type.
            this.RuleFor(p => p.PersonId)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                .Must(ValidatorHelpers.IsValidGuid).WithMessage("ERR_MSG_GUID_STRING");
            // A null or empty Size skips the whole chain, so a missing value is accepted and only
            // a supplied value is checked.
            this.When(p => !string.IsNullOrEmpty(p.Size), () =>
                this.RuleFor(p => p.Size)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                    .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                    .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY"));
            // When present, Link must pass IsValidSiteUrl instead of the length checks.
            this.When(p => !string.IsNullOrEmpty(p.Link), () =>
                this.RuleFor(p => p.Link)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                    .Must(ValidatorHelpers.IsValidSiteUrl).WithMessage("ERR_MSG_SITE_URL"));
            // When present, FileId gets the same GUID check as PersonId.
            this.When(p => !string.IsNullOrEmpty(p.FileId), () =>
                this.RuleFor(p => p.FileId)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                    .Must(ValidatorHelpers.IsValidGuid).WithMessage("ERR_MSG_GUID_STRING"));
            this.When(p => !string.IsNullOrEmpty(p.Category), () =>
                this.RuleFor(p => p.Category)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                    .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                    .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY"));
            this.When(p => !string.IsNullOrEmpty(p.Source), () =>
                this.RuleFor(p => p.Source)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                    .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                    .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY"));
            // Like Category and Source, UniqueId is length-checked only when supplied.
            this.When(p => !string.IsNullOrEmpty(p.UniqueId), () =>
                this.RuleFor(p => p.UniqueId)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                    .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                    .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY"));
        }
    }
}
