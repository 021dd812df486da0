/*
 * Validates a Connection entity that links an Insure parent to a FixedAsset child. The constructor
 * registers six FluentValidation rules, and IsSatisfiedby hands the entity to Validate. The rules
 * check for a logged-in user, a connection that is not already stored, the expected parent and
 * child names, differing ids, and the presence of both records in the repository.
 */
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SLSN;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.OBTADEX;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;
using FluentValidation;
using FluentValidation.Results;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.OBTADEX
{
   public class FixedAssetOfInsure : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;


        public FixedAssetOfInsure(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;
            // Each selector casts the entity to Connection, so passing a different entity type
            // throws during validation rather than producing a message. With one Must per rule,
            // StopOnFirstFailure stops nothing beyond that rule's own check.
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user");
            // The two-argument Must passes the root entity and the ParentEntityID string. Only the
            // entity is used.
            RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsConnectionAlreadyExist).WithMessage("Connection already exists");
            RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsParentChildNameValid).WithMessage("ParentName or ChildName is invalid for this Tag");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(NotSameId).WithMessage("Parent and child id are same");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ChildExist).WithMessage("Child does not exist with given ChildId");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ParentExist).WithMessage("Parent does not exist with given ParentId");
        }

        private bool IsParentChildNameValid(EntityBase arg1, string arg2)
        {
            var conn = arg1 as Connection;
            // Only the case-sensitive names Insure for the parent and FixedAsset for the child
            // pass. Swapping them, with FixedAsset as parent and Insure as child, fails.
            return conn.ParentEntityName == "Insure" && conn.ChildEntityName == "FixedAsset";

        }

        /// <summary>
        /// True means the repository holds no link with this parent name, parent id, child name and
        /// child id, so the rule passes only for a connection not yet stored.
        /// </summary>
        private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
        {
            var conn = arg1 as Connection;
            return !validationRepository.IsConnectionExists(conn.ParentEntityName, conn.ParentEntityID, conn.ChildEntityName, conn.ChildEntityID);
        }


        private bool NotSameId(EntityBase arg1)
        {
            var conn = arg1 as Connection;
            // Rejects a self-link, where the parent and child ids are equal, for example both
            // "15".
            return conn.ParentEntityID != conn.ChildEntityID;
        }

        private bool IsLoginUser(EntityBase arg1)
        {
            // Checks only the security context captured by the constructor. The entity argument is
            // not read.
            return siteToken.UserId != null;
        }

        private bool ChildExist(EntityBase arg1)
        {
            var conn = arg1 as Connection;

            // Fetches the child by ChildEntityID under the FixedAsset name and type. A null result
            // makes the rule fail.
            var fixedasset = (FixedAsset)validationRepository.GetFullItemById(conn.ChildEntityID, "FixedAsset", typeof(FixedAsset));

            return fixedasset != null;
        }

        private bool ParentExist(EntityBase arg1)
        {
            var conn = arg1 as Connection;

            // The parent must be found as an Insure record under ParentEntityID. A null result
            // fails the rule.
            var insure = (Insure)validationRepository.GetFullItemById(conn.ParentEntityID, "Insure", typeof(Insure));

            return insure != null;
        }

        /// <summary>
        /// Runs the registered rules through the inherited Validate and returns their collected
        /// failures to the caller.
        /// </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
