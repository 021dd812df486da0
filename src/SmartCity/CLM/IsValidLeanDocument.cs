/*
 * Checks a LeanDocument before it is accepted. The constructor registers rules that require a
 * logged-in user and a non-empty FileName, ProjectName and SiteName. IsSatisfiedby runs them with
 * Validate and returns the failures together in one ValidationResult.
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

    public class IsValidLeanDocument : ITagSpecificValidator<LeanDocument>
    {
        private readonly IValidationRepository _validationRepository;
        private readonly ISimpleLogger _zalvalorLogger;
        private readonly SecurityContext _siteToken;

        public IsValidLeanDocument(
            IValidationRepository validationRepository,
            ISimpleLogger zalvalorLogger,
            SecurityContext siteToken)
        {
            this._validationRepository = validationRepository;
            this._zalvalorLogger = zalvalorLogger;
            this._siteToken = siteToken;
            // FileId only anchors the login rule and its own value is never checked. A null FileId
            // still passes as long as the security context has a UserId.
            this.RuleFor(model => model.FileId).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(this.IsLoginUser)
                .WithMessage("You are not LoggedIn user (IsValidLeanDocument)");
            this.RuleFor(model => model.FileName).Cascade(CascadeMode.StopOnFirstFailure)
                .NotNull()
                .NotEmpty()
                .WithMessage("FileName require (IsValidLeanDocument)");
            this.RuleFor(model => model.ProjectName).Cascade(CascadeMode.StopOnFirstFailure)
                .NotNull()
                .NotEmpty()
                .WithMessage("ProjectName require (IsValidLeanDocument)");
            this.RuleFor(model => model.SiteName).Cascade(CascadeMode.StopOnFirstFailure)
                .NotNull()
                .NotEmpty()
                .WithMessage("SiteName require (IsValidLeanDocument)");
        }
        /// <summary>
        /// Both arguments are ignored. A null UserId in the security context fails the rule
        /// whatever the document holds.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return this._siteToken.UserId != null;
        }

        public override ValidationResult IsSatisfiedby(LeanDocument entity)
        {
            return this.Validate(entity);
        }
    }
}
