/*
 * Checks a WorkflowDocument against FluentValidation rules that the constructor registers once,
 * and IsSatisfiedby runs them all through Validate and returns the collected result. Required text
 * fields must pass IsValid and then IsLengthMinOne. Optional text fields, the URL, the storage id,
 * the flags and the expiration date are checked only when they hold a value. Each rule stops at
 * its first failing check, so a field reports at most one message key. The injected security
 * context is read only by IsLoginUser.
 */
using FluentValidation;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.OBTADEX;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SLSN;
using Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.TagValidator;


namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.OBTADEX
{
    /// <summary>
    /// RuleFor, When and Validate used below are inherited through ITagSpecificValidator, so the
    /// rule set lives on each instance of this class.
    /// </summary>
    public class IsAWorkflowDocument : ITagSpecificValidator<WorkflowDocument>
    {
        private readonly IValidationRepository validationRepository;
        private readonly Dalsalix.Zalvalor.Infrastructure.ISimpleLogger ecapLogger;
        /// <summary>
        /// Read only by IsLoginUser, where a non-null UserId counts as a signed-in user.
        /// </summary>
        private readonly Dalsalix.Zalvalor.Infrastructure.SecurityContext siteToken;
        /// <summary>
        /// The dependencies are stored before the rules are registered, and each new instance
        /// builds its own full copy of the rule set.
        /// </summary>
        public IsAWorkflowDocument(IValidationRepository validationRepository, Dalsalix.Zalvalor.Infrastructure.ISimpleLogger ecapLogger, Dalsalix.Zalvalor.Infrastructure.SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            // Every rule below is registered inside this condition, so none of them runs unless
            // the runtime type of the model is exactly WorkflowDocument.
            When(model => model.GetType() == typeof(WorkflowDocument), () =>
            {
                // Because of StopOnFirstFailure, a null DocumentName fails IsValid with
                // ERR_MSG_REQUIRED and IsLengthMinOne is never run, so only that one key is
                // reported.
                RuleFor(p => p.DocumentName).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                    .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE");

                RuleFor(p => p.DocumentSource).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                    .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE");

                // Because of ApplyConditionTo.AllValidators, null or "" skips the whole rule, so
                // DocumentType is optional and only a non-empty value reaches IsLengthMinOne.
                RuleFor(p => p.DocumentType).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                    .When(p => !string.IsNullOrEmpty(p.DocumentType), ApplyConditionTo.AllValidators);

                // MarketName, FormType, Category and SubCategory follow the same required two-step
                // pattern as DocumentName and DocumentSource.
                RuleFor(p => p.MarketName).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                    .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE");

                RuleFor(p => p.FormType).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                    .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE");

                RuleFor(p => p.Category).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                    .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE");

                RuleFor(p => p.SubCategory).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                    .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE");

                // A non-empty URL must pass the length check before IsValidSiteUrl runs, so
                // ERR_MSG_SITE_URL appears only for values that are long enough.
                RuleFor(p => p.DocumentUrl).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                    .Must(ValidatorHelpers.IsValidSiteUrl).WithMessage("ERR_MSG_SITE_URL")
                    .When(p => !string.IsNullOrEmpty(p.DocumentUrl), ApplyConditionTo.AllValidators);

                // When StorageFileId is empty the rule is skipped, and otherwise its text must
                // pass IsValidGuid, which reports ERR_MSG_GUID_STRING on failure.
                RuleFor(p => p.StorageFileId).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                    .Must(ValidatorHelpers.IsValidGuid).WithMessage("ERR_MSG_GUID_STRING")
                    .When(p => !string.IsNullOrEmpty(p.StorageFileId), ApplyConditionTo.AllValidators);

                // DocumentId, ProcessingId and Type are optional in the same way as DocumentType.
                RuleFor(p => p.DocumentId).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                    .When(p => !string.IsNullOrEmpty(p.DocumentId), ApplyConditionTo.AllValidators);

                RuleFor(p => p.ProcessingId).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                    .When(p => !string.IsNullOrEmpty(p.ProcessingId), ApplyConditionTo.AllValidators);

                RuleFor(p => p.Type).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                    .When(p => !string.IsNullOrEmpty(p.Type), ApplyConditionTo.AllValidators);

                // The condition is the flag itself, so the check runs only when the flag is true,
                // and a false value never produces ERR_MSG_BOOLEAN; the next three flags behave
                // the same way.
                RuleFor(p => p.IsSignatureRequirement).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsValidBoolean).WithMessage("ERR_MSG_BOOLEAN")
                    .When(p => p.IsSignatureRequirement, ApplyConditionTo.AllValidators);

                RuleFor(p => p.IsApprovalRequirement).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsValidBoolean).WithMessage("ERR_MSG_BOOLEAN")
                    .When(p => p.IsApprovalRequirement, ApplyConditionTo.AllValidators);

                RuleFor(p => p.IsPrimaryPolicyholder).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsValidBoolean).WithMessage("ERR_MSG_BOOLEAN")
                    .When(p => p.IsPrimaryPolicyholder, ApplyConditionTo.AllValidators);

                RuleFor(p => p.IsSecondPolicyholder).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsValidBoolean).WithMessage("ERR_MSG_BOOLEAN")
                    .When(p => p.IsSecondPolicyholder, ApplyConditionTo.AllValidators);

                // The date is nullable, so null skips the rule and only a set value is passed to
                // IsValidDateTime.
                RuleFor(p => p.DocumentExpirationDateTime).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsValidDateTime).WithMessage("ERR_MSG_VALID_DATE")
                    .When(p => p.DocumentExpirationDateTime.HasValue, ApplyConditionTo.AllValidators);
            });
        }

        /// <summary>
        /// Both arguments are ignored, and the result depends only on the security context; for
        /// example, a null UserId gives false.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.UserId != null;
        }

        /// <summary>
        /// For a subclass of WorkflowDocument, the type check in the constructor's condition fails,
        /// so no rule runs and the result holds no errors.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(WorkflowDocument entity)
        {
            return Validate(entity);
        }
    }
}
