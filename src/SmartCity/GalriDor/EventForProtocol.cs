/*
 * Validates a Connection between a Protocol parent and an Event child before it is accepted. The
 * constructor registers a login rule and two existence rules. The existence rules query the
 * validation repository with the connection's parent or child id. IsSatisfiedby simply delegates
 * to Validate, so the caller receives every failed rule's message in one result, for example both
 * the login and the Protocol message when no user is set and the parent is absent.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.GalriDor;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.SmartCity.GalriDor
{
    public class EventForProtocol : ITagSpecificValidator<Connection>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger zalvalorLogger;
        private readonly SecurityContext siteToken;

        public EventForProtocol(IValidationRepository validationRepository, ISimpleLogger zalvalorLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.zalvalorLogger = zalvalorLogger;
            this.siteToken = siteToken;

            // Selecting ChildEntityID is only a hook for the Must; the id value is passed to
            // IsLoginUser but not used.
            RuleFor(model => model.ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsLoginUser)
                .WithMessage("You are not LoggedIn user");

            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ParentExist)
                .WithMessage("There is no Event for this parent id(Event-For-Protocol)");
            
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ChildExist)
                .WithMessage("There is no Protocol for this child id(Event-For-Protocol)");
        }

        /// <summary>
        /// Fetches ParentEntityID with the "Protocol" key and typeof(Protocol); the rule passes for
        /// any non-null item.
        /// </summary>
        private bool ParentExist(EntityBase arg1)
        {
            var entity = arg1 as Connection;
            var item = (Protocol)validationRepository.GetFullItemById(entity.ParentEntityID, "Protocol", typeof(Protocol));
            return item != null;
        }

        /// <summary>
        /// Fetches ChildEntityID as an Event; a null lookup fails the rule.
        /// </summary>
        private bool ChildExist(EntityBase arg1)
        {
            var entity = arg1 as Connection;
            var item = (Event)validationRepository.GetFullItemById(entity.ChildEntityID, "Event", typeof(Event));
            return item != null;
        }

        /// <summary>
        /// Both parameters are unused; only the presence of a UserId on the context decides.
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
