/*
 * Checks a Connection that links a parent entity to a child entity. The constructor registers
 * three rules through the inherited RuleFor. The first requires a signed-in user in the injected
 * security context. The second looks up ParentEntityID as an Event and the third looks up
 * ChildEntityID as a Minute, both through the validation repository. IsSatisfiedby runs the rules
 * through Validate and returns their result, whose message tells which check failed.
 */
using FluentValidation;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.GalriDor;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.SmartCity.GalriDor
{
    public class MinuteForEvent : ITagSpecificValidator<Connection>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger zalvalorLogger;
        private readonly SecurityContext siteToken;
        public MinuteForEvent(IValidationRepository validationRepository,
            ISimpleLogger zalvalorLogger, SecurityContext siteToken
           )
        {
            this.validationRepository = validationRepository;
            this.zalvalorLogger = zalvalorLogger;
            this.siteToken = siteToken;

            // ChildEntityID is only the hook for this rule; IsLoginUser ignores its value and the
            // entity.
            RuleFor(model => model.ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure)
               .Must(IsLoginUser).WithMessage("You are not LoggedIn user");

            // The whole Connection is selected as the property so the predicate can read its ids.
            // StopOnFirstFailure governs only this rule's own chain, which holds one check.
            RuleFor(model => ((Connection)model)).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ParentExist)
                .WithMessage("There is no Minute for this parent id(Minute-For-Event)");

            RuleFor(model => ((Connection)model)).Cascade(CascadeMode.StopOnFirstFailure)
               .Must(ChildExist).WithMessage("There is no Event for this child id(Minute-For-Event)");

        }

        private bool ParentExist(EntityBase arg1)
        {
            var connectionModel = arg1 as Connection;
            // Any non-null result from GetFullItemById for ParentEntityID under the "Event" name
            // and type counts as existing, and a null result fails the rule.
            var exist = (Event)validationRepository.GetFullItemById(connectionModel.ParentEntityID, "Event", typeof(Event));
            return exist != null;
        }

        private bool ChildExist(EntityBase arg1)
        {
            var connectionModel = arg1 as Connection;
            // The same lookup as ParentExist, made for ChildEntityID under the "Minute" name and
            // type.
            var exist = (Minute)validationRepository.GetFullItemById(connectionModel.ChildEntityID, "Minute", typeof(Minute));
            return exist != null;

        }

        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            // Any non-null UserId counts as signed in; both arguments go unused.
            if (siteToken.UserId == null)
            {
                return false;
            }
            return true;
        }

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(Connection entity)
        {

            return Validate(entity);
        }
    }
}
