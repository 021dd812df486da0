/*
 * Checks a request to connect an AdvisoryResource child under a Category parent. The constructor
 * registers six one-check rules covering the login state, duplicate links, the required entity
 * names, distinct ids and that both records exist. IsSatisfiedby delegates to Validate, so a
 * single call evaluates every registered rule against the given entity and reports each failure
 * with its message.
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
    public class AdvisoryResourceOfCategory : ITagSpecificValidator
    {
        /// <summary>
        /// This is the source for the duplicate-link query and for the id lookups of both ends.
        /// </summary>
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        /// <summary>
        /// Only its UserId is read; a null UserId fails the login rule regardless of the entity.
        /// </summary>
        private readonly SecurityContext siteToken;

        public AdvisoryResourceOfCategory(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            DefaultValidatorOptions.WithMessage(RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser), "You are not LoggedIn user");
            // The two-argument Must overload hands the check the root Connection plus the
            // ParentEntityID value, and any failure is attached to ParentEntityID.
            DefaultValidatorOptions.WithMessage(RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsConnectionAlreadyExist), "Connection already exists");
            DefaultValidatorOptions.WithMessage(RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsParentChildNameValid), "ParentName or ChildName is invalid for this Tag");
            DefaultValidatorOptions.WithMessage(RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(NotSameId), "Parent and child id are same");
            DefaultValidatorOptions.WithMessage(RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ChildExist), "Child does not exist with given ChildId");
            DefaultValidatorOptions.WithMessage(RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ParentExist), "Parent does not exist with given ParentId");
        }

        private bool IsParentChildNameValid(EntityBase arg1, string arg2)
        {
            Connection conn = arg1 as Connection;
            // Category must be the parent name and AdvisoryResource the child name, with an exact
            // string comparison on both.
            return conn.ParentEntityName == "Category" && conn.ChildEntityName == "AdvisoryResource";
        }

        private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
        {
            Connection conn = arg1 as Connection;
            // The repository result is negated, so an already stored link with the same names and
            // ids becomes a failure and a new link passes.
            return !this.validationRepository.IsConnectionExists(conn.ParentEntityName, conn.ParentEntityID, conn.ChildEntityName, conn.ChildEntityID);
        }

        private bool NotSameId(EntityBase arg1)
        {
            Connection conn = arg1 as Connection;
            // For example, parent id "7" and child id "7" fail, while "7" and "8" pass.
            return conn.ParentEntityID != conn.ChildEntityID;
        }

        private bool IsLoginUser(EntityBase arg1)
        {
            return this.siteToken.UserId != null;
        }

        private bool ChildExist(EntityBase arg1)
        {
            Connection conn = arg1 as Connection;
            AdvisoryResource child = (AdvisoryResource)this.validationRepository.GetFullItemById(conn.ChildEntityID, "AdvisoryResource", typeof(AdvisoryResource));

            return child != null;
        }

        private bool ParentExist(EntityBase arg1)
        {
            Connection conn = arg1 as Connection;
            // The lookup uses the parent id with the Category type name; a missing record yields
            // null and fails the rule.
            Category parent = (Category)this.validationRepository.GetFullItemById(conn.ParentEntityID, "Category", typeof(Category));

            return parent != null;
        }

        /// <summary>
        /// Returns the full ValidationResult rather than a bool, so callers read IsValid and the
        /// messages set in the constructor.
        /// </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);

        }
    }
}
