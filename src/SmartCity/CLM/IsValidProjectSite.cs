/*
 * Checks a ProjectSite before use: the constructor registers FluentValidation rules for a
 * signed-in user, required site and address fields and two length limits, and IsSatisfiedby runs
 * them all through Validate. Every failing rule is collected into one ValidationResult. Each
 * RuleFor is its own chain, so a failure in one does not stop the others.
 */
using System.Linq;
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SmartCity;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.TagValidator;
using System.Linq.Expressions;
using Dalsalix.Zalvalor.Infrastructure;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.SmartCity.CLM
{
    public class IsValidProjectSite : ITagSpecificValidator<ProjectSite>
    {
        private readonly IValidationRepository _validationRepository;
        private readonly ISimpleLogger _ecapLogger;
                        private readonly SecurityContext _siteToken;

        public IsValidProjectSite(IValidationRepository validationRepository, 
            ISimpleLogger ecapLogger,
             SecurityContext siteToken)
        {
            _validationRepository = validationRepository;
            _ecapLogger = ecapLogger;
                        _siteToken = siteToken;

            // The login rule ignores the entity and the name and passes only when the injected
            // security context holds a user id.
            RuleFor(model => model.SiteName)
                .Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser)
                .WithMessage("You are not LoggedIn user (IsValidProjectSite)");
            // With StopOnFirstFailure, a null name fails NotNull and NotEmpty is not evaluated for
            // it.
            RuleFor(model => model.SiteName)
                .Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty()
                .WithMessage("Site name require (IsValidProjectSite)");
            // Null passes here, so a missing name is reported only by the required rule; a
            // 51-character name fails and a 50-character one passes.
            RuleFor(model => model.SiteName).Must(siteName => siteName == null || siteName.Length <= 50).WithMessage("Site name length should not be greater than 50");
            RuleFor(model => model.StreetName)
                .Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty()
                .WithMessage("StreetName require (IsValidProjectSite)");
            RuleFor(model => model.City)
               .Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty()
               .WithMessage("City require (IsValidProjectSite)");
            RuleFor(model => model.Zip)
               .Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty()
               .WithMessage("Zip require (IsValidProjectSite)");
            RuleFor(model => model.SiteAddress)
               .Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty()
               .WithMessage("site address require (IsValidProjectSite)");

            // Same pattern as the name limit, with 256 characters as the bound.
            RuleFor(model => model.SiteAddress).Must(address => address == null || address.Length <= 256).WithMessage("Address length should not be greater than 256");
        }

        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return _siteToken.UserId != null;
        }
        /// <summary>
        /// Returns the combined result of every rule registered in the constructor.
        /// </summary>
        public override ValidationResult IsSatisfiedby(ProjectSite entity)
        {
            return Validate(entity);
        }
    }
}
