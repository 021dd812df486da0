/*
 * Checks that a Connection joins a GameTeam as its parent to an Official as its child, using
 * FluentValidation rule methods inherited through ITagSpecificValidator. The constructor registers
 * Rules under a type condition, and IsSatisfiedby runs them. Each id is resolved to a full item
 * through the validation repository, and it passes only if that item exists and carries its tag.
 * The parent and child rules fail separately as Invalid Parent and Invalid Child.
 */
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PELROMEX;
using FluentValidation;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;
using System.Linq;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PELROMEX
{
    public class IsValidOfficialOfTeam : ITagSpecificValidator
    {
        #region Members

        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger zalvalorLogger;
        private readonly SecurityContext siteToken;

        #endregion

        public IsValidOfficialOfTeam(IValidationRepository validationRepository, ISimpleLogger zalvalorLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.zalvalorLogger = zalvalorLogger;
            this.siteToken = siteToken;

            // Rules run only when the runtime type is exactly Connection; every other entity,
            // subclasses included, validates with no errors.
            When(model => model.GetType() == typeof(Connection), Rules);
        }

        #region Private Methods

        private bool IsParentExists(string parentEntityID)
        {
            // The item is looked up as GameTeam, but the tag required is Is-Valid-Team, so the
            // type name and tag name differ here. A null item or null Tags makes the check false.
            var parentItem = (GameTeam)this.validationRepository.GetFullItemById(parentEntityID, "GameTeam", typeof(GameTeam));
            return (parentItem != null && parentItem.Tags != null && parentItem.Tags.Contains("Is-Valid-Team"));
        }
        private bool IsChildExits(string childEntityID)
        {
            // An Official passes only when its Tags contain Is-Valid-Official; an existing but
            // untagged official still fails.
            var childItem = (Official)this.validationRepository.GetFullItemById(childEntityID, "Official", typeof(Official));
            return (childItem != null && childItem.Tags != null && childItem.Tags.Contains("Is-Valid-Official"));
        }

        #endregion

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }

        private void Rules()
        {

            // Example: a tagged GameTeam with a child that resolves to an untagged Official yields
            // one error, Invalid Child.
            RuleFor(model => ((Dalsalix.Zalvalor.Entity.Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure)
 .Must(IsParentExists).WithMessage("Invalid Parent");;
            RuleFor(model => ((Dalsalix.Zalvalor.Entity.Connection)model).ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure)
 .Must(IsChildExits).WithMessage("Invalid Child");;
        }
    }
}
