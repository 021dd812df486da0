/*
 * Checks a Connection that would put a SnApplicationBasket child under a SnApplication parent.
 * Rules registered in the constructor are run by IsSatisfiedby through the base Validate, and the
 * returned ValidationResult collects the message of each failed rule. The checks cover the
 * signed-in user, duplicate links, the exact parent and child entity names, parent and child IDs
 * that differ, and whether both items exist in the repository.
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
    public class SnApplicationBasketOfSnApplication : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly Dalsalix.Zalvalor.Infrastructure.ISimpleLogger zalvalorLogger;
        /// <summary>
        /// Only its UserId is read, in IsLoginUser.
        /// </summary>
        private readonly SecurityContext siteToken;

        public SnApplicationBasketOfSnApplication(IValidationRepository validationRepository, Dalsalix.Zalvalor.Infrastructure.ISimpleLogger zalvalorLogger, SecurityContext siteToken)
           
        {
            this.validationRepository = validationRepository;
            this.zalvalorLogger = zalvalorLogger;
            this.siteToken = siteToken;
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user");
            // This rule and the next select ParentEntityID, but their predicates read names and
            // IDs from the whole Connection passed as the first argument.
            RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsConnectionAlreadyExist).WithMessage("Connection already exists");
            RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsParentChildNameValid).WithMessage("ParentName or ChildName is invalid for this Tag");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(NotSameId).WithMessage("Parent and child id are same");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ChildExist).WithMessage("Child does not exist with given ChildId");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ParentExist).WithMessage("Parent does not exist with given ParentId");
        }

        private bool IsParentChildNameValid(EntityBase arg1, string arg2)
        {
            var item = arg1 as Connection;
            
// Both names must match exactly, including case, so swapping them with SnApplicationBasket as the
// parent fails.
return item.ParentEntityName == "SnApplication" && item.ChildEntityName == "SnApplicationBasket"
;
        }

        private bool IsConnectionAlreadyExist(EntityBase parent, string obj)
        {
            var connection = parent as Connection;
            
return !this.validationRepository.IsConnectionExists(connection.ParentEntityName, connection.ParentEntityID, connection.ChildEntityName, connection.ChildEntityID);
        }

        private bool NotSameId(EntityBase entity)
        {
            Connection connection = entity as Connection;
            // A Connection from an item to itself fails here, for example when the parent and
            // child are both set to the same ID.
            return connection.ParentEntityID != connection.ChildEntityID ;
        }

        private bool IsLoginUser(EntityBase parent)
        {
           
// Ignores the entity, so any non-null UserId passes.
return (this.siteToken.UserId) != null;

        }

        private bool ChildExist(EntityBase parent)
        {
            var connection = parent as Connection;
            // The child is loaded by its ChildEntityID under the SnApplicationBasket name and
            // type, and the rule passes when something is returned.
            var childItem = (SnApplicationBasket) this.validationRepository.GetFullItemById(connection.ChildEntityID, "SnApplicationBasket", typeof (SnApplicationBasket));
            return (childItem) != null;
        }

        private bool ParentExist(EntityBase parent)
        {
            
var connection = parent as Connection;
            var parentItem = (SnApplication) this.validationRepository.GetFullItemById(connection.ParentEntityID, "SnApplication", typeof (SnApplication));
            return (parentItem) != null;
        }

        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            // Delegates to the base Validate, which evaluates the rules registered in the
            // constructor and reports their failures in the order they were declared.
            return base.Validate(entity);
        }
    }
}
