/*
 * Checks a LeanCard before it is accepted. The constructor registers rules that require a
 * logged-in user, a non-empty ActivityId, ProjectId and SiteId, and no other stored card with the
 * same project, site and activity. IsSatisfiedby runs all of them through Validate and returns the
 * collected result. The duplicate rule queries the injected repository, so each validation may
 * read the data store.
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
    using Dalsalix.Zalvalor.Infrastructure.Repository.Contracts;
    using Dalsalix.Zalvalor.TagValidator;

    public class IsValidLeanCard : ITagSpecificValidator<LeanCard>
    {
        private readonly IValidationRepository _validationRepository;
        private readonly ISimpleLogger _zalvalorLogger;
        /// <summary>
        /// Request security context. A non-null UserId on it is the only login test these rules
        /// make.
        /// </summary>
        private readonly SecurityContext _siteToken;
        private readonly IRepository mongoRepository;

        public IsValidLeanCard(
            IValidationRepository validationRepository,
            ISimpleLogger zalvalorLogger,
            SecurityContext siteToken,
            IRepository mongoRepo)
        {
            this._validationRepository = validationRepository;
            this._zalvalorLogger = zalvalorLogger;
            this._siteToken = siteToken;
            this.mongoRepository = mongoRepo;
            // ActivityId only carries the login rule. IsLoginUser ignores its value and looks at
            // the security context instead.
            this.RuleFor(model => model.ActivityId).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(this.IsLoginUser)
                .WithMessage("You are not LoggedIn user (IsValidLeanCard)");
            this.RuleFor(model => model.ActivityId).Cascade(CascadeMode.StopOnFirstFailure)
                .NotNull()
                .NotEmpty()
                .WithMessage("ActivityId require (IsValidLeanCard)");
            this.RuleFor(model => model.ProjectId).Cascade(CascadeMode.StopOnFirstFailure)
                .NotNull()
                .NotEmpty()
                .WithMessage("ProjectId require (IsValidLeanCard)");
            this.RuleFor(model => model.SiteId).Cascade(CascadeMode.StopOnFirstFailure)
                .NotNull()
                .NotEmpty()
                .WithMessage("SiteId require (IsValidLeanCard)");
            this.RuleFor(model => (LeanCard)model)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(this.IsDuplicateLeanCard)
                .WithMessage("This leancard already exist");
        }
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return this._siteToken.UserId != null;
        }

        public override ValidationResult IsSatisfiedby(LeanCard entity)
        {
            return this.Validate(entity);
        }

        private bool IsDuplicateLeanCard(EntityBase entity)
        {
            var leanNew = entity as LeanCard;
            // Looks for a different card in the same project, site and activity. The ItemId
            // inequality leaves out the card itself, so saving an existing card again passes. When
            // nothing is found the method returns true and the rule passes.
            var leancard = this.mongoRepository.GetItem<LeanCard>(l =>
                  l.ProjectId == leanNew.ProjectId
                  && l.SiteId == leanNew.SiteId
                  && l.ActivityId == leanNew.ActivityId
                  && l.ItemId != leanNew.ItemId);
            if (leancard == null)
            {
                return true;
            }

            return false;
        }
    }
}
