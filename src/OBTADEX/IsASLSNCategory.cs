/*
 * Validates a Category with FluentValidation rules that apply only when the runtime type is
 * exactly Category. The constructor stores its dependencies and registers BuildRules under that
 * type condition, and IsSatisfiedby runs Validate over the registered rules. Parent additionally
 * requires the SecurityContext to carry a user id.
 */
namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.OBTADEX
{
    using Core.PrimaryEntities.SLSN;
    using Dalsalix.Zalvalor.Entity;
    using Dalsalix.Zalvalor.Infrastructure;
    using FluentValidation;
    using FluentValidation.Results;
    using FluentValidatorOverride;
    using Dalsalix.Zalvalor.TagValidator;
    using static MigratedFromWorkflow.ValidatorHelpers;

    internal class IsASLSNCategory : ITagSpecificValidator<Category>
    {

        private readonly IValidationRepository validationRepository;

        private readonly ISimpleLogger ecapLogger;

        private readonly SecurityContext siteToken;

        public IsASLSNCategory(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;
            // When runs BuildRules right away, wrapping each rule it adds in the type check, so a
            // subclass of Category skips all of them; siteToken is assigned first because the
            // login rule reads it at validation time.
            this.When(model => model.GetType() == typeof(Category), this.BuildRules);
        }

        /// <summary>
        /// Ignores both arguments and passes only when the current user id is not null.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return this.siteToken.UserId != null;
        }


        /// <summary>
        /// Called when [operation].
        /// </summary>
        /// <param name="entity">The entity.</param>
        /// <returns>Validation status</returns>
        public override ValidationResult IsSatisfiedby(Category entity)
        {
            return this.Validate(entity);
        }

        /// <summary>
        /// Rules this instance.
        /// </summary>
        private void BuildRules()
        {
            this.RuleFor(p => p.Parent).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(this.IsLoginUser).WithMessage("You are not logged in user");
            this.RuleFor(p => p.Parent).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsValid).WithMessage("ERR_MSG_REQUIRED")
                .Must(IsString).WithMessage("ERR_MSG_STRING")
                .Must(IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE");
            this.RuleFor(p => p.Child).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsValid).WithMessage("ERR_MSG_REQUIRED")
                .Must(IsString).WithMessage("ERR_MSG_STRING")
                .Must(IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE");
            // The trailing When applies to the whole chain, so a null or empty DenormPath skips
            // both checks.
            this.RuleFor(p => p.DenormPath).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsString).WithMessage("ERR_MSG_STRING")
                .Must(IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                .When(p => !string.IsNullOrEmpty(p.DenormPath));
        }
    }
}
