/*
 * Validates a Connection entity that links a Liabilities parent to a FixedAsset child. Six
 * FluentValidation rules are registered in the constructor, and IsSatisfiedby evaluates them with
 * Validate. The login rule reads the injected security context, while the duplicate and existence
 * rules query the repository using the connection's entity names and ids.
 */
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SLSN;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;
using FluentValidation;
using FluentValidation.Results;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.OBTADEX
{
   public class FixedAssetOfLiabilities : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;


        public FixedAssetOfLiabilities(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;
            // Each selector casts the entity to Connection, so passing any other entity throws
            // when the rule runs. Each rule holds only one Must, so its StopOnFirstFailure setting
            // affects just that check.
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user");
            // With the two-argument Must, the predicates receive the whole entity plus the
            // ParentEntityID string, and they work from the entity alone.
            RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsConnectionAlreadyExist).WithMessage("Connection already exists");
            RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsParentChildNameValid).WithMessage("ParentName or ChildName is invalid for this Tag");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(NotSameId).WithMessage("Parent and child id are same");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ChildExist).WithMessage("Child does not exist with given ChildId");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ParentExist).WithMessage("Parent does not exist with given ParentId");
        }

        private bool IsParentChildNameValid(EntityBase arg1, string arg2)
        {
            var conn = arg1 as Connection;
            // Requires exactly Liabilities as the parent name and FixedAsset as the child name,
            // compared case-sensitively. A Person parent, for example, fails.
            return conn.ParentEntityName == "Liabilities" && conn.ChildEntityName == "FixedAsset";

        }

        private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
        {
            var conn = arg1 as Connection;
            // The negation makes the rule pass when the repository finds no identical link for the
            // four name and id values, and fail when one is already stored.
            return !validationRepository.IsConnectionExists(conn.ParentEntityName, conn.ParentEntityID, conn.ChildEntityName, conn.ChildEntityID);
        }


        private bool NotSameId(EntityBase arg1)
        {
            var conn = arg1 as Connection;
            // Fails when the parent id and child id are equal, such as "3" on both sides.
            return conn.ParentEntityID != conn.ChildEntityID;
        }

        private bool IsLoginUser(EntityBase arg1)
        {
            // Ignores the entity and passes whenever the security context has a non-null UserId.
            return siteToken.UserId != null;
        }

        private bool ChildExist(EntityBase arg1)
        {
            var conn = arg1 as Connection;

            // Loads the child by ChildEntityID under the FixedAsset name. If the repository
            // returns null, the rule fails.
            var fixedasset = (FixedAsset)validationRepository.GetFullItemById(conn.ChildEntityID, "FixedAsset", typeof(FixedAsset));

            return fixedasset != null;
        }

        private bool ParentExist(EntityBase arg1)
        {
            var conn = arg1 as Connection;

            // Looks up the parent by ParentEntityID as a Liabilities record. A null result fails
            // the rule.
            var liabilities = (Liabilities)validationRepository.GetFullItemById(conn.ParentEntityID, "Liabilities", typeof(Liabilities));

            return liabilities != null;
        }

        /// <summary>
        /// Public entry point. It delegates to the inherited Validate, so the failures from the
        /// registered rules come back in one ValidationResult.
        /// </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
