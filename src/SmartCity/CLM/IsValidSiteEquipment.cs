/*
 * Checks a SiteEquipment with rules that the constructor registers and IsSatisfiedby runs. A login
 * rule passes only when the injected security context has a user id, and SiteId and SiteName are
 * required. The login rule is attached to NameDe but does not read it, so NameDe itself has no
 * requirement here. An entity with SiteId and SiteName set still fails when UserId is null.
 */
namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.SmartCity.CLM
{
    using Core.PrimaryEntities.SmartCity;
    using Entity;
    using FluentValidation;
    using FluentValidation.Results;
    using Infrastructure;
    using TagValidator;
    public class IsValidSiteEquipment : ITagSpecificValidator<SiteEquipment>
    {
        private readonly IValidationRepository _validationRepository;
        private readonly ISimpleLogger _ecapLogger;
        private readonly SecurityContext _siteToken;

        public IsValidSiteEquipment(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            _validationRepository = validationRepository;
            _ecapLogger = ecapLogger;
            _siteToken = siteToken;

            //Put validation here
            RuleFor(model => model.NameDe).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user (IsValidSiteEquipment)");
            RuleFor(model => model.SiteId).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty().WithMessage("SiteId required (IsValidSiteEquipment)");
            RuleFor(model => model.SiteName).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty().WithMessage("SiteName required (IsValidSiteEquipment)");
        }

        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return _siteToken.UserId != null;
        }

        public override ValidationResult IsSatisfiedby(SiteEquipment entity)
        {
            // Returns every failure collected from the rules; an empty Errors list means the
            // entity passed.
            return Validate(entity);
        }
    }
}
