/*
 * Checks an Audit entity: the caller must be logged in, and the audit must have a name. The rules
 * sit inside a When block that compares the runtime type exactly. For any other entity, including
 * a type derived from Audit, no rule runs and Validate reports success.
 */
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SmartCity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;
using FluentValidation;
using FluentValidation.Results;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.SmartCity.AuditTools.Audit
{
    public class IsValidAudit: ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger zalvalorLogger;
        private readonly SecurityContext siteToken;

        public IsValidAudit(IValidationRepository validationRepository, ISimpleLogger zalvalorLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.zalvalorLogger = zalvalorLogger;
            this.siteToken = siteToken;
            When(
                model => model.GetType() == typeof(Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SmartCity.Audit),
                () =>
                {
                    // AuditName is selected only so that Must can hand IsLoginUser the model and
                    // the name; the name itself is not inspected.
                    RuleFor(model => ((DataDefination.Core.PrimaryEntities.SmartCity.Audit)model).AuditName)
                   .Cascade(CascadeMode.StopOnFirstFailure)
                   .Must(IsLoginUser)
                   .WithMessage("You are not LoggedIn user");

                    // With StopOnFirstFailure, a null name fails NotNull and never reaches
                    // NotEmpty, so only one failure is reported. An empty string passes NotNull
                    // and then fails NotEmpty.
                    RuleFor(model => ((DataDefination.Core.PrimaryEntities.SmartCity.Audit)model).AuditName)
                   .Cascade(CascadeMode.StopOnFirstFailure)
                   .NotNull()
                    .NotEmpty()
                   .WithMessage("Audit name require");
                });
        }
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
                return siteToken.UserId != null? true:false;
        }

        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
