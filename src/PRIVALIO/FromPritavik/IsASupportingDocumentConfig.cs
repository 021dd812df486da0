/*
 * Checks only that a user is logged in when the entity's runtime type is exactly
 * SupportingDocumentConfig. For any other type, subclasses included, no rule registered here
 * applies.
 */
using FluentValidation;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.Infrastructure.Repository.Contracts;
using Dalsalix.Zalvalor.TagValidator;



using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.DataDefination.Core.Workflow;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.StorageService;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PRIVALIO.FromPritavik
{
    public class IsASupportingDocumentConfig : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;
        public IsASupportingDocumentConfig(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            When(model => model.GetType() == typeof(SupportingDocumentConfig), () =>
            {
                // DocumentTypeName is only the rule's target. IsLoginUser never reads it, so an
                // empty or null name does not change the outcome.
                RuleFor(model => ((SupportingDocumentConfig)model).DocumentTypeName).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user");
            });
        }
        /// <summary>
        /// Fails only when the UserId of the SecurityContext captured at construction is null.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            if (siteToken.UserId == null)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Runs the single guarded rule through Validate and returns that result.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
