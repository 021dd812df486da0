/*
 * Validates a ProjectManager by requiring a signed-in user and a non-empty ManagerName.
 * IsSatisfiedby runs both rules through the inherited Validate and returns the failures.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SmartCity;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.SmartCity.CLM
{
    public class IsValidProjectManager : ITagSpecificValidator<ProjectManager>
    {
        private readonly IValidationRepository _validationRepository;
        private readonly ISimpleLogger _ecapLogger;
        private readonly SecurityContext _siteToken;

        public IsValidProjectManager(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            _validationRepository = validationRepository;
            _ecapLogger = ecapLogger;
            _siteToken = siteToken;

            // The rule is attached to ManagerName only so that it runs once. The property value is
            // ignored.
            RuleFor(model => model.ManagerName).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user (IsValidProjectManager)");

            // With StopOnFirstFailure, a null name stops at NotNull, so NotEmpty is not evaluated
            // for it.
            RuleFor(model => model.ManagerName).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty().WithMessage("ManagerName require (IsValidProjectManager)");
        }

        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            // Passes whenever the security context holds any non-null user id.
            return _siteToken.UserId != null;
        }

        public override ValidationResult IsSatisfiedby(ProjectManager entity)
        {
            return Validate(entity);
        }
    }
}
