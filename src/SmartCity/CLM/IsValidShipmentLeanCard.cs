/*
 * Checks a ShipmentLeanCard with FluentValidation rules that the constructor registers and
 * IsSatisfiedby runs together. One rule passes only when the injected security context holds a
 * user id. The rest require ActivityId, ProjectId, SiteId and ShipmentId to be present. Each
 * RuleFor is its own rule, so a missing user and a missing field both appear in one
 * ValidationResult.
 */
namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.SmartCity.CLM
{
    using Core.PrimaryEntities.SmartCity;
    using Entity;
    using FluentValidation;
    using FluentValidation.Results;
    using Infrastructure;
    using TagValidator;

    public class IsValidShipmentLeanCard : ITagSpecificValidator<ShipmentLeanCard>
    {
        private readonly IValidationRepository _validationRepository;
        private readonly ISimpleLogger _ecapLogger;
        private readonly SecurityContext _siteToken;

        public IsValidShipmentLeanCard(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            _validationRepository = validationRepository;
            _ecapLogger = ecapLogger;
            _siteToken = siteToken;

            //Put validation here
            RuleFor(model => model.ActivityId).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user (ShipmentLeanCard)");
            // StopOnFirstFailure acts only inside this chain: a null ActivityId fails NotNull and
            // skips NotEmpty, but the login rule is separate and still runs.
            RuleFor(model => model.ActivityId).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty().WithMessage("ActivityId require (ShipmentLeanCard)");
            RuleFor(model => model.ProjectId).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty().WithMessage("ProjectId require (ShipmentLeanCard)");
            RuleFor(model => model.SiteId).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty().WithMessage("SiteId require (ShipmentLeanCard)");
            RuleFor(model => model.ShipmentId).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty().WithMessage("ShipmentId require (ShipmentLeanCard)");
        }

        /// <summary>
        /// Ignores both arguments, so a complete card still fails when UserId is null.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return _siteToken.UserId != null;
        }

        public override ValidationResult IsSatisfiedby(ShipmentLeanCard entity)
        {
            return Validate(entity);
        }
    }
}
