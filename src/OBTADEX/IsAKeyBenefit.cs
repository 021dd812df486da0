/*
 * Validates KeyBenefit entities with FluentValidation rules that are registered only when the
 * object's runtime type is exactly KeyBenefit. IsSatisfiedby runs those rules. The first rule
 * fails whenever the injected SecurityContext has no UserId, and the second chains required,
 * string and minimum-length checks on Name.
 */
namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.OBTADEX
{
    #region

    using Core.PrimaryEntities.SLSN;
    using FluentValidation;
    using FluentValidation.Results;
    using MigratedFromWorkflow;
    using Dalsalix.Zalvalor.Entity;
    using Dalsalix.Zalvalor.Infrastructure;
    using Dalsalix.Zalvalor.Infrastructure.Repository.Contracts;
    using Dalsalix.Zalvalor.TagValidator;

    #endregion

    internal class IsAKeyBenefit : ITagSpecificValidator<KeyBenefit>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public IsAKeyBenefit(
            IValidationRepository validationRepository,
            ISimpleLogger ecapLogger,
            SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            // The exact type comparison means a subclass of KeyBenefit gets none of these rules.
            When(model => model.GetType() == typeof(KeyBenefit), AddRules);
        }

        /// <summary>
        /// Both arguments are ignored, so the result depends only on whether the security context
        /// carries a user id.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.UserId != null;
        }

        public override ValidationResult IsSatisfiedby(KeyBenefit entity)
        {
            return Validate(entity);
        }

        private void AddRules()
        {
            // The login failure is reported under Name, separately from the Name checks that
            // follow.
            RuleFor(model => model.Name).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser)
            .WithMessage("You are not logged in user");

            // The trailing When covers only the length check, so a null or empty Name still meets
            // the required check.
            RuleFor(p => p.Name)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ValidatorHelpers.IsValid)
                .WithMessage("ERR_MSG_REQUIRED")
                .Must(ValidatorHelpers.IsString)
                .WithMessage("ERR_MSG_STRING")
                .Must(ValidatorHelpers.IsLengthMinOne)
                .WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                .When(p => !string.IsNullOrEmpty(p.Name), ApplyConditionTo.CurrentValidator);
        }
    }
}
