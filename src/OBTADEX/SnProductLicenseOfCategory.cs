/*
 * Guards the creation of a Connection from a Category parent to a SnProductLicense child. The
 * constructor wires six FluentValidation rules, and IsSatisfiedby is the entry point that runs
 * them by calling the base Validate. A connection is accepted only if a user is signed in, the
 * same link is not yet recorded, the names are exactly Category and SnProductLicense, the parent
 * and child IDs differ, and both items exist.
 */
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;

using FluentValidation;
using FluentValidation.Results;

using Dalsalix.Zalvalor.TagValidator;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SLSN;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.OBTADEX
{
    public class SnProductLicenseOfCategory : ITagSpecificValidator
    {
        /// <summary>
        /// Used for the existing-link query and for loading both ends of the link.
        /// </summary>
        private readonly IValidationRepository validationRepository;
        private readonly Dalsalix.Zalvalor.Infrastructure.ISimpleLogger zalvalorLogger;
        private readonly SecurityContext siteToken;

        public SnProductLicenseOfCategory(IValidationRepository validationRepository, Dalsalix.Zalvalor.Infrastructure.ISimpleLogger zalvalorLogger, SecurityContext siteToken)
           
        {
            this.validationRepository = validationRepository;
            this.zalvalorLogger = zalvalorLogger;
            this.siteToken = siteToken;
            // StopOnFirstFailure acts within one rule chain, and each chain here holds a single
            // Must, so it does not by itself stop the rules registered after it.
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user");
            RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsConnectionAlreadyExist).WithMessage("Connection already exists");
            RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsParentChildNameValid).WithMessage("ParentName or ChildName is invalid for this Tag");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(NotSameId).WithMessage("Parent and child id are same");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ChildExist).WithMessage("Child does not exist with given ChildId");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ParentExist).WithMessage("Parent does not exist with given ParentId");
        }

        private bool IsParentChildNameValid(EntityBase arg1, string arg2)
        {
            var item = arg1 as Connection;
            
// The comparison is case-sensitive, and Category must be on the parent side while SnProductLicense
// must be on the child side.
return item.ParentEntityName == "Category" && item.ChildEntityName == "SnProductLicense"
;
        }

        private bool IsConnectionAlreadyExist(EntityBase parent, string obj)
        {
            var connection = parent as Connection;
            
// The repository answers whether the link exists, and negating that answer makes an existing link
// fail with "Connection already exists".
return !this.validationRepository.IsConnectionExists(connection.ParentEntityName, connection.ParentEntityID, connection.ChildEntityName, connection.ChildEntityID);
        }

        private bool NotSameId(EntityBase entity)
        {
            Connection connection = entity as Connection;
            return connection.ParentEntityID != connection.ChildEntityID ;
        }

        private bool IsLoginUser(EntityBase parent)
        {
           
return (this.siteToken.UserId) != null;

        }

        private bool ChildExist(EntityBase parent)
        {
            var connection = parent as Connection;
            var childItem = (SnProductLicense) this.validationRepository.GetFullItemById(connection.ChildEntityID, "SnProductLicense", typeof (SnProductLicense));
            return (childItem) != null;
        }

        private bool ParentExist(EntityBase parent)
        {
            
var connection = parent as Connection;
            // The parent is looked up by ParentEntityID as a Category, and a null result yields
            // "Parent does not exist with given ParentId".
            var parentItem = (Category) this.validationRepository.GetFullItemById(connection.ParentEntityID, "Category", typeof (Category));
            return (parentItem) != null;
        }

        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            // The result's IsValid is true only when no rule failed.
            return base.Validate(entity);
        }
    }
}
