/*
 * Validates an SnProductWorkflowDocument. Rules built in the constructor are run by IsSatisfiedby
 * through FluentValidation's Validate, which returns all failures together. A signed-in user is
 * required, read from the SecurityContext given at construction. Title, ProductId, FileId,
 * WorkflowPathId and SnApplicationId must each pass ValidatorHelpers.IsValid.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SLSN;
using Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.Infrastructure.Repository.Contracts;
using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.OBTADEX
{
    public class IsASnProductWorkflowDocument : ITagSpecificValidator<SnProductWorkflowDocument>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger zalvalorLogger;
        private readonly SecurityContext siteToken;

        public IsASnProductWorkflowDocument(IValidationRepository validationRepository, ISimpleLogger zalvalorLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.zalvalorLogger = zalvalorLogger;
            this.siteToken = siteToken;

            // Only the exact type matches, so subclasses bypass all of the rules below.
            When(model => model.GetType() == typeof(SnProductWorkflowDocument), () =>
            {
                // The failure is reported under ItemId, but IsLoginUser ignores ItemId's value, so
                // the error appears whenever no user is signed in, whatever ItemId holds.
                RuleFor(model => model.ItemId).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user");
                RuleFor(p => p.Title).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED");
                RuleFor(p => p.ProductId).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED");
                RuleFor(p => p.FileId).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED");
                RuleFor(p => p.WorkflowPathId).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED");
                RuleFor(p => p.SnApplicationId).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED");

            });
        }
        /// <summary>
        /// Succeeds exactly when the SecurityContext has a non-null UserId; the entity and property
        /// value passed in by Must are not consulted.
        /// </summary>
        bool IsLoginUser(EntityBase arg1, string arg2)
        {
            if (siteToken.UserId == null) return false;
            else
                return true;
        }
        public override ValidationResult IsSatisfiedby(SnProductWorkflowDocument entity)
        {
            return this.Validate(entity);
        }
    }
}
