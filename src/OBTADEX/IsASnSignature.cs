/*
 * Validates SnSignature entities with FluentValidation, registering its rules inside a condition
 * that applies only when the runtime type is exactly SnSignature. IsSatisfiedby runs them through
 * Validate and returns the collected result. The login rule reads the injected security context
 * each time validation runs.
 */
using FluentValidation;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SLSN;
using Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;
namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.OBTADEX
{
    using Dalsalix.Zalvalor.Entity;

    public class IsASnSignature : ITagSpecificValidator<SnSignature>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public IsASnSignature(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            // The exact type comparison means an instance of a class derived from SnSignature
            // skips every rule and validates as successful.
            When(model => model.GetType() == typeof(SnSignature), DefineRules);
        }

        /// <summary>
        /// Both arguments are ignored, so the rule passes whenever the context holds a non-null
        /// UserId, whatever ItemId contains.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return (siteToken.UserId != null);
        }

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(SnSignature entity)
        {
            return Validate(entity);
        }

        private void DefineRules()
        {
            // ItemId serves only as the property the login failure is reported under.
            RuleFor(model => model.ItemId)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsLoginUser)
                .WithMessage("You are not logged in user");

            // StopOnFirstFailure means a missing value reports only ERR_MSG_REQUIRED, never
            // ERR_MSG_STRING as well.
            RuleFor(p => p.SnAppBasketId).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsString)
            .WithMessage("ERR_MSG_STRING");

            RuleFor(p => p.SnApplicationId).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING");

            // FileId's first check is IsValidGuid rather than IsValid, and its failure is reported
            // as ERR_MSG_REQUIRED.
            RuleFor(p => p.FileId).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValidGuid).WithMessage("ERR_MSG_REQUIRED")
               .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING");

            RuleFor(p => p.Status).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsString)
            .WithMessage("ERR_MSG_STRING");
        }
    }
}
