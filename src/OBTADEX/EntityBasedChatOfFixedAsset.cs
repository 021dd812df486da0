/*
 * Checks that a Connection links an existing FixedAsset parent to an existing EntityBasedChat
 * child. The constructor registers six single-check rules. IsSatisfiedby runs every one of them
 * through the base validator and gathers each failure message into one ValidationResult. One rule
 * reads the security context, two read only the connection's names and ids, and three query the
 * repository for duplicates and for both ends.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.OBTADEX;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SLSN;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.OBTADEX
{
    public class EntityBasedChatOfFixedAsset : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;
        public EntityBasedChatOfFixedAsset(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            // The selector casts the model without a check, so the entity must already be a
            // Connection.
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
            .Must(IsLoginUser).WithMessage("You are not LoggedIn user");

            RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure)
            .Must(IsConnectionAlreadyExist).WithMessage("Connection already exists");

            // The ParentEntityID value passed here is ignored; both names are read from the entity
            // itself.
            RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure)
            .Must(IsParentChildNameValid).WithMessage("ParentName or ChildName is invalid for this Tag");

            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
            .Must(NotSameId).WithMessage("Parent and child id are same");

            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
            .Must(ChildExist).WithMessage("Child does not exist with given ChildId");

            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
            .Must(ParentExist).WithMessage("Parent does not exist with given ParentId");
        }

        /// <summary>
        /// Both names must match exactly, with case counted. FixedAsset to EntityBasedChat passes,
        /// but Person to EntityBasedChat or FixedAsset to Employment returns false.
        /// </summary>
        private bool IsParentChildNameValid(EntityBase arg1, string arg2)
        {
            var entity = arg1 as Connection;

            if (entity.ParentEntityName != "FixedAsset") { return false; }
            if (entity.ChildEntityName != "EntityBasedChat") { return false; }

            return true;
        }

        /// <summary>
        /// Passes when no connection with the same four keys exists, so the result is the negation
        /// of the repository answer.
        /// </summary>
        private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2) => !validationRepository.IsConnectionExists((arg1 as Connection).ParentEntityName, (arg1 as Connection).ParentEntityID, (arg1 as Connection).ChildEntityName, (arg1 as Connection).ChildEntityID);
        private bool NotSameId(EntityBase arg1) => (arg1 as Connection).ParentEntityID != (arg1 as Connection).ChildEntityID;
        private bool IsLoginUser(EntityBase arg1) => siteToken.UserId != null;
        private bool ChildExist(EntityBase arg1) => (EntityBasedChat)validationRepository.GetFullItemById((arg1 as Connection).ChildEntityID, "EntityBasedChat", typeof(EntityBasedChat)) != null;
        /// <summary>
        /// The parent is looked up under the FixedAsset type name, and a null result fails the
        /// rule.
        /// </summary>
        private bool ParentExist(EntityBase arg1) => (FixedAsset)validationRepository.GetFullItemById((arg1 as Connection).ParentEntityID, "FixedAsset", typeof(FixedAsset)) != null;
        /// <summary>
        /// Runs every registered rule against the entity and returns the collected failures, or a
        /// valid result if none fail.
        /// </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return base.Validate(entity);
        }
    }
}
