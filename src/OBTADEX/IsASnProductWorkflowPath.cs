/*
 * Validates an SnProductWorkflowPath. The constructor registers its rules, and IsSatisfiedby runs
 * them with FluentValidation's Validate and hands back the result. The rules need a signed-in user
 * from the SecurityContext. They also require ProductId, ProductName, Category, SubCategory,
 * WorkflowId and SnApplicationId to pass ValidatorHelpers.IsValid.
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
    public class IsASnProductWorkflowPath : ITagSpecificValidator<SnProductWorkflowPath>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger zalvalorLogger;
        private readonly SecurityContext siteToken;

        public IsASnProductWorkflowPath(IValidationRepository validationRepository, ISimpleLogger zalvalorLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.zalvalorLogger = zalvalorLogger;
            this.siteToken = siteToken;

            // A derived type fails this exact-type test, which leaves no rules to run and gives a
            // valid result.
            When(model => model.GetType() == typeof(SnProductWorkflowPath), () =>
            {
                // The login check and the required check on ProductId are separate rules, so
                // StopOnFirstFailure does not link them. A signed-out request with no ProductId
                // gets both messages, with the login message first, since rules run in the order
                // they were registered.
                RuleFor(model => model.ProductId).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user");
                RuleFor(p => p.ProductId).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED");
                RuleFor(p => p.ProductName).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED");
                RuleFor(p => p.Category).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED");
                RuleFor(p => p.SubCategory).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED");
                RuleFor(p => p.WorkflowId).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED");
                RuleFor(p => p.SnApplicationId).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED");

            });
        }
        /// <summary>
        /// Reads only siteToken.UserId, so the entity and the ProductId value that Must passes in
        /// make no difference: null fails and any other value passes.
        /// </summary>
        bool IsLoginUser(EntityBase arg1, string arg2)
        {
            if (siteToken.UserId == null) return false;
            else
                return true;
        }
        public override ValidationResult IsSatisfiedby(SnProductWorkflowPath entity)
        {
            return this.Validate(entity);
        }
    }
}
