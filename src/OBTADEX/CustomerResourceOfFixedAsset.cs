/*
 * Checks a Connection entity that links a FixedAsset parent to a CustomerResource child before it
 * is accepted. The constructor registers six rules, and IsSatisfiedby runs them through the base
 * Validate, returning a ValidationResult that carries the message of each failing rule. The checks
 * draw on the injected security context for login, on the repository for duplicate links and for
 * the existence of both ends, and on plain comparisons of the connection's names and IDs.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.TagValidator;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.OBTADEX;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SLSN;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.OBTADEX
{
    public class CustomerResourceOfFixedAsset : ITagSpecificValidator
    {
        /// <summary>
        /// Used for the duplicate-connection lookup and for loading the child and parent entities.
        /// </summary>
        readonly IValidationRepository validationRepository;
        readonly ISimpleLogger ecapLogger;
        /// <summary>
        /// Its UserId is the only value IsLoginUser reads.
        /// </summary>
        readonly SecurityContext siteToken;
        public CustomerResourceOfFixedAsset(IValidationRepository validationRepository
            , ISimpleLogger ecapLogger
            , SecurityContext siteToken
            )
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            // Each rule selector casts the entity straight to Connection, so any other entity type
            // throws InvalidCastException instead of producing a validation failure.
            // StopOnFirstFailure acts within a single rule, and each rule here has only one Must.
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user");
            // This Must overload hands the method the whole entity plus the selected
            // ParentEntityID, so the method can still read the child fields.
            RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsConnectionAlreadyExist).WithMessage("Connection already exists");
            RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsParentChildNameValid).WithMessage("ParentName or ChildName is invalid for this Tag");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(NotSameId).WithMessage("Parent and child id are same");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ChildExist).WithMessage("Child does not exist with given ChildId");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ParentExist).WithMessage("Parent does not exist with given ParentId");
        }

        private bool IsParentChildNameValid(EntityBase arg1, string arg2)
        {
            var conn = arg1 as Connection;
            // The comparison is exact and case-sensitive. "FixedAsset" with "CustomerResource"
            // passes, while swapped roles or "fixedAsset" fail.
            return conn.ParentEntityName == "FixedAsset" && conn.ChildEntityName == "CustomerResource";
        }
        private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
        {
            var conn = arg1 as Connection;
            // The rule passes only when the repository reports no connection with the same parent
            // and child names and IDs, so a second identical link is rejected.
            return !validationRepository.IsConnectionExists(conn.ParentEntityName, conn.ParentEntityID, conn.ChildEntityName, conn.ChildEntityID);
        }
        private bool NotSameId(EntityBase arg1)
        {
            var conn = arg1 as Connection;
            // Equal IDs fail the rule: parent "7" with child "7" is treated as a self-link.
            return conn.ParentEntityID != conn.ChildEntityID;
        }
        private bool IsLoginUser(EntityBase arg1)
        {
            // The entity is ignored, and the rule passes whenever the security context holds any
            // non-null UserId.
            return siteToken.UserId !=null;
        }

        private bool ChildExist(EntityBase arg1)
        {
            var conn = arg1 as Connection;
            // A null result means no CustomerResource has that ID. A non-null result of another
            // type would make the cast throw.
            return (CustomerResource)validationRepository.GetFullItemById(conn.ChildEntityID, "CustomerResource", typeof(CustomerResource)) != null;
        }
        private bool ParentExist(EntityBase arg1)
        {
            var conn = arg1 as Connection;
            return (FixedAsset)validationRepository.GetFullItemById(conn.ParentEntityID, "FixedAsset", typeof(FixedAsset)) != null;
        }
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            // Runs every rule registered in the constructor against this entity.
            return base.Validate(entity);
        }
    }
}
