/*
 * Validates a Connection entity that links a Person parent to a FixedAsset child. The constructor
 * registers six FluentValidation rules in a fixed order, and IsSatisfiedby runs them through
 * Validate and returns one combined result. The rules read the current user from the injected
 * security context, ask the repository whether the same link is already stored, and load the
 * parent and child records by id to confirm they exist.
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
   public class FixedAssetOfCustomer : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;


        public FixedAssetOfCustomer(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;
            // Each selector casts the entity to Connection, so passing any other EntityBase throws
            // when the rule runs instead of adding a failure. Each RuleFor holds a single Must, so
            // the StopOnFirstFailure set on it governs only that one check.
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user");
            // The rules on ParentEntityID use the two-argument Must form: the predicate gets the
            // whole entity first and the ParentEntityID string second, and it reads only the
            // entity.
            RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsConnectionAlreadyExist).WithMessage("Connection already exists");
            RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsParentChildNameValid).WithMessage("ParentName or ChildName is invalid for this Tag");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(NotSameId).WithMessage("Parent and child id are same");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ChildExist).WithMessage("Child does not exist with given ChildId");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ParentExist).WithMessage("Parent does not exist with given ParentId");
        }

        /// <summary>
        /// Passes only for the exact, case-sensitive pair of a Person parent and a FixedAsset
        /// child. A Person-to-Insure link, for example, fails with the invalid-name message.
        /// </summary>
        private bool IsParentChildNameValid(EntityBase arg1, string arg2)
        {
            var conn = arg1 as Connection;
            return conn.ParentEntityName == "Person" && conn.ChildEntityName == "FixedAsset";

        }

        /// <summary>
        /// Returns true when the repository finds no stored link with the same parent name, parent
        /// id, child name and child id. A new link passes, and a duplicate fails with "Connection
        /// already exists".
        /// </summary>
        private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
        {
            var conn = arg1 as Connection;
            return !validationRepository.IsConnectionExists(conn.ParentEntityName, conn.ParentEntityID, conn.ChildEntityName, conn.ChildEntityID);
        }


        /// <summary>
        /// A connection whose parent id equals its child id, such as "7" on both sides, fails.
        /// </summary>
        private bool NotSameId(EntityBase arg1)
        {
            var conn = arg1 as Connection;
            return conn.ParentEntityID != conn.ChildEntityID;
        }

        /// <summary>
        /// Ignores the entity and depends only on the security context given at construction. Any
        /// non-null UserId passes.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1)
        {
            return siteToken.UserId != null;
        }

        private bool ChildExist(EntityBase arg1)
        {
            var conn = arg1 as Connection;

            // Looks the child up by ChildEntityID under the FixedAsset name. A null from the
            // repository fails the rule.
            var fixedasset = (FixedAsset)validationRepository.GetFullItemById(conn.ChildEntityID, "FixedAsset", typeof(FixedAsset));

            return fixedasset != null;
        }

        private bool ParentExist(EntityBase arg1)
        {
            var conn = arg1 as Connection;

            // Same lookup as ChildExist, but it uses ParentEntityID and the Person name and type.
            var person = (Person)validationRepository.GetFullItemById(conn.ParentEntityID, "Person", typeof(Person));

            return person != null;
        }

        /// <summary>
        /// Entry point for callers. It forwards to the inherited Validate, so the failures from the
        /// registered rules come back together in one ValidationResult.
        /// </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
