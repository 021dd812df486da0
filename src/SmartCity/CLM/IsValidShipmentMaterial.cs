/*
 * Checks a ShipmentMaterial with two rules that the constructor registers and IsSatisfiedby runs.
 * One passes only when the injected security context holds a user id, and the other requires
 * MaterialName to be non-null and non-empty. Both are separate rules on MaterialName, so a request
 * with no user and an empty name yields two errors.
 */
namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.SmartCity.CLM
{
    using Core.PrimaryEntities.SmartCity;
    using Entity;
    using FluentValidation;
    using FluentValidation.Results;
    using Infrastructure;
    using TagValidator;
    public class IsValidShipmentMaterial : ITagSpecificValidator<ShipmentMaterial>
    {
        private readonly IValidationRepository _validationRepository;
        private readonly ISimpleLogger _ecapLogger;
        private readonly SecurityContext _siteToken;

        public IsValidShipmentMaterial(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            _validationRepository = validationRepository;
            _ecapLogger = ecapLogger;
            _siteToken = siteToken;

            //Put validation here
            RuleFor(model => model.MaterialName).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user (IsValidShipmentMaterial)");
            RuleFor(model => model.MaterialName).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty().WithMessage("MaterialName name require (IsValidShipmentMaterial)");
        }

        /// <summary>
        /// Must passes in the entity and MaterialName, but neither is read; only the context's
        /// UserId decides the outcome.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return _siteToken.UserId != null;
        }

        public override ValidationResult IsSatisfiedby(ShipmentMaterial entity)
        {
            return Validate(entity);
        }
    }
}
