/*
 * Validates a SNAdvisorPromotionStatus with FluentValidation rules declared in the constructor.
 * Status must pass the helper checks IsValid then IsString, and AdvisorPersonId and
 * SNAdvisorPromotionId must pass IsValid then IsValidGuid. IsSatisfiedby runs these rules and
 * returns the result.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SLSN;
using Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.OBTADEX
{
    public class IsASnAdvisorPromotionStatus : ITagSpecificValidator<SNAdvisorPromotionStatus>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public IsASnAdvisorPromotionStatus(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;
            // The rules apply only when the runtime type is exactly SNAdvisorPromotionStatus, so
            // an instance of a derived type matches none of them and validates with no errors.
            When(model => model.GetType() == typeof(SNAdvisorPromotionStatus), () =>
            {
                // StopOnFirstFailure ends a property's chain at its first failing check, so each
                // property reports at most one message. Rules on different properties still all
                // run.
                RuleFor(p => p.Status).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_REQUIRED");
                RuleFor(p => p.AdvisorPersonId).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsValidGuid).WithMessage("ERR_MSG_INVALID_ID");
                RuleFor(p => p.SNAdvisorPromotionId).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsValidGuid).WithMessage("ERR_MSG_INVALID_ID");
            });
        }

        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.UserId != null;
        }

        public override ValidationResult IsSatisfiedby(SNAdvisorPromotionStatus entity)
        {
            return Validate(entity);
        }
    }
}
