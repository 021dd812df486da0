/*
 * Checks that a Connection links two existing records. The parent id is looked up as a Minute and
 * the child id as a Chapter, and a login check runs alongside them. The constructor wires the
 * three rules, and IsSatisfiedby returns their combined ValidationResult. A missing record and a
 * missing user are reported as separate errors rather than one stopping the other.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.GalriDor;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.SmartCity.GalriDor
{
    public class ChapterForMinute : ITagSpecificValidator<Connection>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger zalvalorLogger;
        private readonly SecurityContext siteToken;

        public ChapterForMinute(IValidationRepository validationRepository, ISimpleLogger zalvalorLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.zalvalorLogger = zalvalorLogger;
            this.siteToken = siteToken;

            // The property selected here is not inspected; the rule exists only to run
            // IsLoginUser, whose check does not depend on ChildEntityID.
            RuleFor(model => model.ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsLoginUser)
                .WithMessage("You are not LoggedIn user");

            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ParentExist)
                .WithMessage("There is no Chapter for this parent id(Chapter-For-Minute)");
            
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ChildExist)
                .WithMessage("There is no Minute for this child id(Chapter-For-Minute)");
        }

        /// <summary>
        /// Casts the repository result to Minute, so the lookup key, the requested type and the
        /// cast must match for the cast to succeed; any non-null item counts as existing.
        /// </summary>
        private bool ParentExist(EntityBase arg1)
        {
            var entity = arg1 as Connection;
            var item = (Minute)validationRepository.GetFullItemById(entity.ParentEntityID, "Minute", typeof(Minute));
            return item != null;
        }

        /// <summary>
        /// Same pattern on the child side: ChildEntityID is fetched as a "Chapter", and null means
        /// the rule fails with the Minute message.
        /// </summary>
        private bool ChildExist(EntityBase arg1)
        {
            var entity = arg1 as Connection;
            var item = (Chapter)validationRepository.GetFullItemById(entity.ChildEntityID, "Chapter", typeof(Chapter));
            return item != null;
        }

        /// <summary>
        /// True only when the security context has a UserId.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.UserId != null;
        }

        public override ValidationResult IsSatisfiedby(Connection entity)
        {
            return Validate(entity);
        }
    }
}
