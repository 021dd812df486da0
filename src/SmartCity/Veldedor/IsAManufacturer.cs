/*
 * Validates a ClientPlace as a manufacturer. The caller must be logged in, and PlaceName,
 * ClientName, PlaceTypeKey, PlaceTypeValue and Address must all be present. IsAClient checks the
 * same entity type but requires only ClientName and Address. IsSatisfiedby runs every rule built
 * in the constructor.
 */
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SmartCity;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.Infrastructure.Repository.Contracts;
using Dalsalix.Zalvalor.TagValidator;
using FluentValidation;
using FluentValidation.Results;
using IValidator = Dalsalix.Zalvalor.TagValidator.ITagSpecificValidator<Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SmartCity.ClientPlace>;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.SmartCity.Veldedor
{
	public class IsAManufacturer : IValidator
	{
        private readonly IValidationRepository _validationRepository;
        private readonly ISimpleLogger _ecapLogger;
        private readonly SecurityContext _siteToken;

        public IsAManufacturer(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            _validationRepository = validationRepository;
            _ecapLogger = ecapLogger;
            _siteToken = siteToken;
            // Passes whenever the security context has a UserId; ItemId only names the property
            // reported on failure.
            RuleFor(model => model.ItemId)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsLoginUser)
                .WithMessage("You are not LoggedIn user (IsAManufacturer)");
            // For a null value, StopOnFirstFailure ends at NotNull with its default message.
            // WithMessage covers only NotEmpty, so "" or "  " yields the manufacturer-specific
            // text.
            RuleFor(model => model.PlaceName)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .NotNull()
                .NotEmpty()
                .WithMessage("Manufacturer place name require (IsAManufacturer)");
            RuleFor(model => model.ClientName)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .NotNull()
                .NotEmpty()
                .WithMessage("Manufacturer client name require (IsAManufacturer)");
            // Both halves of the place type are required separately, so a key without a value
            // still fails the next rule.
            RuleFor(model => model.PlaceTypeKey)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .NotNull()
                .NotEmpty()
                .WithMessage("Manufacturer place type require (IsAManufacturer)");
            RuleFor(model => model.PlaceTypeValue)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .NotNull()
                .NotEmpty()
                .WithMessage("Manufacturer place value value require (IsAManufacturer)");
            RuleFor(model => model.Address)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .NotNull()
                .NotEmpty()
                .WithMessage("Manufacturer Address require (IsAManufacturer)");
        }
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return _siteToken.UserId != null;
        }
        /// <summary>
        /// Returns the combined result of the login rule and all five presence rules.
        /// </summary>
        public override ValidationResult IsSatisfiedby(ClientPlace entity)
        {
            return Validate(entity);
        }
    }
}
