/*
 * Checks a request to link an AdvisorLicense child to an SnProductLicense parent. The Connection
 * carries the entity name and id for each end. The constructor registers six rules, each a single
 * Must check with its own failure message. IsSatisfiedby runs them through Validate and returns
 * the collected failures. The rules read the current user from the security context and ask the
 * repository about existing links and records.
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
    public class AdvisorLicenseOfSnProductLicense : ITagSpecificValidator
    {
        /// <summary>
        /// Answers both kinds of lookup: whether an identical link is already stored, and whether
        /// the parent and child records exist.
        /// </summary>
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public AdvisorLicenseOfSnProductLicense(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            // Each rule holds one Must check, so the stop-on-first-failure cascade covers only
            // that check and does not skip the rules after it.
            DefaultValidatorOptions.WithMessage(RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser), "You are not LoggedIn user");
            // This rule is keyed on ParentEntityID, so its failure is reported against that
            // property; the two-argument Must passes the whole Connection and that id.
            DefaultValidatorOptions.WithMessage(RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsConnectionAlreadyExist), "Connection already exists");
            DefaultValidatorOptions.WithMessage(RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsParentChildNameValid), "ParentName or ChildName is invalid for this Tag");
            DefaultValidatorOptions.WithMessage(RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(NotSameId), "Parent and child id are same");
            DefaultValidatorOptions.WithMessage(RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ChildExist), "Child does not exist with given ChildId");
            DefaultValidatorOptions.WithMessage(RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ParentExist), "Parent does not exist with given ParentId");
        }

        private bool IsParentChildNameValid(EntityBase arg1, string arg2)
        {
            Connection conn = arg1 as Connection;
            // This is an exact, case-sensitive match, so a request with the two names swapped
            // fails.
            return conn.ParentEntityName == "SnProductLicense" && conn.ChildEntityName == "AdvisorLicense";
        }

        private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
        {
            Connection conn = arg1 as Connection;
            // Returns true, so the rule passes, only when no stored connection matches all four of
            // parent name, parent id, child name and child id; a duplicate request returns false.
            return !this.validationRepository.IsConnectionExists(conn.ParentEntityName, conn.ParentEntityID, conn.ChildEntityName, conn.ChildEntityID);
        }

        private bool NotSameId(EntityBase arg1)
        {
            Connection conn = arg1 as Connection;
            return conn.ParentEntityID != conn.ChildEntityID;
        }

        private bool IsLoginUser(EntityBase arg1)
        {
            return this.siteToken.UserId != null;
        }

        private bool ChildExist(EntityBase arg1)
        {
            Connection conn = arg1 as Connection;
            // Loads the child by id under the AdvisorLicense type name; a null result means no
            // such record and fails the rule.
            AdvisorLicense child = (AdvisorLicense)this.validationRepository.GetFullItemById(conn.ChildEntityID, "AdvisorLicense", typeof(AdvisorLicense));

            return child != null;
        }

        private bool ParentExist(EntityBase arg1)
        {
            Connection conn = arg1 as Connection;
            SnProductLicense parent = (SnProductLicense)this.validationRepository.GetFullItemById(conn.ParentEntityID, "SnProductLicense", typeof(SnProductLicense));

            return parent != null;
        }

        /// <summary>
        /// The result's IsValid is false when any registered rule failed, with one error for each
        /// failed rule.
        /// </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
