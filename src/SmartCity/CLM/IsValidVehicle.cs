/*
 * Validates a Vehicle: one rule fails when the injected security context carries no user id, and
 * three rules require Name, Status and Key to be neither null nor empty. IsSatisfiedby runs all
 * the rules registered in the constructor through the base Validate and returns the combined
 * result.
 */
namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.SmartCity.CLM
{
    using FluentValidation;

    using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SmartCity;
    using Dalsalix.Zalvalor.Entity;
    using Dalsalix.Zalvalor.TagValidator;

    using Dalsalix.Zalvalor.Infrastructure;

    public class IsValidVehicle : ITagSpecificValidator<Vehicle>
    {
        private readonly IValidationRepository _validationRepository;
        private readonly ISimpleLogger _zalvalorLogger;
        private readonly SecurityContext _siteToken;

        public IsValidVehicle(IValidationRepository validationRepository, ISimpleLogger zalvalorLogger, SecurityContext siteToken)
        {
            _validationRepository = validationRepository;
            _zalvalorLogger = zalvalorLogger;
            _siteToken = siteToken;
            // Name hosts two separate rules, and the login check ignores the name, so a missing
            // name and a missing login can both be reported for one vehicle.
            RuleFor(model => model.Name).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user (IsValidVehicle)");
            RuleFor(model => model.Name).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty().WithMessage("Name require (IsValidVehicle)");
            RuleFor(model => model.Status).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty().WithMessage("Status require (IsValidVehicle)");
            RuleFor(model => model.Key).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty().WithMessage("Key require (IsValidVehicle)");
        }
        /// <summary>
        /// Both arguments are ignored, so the outcome depends only on the context's UserId.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return _siteToken.UserId != null;
        }
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(Vehicle entity)
        {
            return base.Validate(entity);
        }
    }

}
