/*
 * Checks a LeanDocument before use. The constructor registers four rules: a login check against
 * the security context, and required-value checks on FileName, ProjectName and SiteName. Validate
 * runs all of them, and IsSatisfiedby returns its result.
 */
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure.Repository.Contracts;
using Dalsalix.Zalvalor.Infrastructure;
using Newtonsoft.Json;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SmartCity;
using Dalsalix.Zalvalor.TagValidator;
using Dalsalix.Zalvalor.DataDefination.TagValidators;
using FluentValidation;
using FluentValidation.Results;
 
namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.SmartCity.CLM
{
    public class IsValidBimDocument : ITagSpecificValidator<LeanDocument>
    {
        private readonly ISimpleLogger _ecapLogger;
        private readonly IValidationRepository _validationRepository;
        private readonly SecurityContext _siteToken;
 
        public IsValidBimDocument(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            _validationRepository = validationRepository;
            _ecapLogger = ecapLogger;
            _siteToken = siteToken;
            // FileId only anchors the login check; its own value is never examined.
            RuleFor(model => model.FileId).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user (IsValidBimDocument)");
            // WithMessage applies only to NotEmpty, the last validator in the chain. With
            // StopOnFirstFailure, a null FileName stops at NotNull and gets FluentValidation's
            // default message. An empty or whitespace-only FileName passes NotNull, then fails
            // NotEmpty and gets the custom message.
            RuleFor(model => model.FileName).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty().WithMessage("FileName require (IsValidBimDocument)");
            RuleFor(model => model.ProjectName).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty().WithMessage("ProjectName require (IsValidBimDocument)");
            RuleFor(model => model.SiteName).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty().WithMessage("SiteName require (IsValidBimDocument)");
        }
        /// <summary>
        /// Only a non-null UserId matters; both arguments are ignored.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return _siteToken.UserId != null;
        }
 
 
        /// <summary>
        /// Runs the four rules and returns every failure in one result.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(LeanDocument entity)
        {
            return this.Validate(entity);
        }
    }
}
