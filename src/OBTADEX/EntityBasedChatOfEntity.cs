/*
 * Checks a Connection whose child is an EntityBasedChat, whatever the parent's name. IsSatisfiedby
 * runs the five rules registered in the constructor through the base validator and returns their
 * combined failures. The parent side is used only in the duplicate lookup and the id comparison.
 * No rule checks the parent's type or whether it exists.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.OBTADEX;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.OBTADEX
{
    public class EntityBasedChatOfEntity : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;
        public EntityBasedChatOfEntity(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            // A direct cast, so a non-Connection entity throws instead of producing a failure
            // message.
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
            .Must(IsLoginUser).WithMessage("You are not LoggedIn user");

            // The ChildEntityID value is passed as the second argument but is not used by the
            // helper.
            RuleFor(model => ((Connection)model).ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure)
            .Must(IsConnectionAlreadyExist).WithMessage("Connection already exists");

            RuleFor(model => ((Connection)model).ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure)
            .Must(IsChildNameValid).WithMessage("ChildName is invalid for this Tag");

            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
            .Must(NotSameId).WithMessage("Parent and child id are same");

            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
            .Must(ChildExist).WithMessage("Child does not exist with given ChildId");
        }

        /// <summary>
        /// Only the child name is compared, exactly and case-sensitively: FixedAsset to
        /// EntityBasedChat passes, and any parent to Chat fails.
        /// </summary>
        private bool IsChildNameValid(EntityBase arg1, string arg2)
        {
            var entity = arg1 as Connection;
            if (entity.ChildEntityName != "EntityBasedChat") { return false; }
            return true;
        }

        /// <summary>
        /// Returns true only when the repository finds no link with this exact name and id tuple.
        /// </summary>
        private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2) => !validationRepository.IsConnectionExists((arg1 as Connection).ParentEntityName, (arg1 as Connection).ParentEntityID, (arg1 as Connection).ChildEntityName, (arg1 as Connection).ChildEntityID);
        /// <summary>
        /// IDs are strings, so this compares their values: "7" against "7" fails, while "7" against
        /// "07" passes.
        /// </summary>
        private bool NotSameId(EntityBase arg1) => (arg1 as Connection).ParentEntityID != (arg1 as Connection).ChildEntityID;
        private bool IsLoginUser(EntityBase arg1) => siteToken.UserId != null;
        /// <summary>
        /// A null from the lookup fails the rule.
        /// </summary>
        private bool ChildExist(EntityBase arg1) => (EntityBasedChat)validationRepository.GetFullItemById((arg1 as Connection).ChildEntityID, "EntityBasedChat", typeof(EntityBasedChat)) != null;
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return base.Validate(entity);
        }
    }
}
