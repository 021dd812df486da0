/*
 * Checks that a Connection joins a Scene as its parent to a Clip as its child, using
 * FluentValidation rule methods inherited through ITagSpecificValidator. The constructor registers
 * Rules under a type condition. Rules binds each end's id to a repository lookup, and
 * IsSatisfiedby runs the whole set. An end passes only if its full item loads and carries the
 * matching Is-Valid tag. The two ends are checked independently, so a connection with both ends
 * wrong reports both messages.
 */
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PELROMEX;
using FluentValidation;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;
using System.Linq;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PELROMEX
{
    public class IsValidClipOfScene : ITagSpecificValidator
    {
        #region Members

        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger zalvalorLogger;
        private readonly SecurityContext siteToken;

        #endregion

        public IsValidClipOfScene(IValidationRepository validationRepository, ISimpleLogger zalvalorLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.zalvalorLogger = zalvalorLogger;
            this.siteToken = siteToken;

            // Rules are registered once, here, and run only when the runtime type is exactly
            // Connection; a subclass or any other entity validates with no errors.
            When(model => model.GetType() == typeof(Connection), Rules);
        }

        #region Private Methods

        private bool IsParentExists(string parentEntityID)
        {
            // The direct cast assumes the repository gives back a Scene for this type name; a null
            // result just makes the check false.
            var parentItem = (Scene)this.validationRepository.GetFullItemById(parentEntityID, "Scene", typeof(Scene));
            return (parentItem != null && parentItem.Tags != null && parentItem.Tags.Contains("Is-Valid-Scene"));
        }
        private bool IsChildExits(string childEntityID)
        {
            var childItem = (Clip)this.validationRepository.GetFullItemById(childEntityID, "Clip", typeof(Clip));
            return (childItem != null && childItem.Tags != null && childItem.Tags.Contains("Is-Valid-Clip"));
        }

        #endregion

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }

        private void Rules()
        {

            // Example: a parent id whose Scene lacks the Is-Valid-Scene tag, paired with a
            // properly tagged Clip, gives a single failure, Invalid Scene.
            RuleFor(model => ((Dalsalix.Zalvalor.Entity.Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure)
 .Must(IsParentExists).WithMessage("Invalid Scene");;
            RuleFor(model => ((Dalsalix.Zalvalor.Entity.Connection)model).ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure)
 .Must(IsChildExits).WithMessage("Invalid Clip");;
        }
    }
}
