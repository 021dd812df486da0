/*
 * Validates an SnApplicationBasket with FluentValidation rules declared in the constructor. The
 * caller must be logged in, SnApplicationId and CategoryId must pass IsValidGuid, and Category and
 * SubCategory must pass IsValid. IsSatisfiedby runs the rules and returns every failure found.
 */
using System.Linq.Expressions;
using FluentValidation;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SLSN;
using Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;
using FluentValidation.Results;
using FluentValidation.Validators;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.OBTADEX
{
    public class IsASnApplicationBasket : ITagSpecificValidator<SnApplicationBasket>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public IsASnApplicationBasket(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;
            // Only an object whose runtime type is exactly SnApplicationBasket gets these rules.
            When(model => model.GetType() == typeof(SnApplicationBasket), () =>
            {
                // Two separate rules target SnApplicationId, so a missing login and a bad id each
                // add their own error. The cascade on one rule does not stop the other.
                RuleFor(model => model.SnApplicationId).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user");
                RuleFor(p => p.SnApplicationId).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValidGuid).WithMessage("ERR_MSG_REQUIRED");
                RuleFor(p => p.CategoryId).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValidGuid).WithMessage("ERR_MSG_REQUIRED");
                RuleFor(p => p.Category).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED");
                RuleFor(p => p.SubCategory).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED");
            });
        }

        /// <summary>
        /// Returns true whenever siteToken has a UserId, whatever entity or id is passed in.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.UserId != null;
        }

        public override ValidationResult IsSatisfiedby(SnApplicationBasket entity)
        {
            return Validate(entity);
        }
    }
}
