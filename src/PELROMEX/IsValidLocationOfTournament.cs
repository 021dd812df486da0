/*
 * Checks that a Connection joins a Tournament as its parent to a Location as its child, using
 * FluentValidation rule methods inherited through ITagSpecificValidator. The constructor registers
 * Rules behind an exact-type condition, and IsSatisfiedby runs them. Each end's id is loaded as a
 * full item from the validation repository, and it passes only if that item exists and its Tags
 * hold the matching Is-Valid marker. The ends are checked independently, so both failure messages
 * can appear together.
 */
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PELROMEX;
using FluentValidation;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;
using System.Linq;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PELROMEX
{
    public class IsValidLocationOfTournament : ITagSpecificValidator
    {
        #region Members

        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger zalvalorLogger;
        private readonly SecurityContext siteToken;

        #endregion

        public IsValidLocationOfTournament(IValidationRepository validationRepository, ISimpleLogger zalvalorLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.zalvalorLogger = zalvalorLogger;
            this.siteToken = siteToken;

            // Rules run only when the runtime type is exactly Connection; other entities,
            // subclasses included, come back with no errors.
            When(model => model.GetType() == typeof(Connection), Rules);
        }

        #region Private Methods

        private bool IsParentExists(string parentEntityID)
        {
            // The direct cast expects a Tournament for this type name; a null item or null Tags
            // gives false rather than an exception.
            var parentItem = (Tournament)this.validationRepository.GetFullItemById(parentEntityID, "Tournament", typeof(Tournament));
            return (parentItem != null && parentItem.Tags != null && parentItem.Tags.Contains("Is-Valid-Tournament"));
        }
        private bool IsChildExits(string childEntityID)
        {
            // A Location passes only when its Tags contain Is-Valid-Location; an existing item
            // without that tag still fails.
            var childItem = (Location)this.validationRepository.GetFullItemById(childEntityID, "Location", typeof(Location));
            return (childItem != null && childItem.Tags != null && childItem.Tags.Contains("Is-Valid-Location"));
        }

        #endregion

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }

        private void Rules()
        {

            // Example: neither id resolves, so the result holds two errors, Invalid Parent on
            // ParentEntityID and Invalid Child on ChildEntityID.
            RuleFor(model => ((Dalsalix.Zalvalor.Entity.Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure)
 .Must(IsParentExists).WithMessage("Invalid Parent");;
            RuleFor(model => ((Dalsalix.Zalvalor.Entity.Connection)model).ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure)
 .Must(IsChildExits).WithMessage("Invalid Child");;
        }
    }
}
