/*
 * Checks a SiteManager with two rules that the constructor registers and IsSatisfiedby runs. The
 * injected security context must hold a user id, and ManagerName must be non-null and non-empty.
 * The rules are independent, so both messages can come back together.
 */
namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.SmartCity.CLM
{
    using Core.PrimaryEntities.SmartCity;
    using Entity;
    using FluentValidation;
    using FluentValidation.Results;
    using Infrastructure;
    using TagValidator;
    public class IsValidSiteManager : ITagSpecificValidator<SiteManager>
    {
        private readonly IValidationRepository _validationRepository;
        private readonly ISimpleLogger _ecapLogger;
        private readonly SecurityContext _siteToken;

        public IsValidSiteManager(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            _validationRepository = validationRepository;
            _ecapLogger = ecapLogger;
            _siteToken = siteToken;

            //Put validation here
            RuleFor(model => model.ManagerName).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user (IsValidSiteManager)");
            RuleFor(model => model.ManagerName).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty().WithMessage("SiteManager name require (IsValidSiteManager)");
        }

        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            // Ignores the entity and ManagerName passed by Must, so a manager with a valid name
            // still fails this rule whenever UserId is null.
            return _siteToken.UserId != null;
        }

        public override ValidationResult IsSatisfiedby(SiteManager entity)
        {
            return Validate(entity);
        }
    }
}
