/*
 * Checks that a Connection joins a Tournament as its parent to a Game as its child, using
 * FluentValidation rule methods inherited through ITagSpecificValidator. The constructor registers
 * Rules under a type condition, and IsSatisfiedby runs them against the entity. Each end's id is
 * resolved through the validation repository, and it passes only if the full item exists and
 * carries its Is-Valid tag. The parent and child rules report separately as Invalid Parent and
 * Invalid Child.
 */
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PELROMEX;
using FluentValidation;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;
using System.Linq;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PELROMEX
{
    public class IsValidGameOfTournament : ITagSpecificValidator
    {
        #region Members

        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger zalvalorLogger;
        private readonly SecurityContext siteToken;

        #endregion

        public IsValidGameOfTournament(IValidationRepository validationRepository, ISimpleLogger zalvalorLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.zalvalorLogger = zalvalorLogger;
            this.siteToken = siteToken;

            // Rules run only when the runtime type is exactly Connection; every other entity,
            // subclasses included, gets an empty result.
            When(model => model.GetType() == typeof(Connection), Rules);
        }

        #region Private Methods

        private bool IsParentExists(string parentEntityID)
        {
            // The direct cast expects a Tournament back for this type name; a null item or null
            // Tags makes the check false instead of throwing.
            var parentItem = (Tournament)this.validationRepository.GetFullItemById(parentEntityID, "Tournament", typeof(Tournament));
            return (parentItem != null && parentItem.Tags != null && parentItem.Tags.Contains("Is-Valid-Tournament"));
        }
        private bool IsChildExits(string childEntityID)
        {
            // A Game counts only when its Tags contain Is-Valid-Game; an existing but untagged
            // game still fails.
            var childItem = (Game)this.validationRepository.GetFullItemById(childEntityID, "Game", typeof(Game));
            return (childItem != null && childItem.Tags != null && childItem.Tags.Contains("Is-Valid-Game"));
        }

        #endregion

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }

        private void Rules()
        {

            // Example: a valid tagged Tournament with a child id that resolves to nothing yields
            // one error, Invalid Child.
            RuleFor(model => ((Dalsalix.Zalvalor.Entity.Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure)
 .Must(IsParentExists).WithMessage("Invalid Parent");;
            RuleFor(model => ((Dalsalix.Zalvalor.Entity.Connection)model).ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure)
 .Must(IsChildExits).WithMessage("Invalid Child");;
        }
    }
}
