/*
 * Checks a Material before it is accepted. The constructor registers rules for a logged-in user
 * and a non-empty name and unit. It also adds a 50-character cap on the name and a 256-character
 * cap applied through IsValidMaterialDescription. IsSatisfiedby runs every rule with Validate and
 * returns the combined result.
 */
namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.SmartCity.CLM
{
    using DataDefination.Core.PrimaryEntities.SmartCity;
    using FluentValidation;
    using FluentValidation.Internal;
    using FluentValidation.Results;
    using FluentValidation.Validators;
    using Dalsalix.Zalvalor.Entity;
    using Dalsalix.Zalvalor.Infrastructure;
    using Dalsalix.Zalvalor.TagValidator;

    public class IsValidMaterial : ITagSpecificValidator<Material>
    {
        private readonly IValidationRepository _validationRepository;
        private readonly ISimpleLogger _zalvalorLogger;
        private readonly SecurityContext _siteToken;

        public IsValidMaterial(
            IValidationRepository validationRepository,
            ISimpleLogger zalvalorLogger,
            SecurityContext siteToken)
        {
            this._validationRepository = validationRepository;
            this._zalvalorLogger = zalvalorLogger;
            this._siteToken = siteToken;
            this.RuleFor(model => model.MaterialName).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(this.IsLoginUser)
                .WithMessage("You are not LoggedIn user (IsValidMaterial)");
            this.RuleFor(model => model.MaterialName).Cascade(CascadeMode.StopOnFirstFailure)
                .NotNull()
                .NotEmpty()
                .WithMessage("MaterialName require (IsValidMaterial)");
            this.RuleFor(model => model.MaterialUnit).Cascade(CascadeMode.StopOnFirstFailure)
                .NotNull()
                .NotEmpty()
                .WithMessage("MaterialUnit require (IsValidMaterial)");
            this.RuleFor(model => model.MaterialName)
                .Must(name => name == null || name.Length <= 50)
                .WithMessage("Material name length should not be greater than 50");
            this.RuleFor(model => model.MaterialName).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(this.IsValidMaterialDescription)
                .WithMessage("Material description lenght should not be more than 256");
        }
        /// <summary>
        /// Ignores both arguments and passes whenever the security context carries a UserId.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return this._siteToken.UserId != null;
        }

        public override ValidationResult IsSatisfiedby(Material entity)
        {
            return this.Validate(entity);
        }

        /// <summary>
        /// Returns false only for a non-empty string longer than 256 characters. A 257-character
        /// string fails, while null, empty or a 256-character string passes.
        /// </summary>
        private bool IsValidMaterialDescription(EntityBase entity, string materialDescription)
        {
            if (!string.IsNullOrEmpty(materialDescription))
                if (materialDescription.Length > 256)
                    return false;
            return true;
        }
    }
}
