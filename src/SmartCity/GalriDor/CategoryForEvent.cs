/*
 * Validates a Connection by registering three independent FluentValidation rules in the
 * constructor; IsSatisfiedby runs them all through Validate. The first rule only checks that the
 * injected security context holds a user id. The other two load the parent id as an Event and the
 * child id as an EventCategory through the validation repository, and fail when the lookup returns
 * nothing. Each failing rule adds its own message, so one call can report several errors.
 */
using FluentValidation;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.GalriDor;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.SmartCity.GalriDor
{
    public class CategoryForEvent : ITagSpecificValidator<Connection>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger zalvalorLogger;
        private readonly SecurityContext siteToken;

        public CategoryForEvent(IValidationRepository validationRepository, ISimpleLogger zalvalorLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.zalvalorLogger = zalvalorLogger;
            this.siteToken = siteToken;

            // Cascade stops further checks only within this rule, and each rule has a single Must,
            // so all three rules run on every call.
            RuleFor(model => model.ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsLoginUser)
                .WithMessage("You are not LoggedIn user");

            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ParentExist)
                .WithMessage("There is no Category for this parent id(Category-For-Event)");
            
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ChildExist)
                .WithMessage("There is no Event for this child id(Category-For-Event)");
        }

        /// <summary>
        /// Passes when the repository returns an item for ParentEntityID under the "Event" key; a
        /// null result makes the rule fail.
        /// </summary>
        private bool ParentExist(EntityBase arg1)
        {
            var entity = arg1 as Connection;
            var item = (Event)validationRepository.GetFullItemById(entity.ParentEntityID, "Event", typeof(Event));
            return item != null;
        }

        private bool ChildExist(EntityBase arg1)
        {
            var entity = arg1 as Connection;
            var item = (EventCategory)validationRepository.GetFullItemById(entity.ChildEntityID, "EventCategory", typeof(EventCategory));
            return item != null;
        }

        /// <summary>
        /// Ignores both arguments; the result depends only on whether the shared context has a
        /// non-null UserId.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.UserId != null;
        }

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(Connection entity)
        {
            return Validate(entity);
        }
    }
}
