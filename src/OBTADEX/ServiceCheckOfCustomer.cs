/*
 * Validates a Connection that links a Person parent to a ServiceCheck child. The constructor
 * registers six rules on the base validator, and IsSatisfiedby runs them through Validate. The
 * rules require a signed-in user, no identical link already stored, the exact names Person and
 * ServiceCheck, different parent and child IDs, and both items loadable from the repository.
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
    public class ServiceCheckOfCustomer : ITagSpecificValidator
    {
        /// <summary>
        /// Answers the duplicate-link check and loads the parent and child by ID.
        /// </summary>
        private readonly IValidationRepository validationRepository;
        private readonly Dalsalix.Zalvalor.Infrastructure.ISimpleLogger zalvalorLogger;
        private readonly SecurityContext siteToken;

        public ServiceCheckOfCustomer(IValidationRepository validationRepository, Dalsalix.Zalvalor.Infrastructure.ISimpleLogger zalvalorLogger, SecurityContext siteToken)
           
        {
            this.validationRepository = validationRepository;
            this.zalvalorLogger = zalvalorLogger;
            this.siteToken = siteToken;
            // Each RuleFor is a separate rule, and StopOnFirstFailure acts only within its own
            // chain, which here holds one Must. An entity that is not a Connection makes this cast
            // throw rather than fail the rule.
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user");
            // With the two-argument Must, the predicate gets the whole entity first and
            // ParentEntityID second, and only the first is used.
            RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsConnectionAlreadyExist).WithMessage("Connection already exists");
            RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsParentChildNameValid).WithMessage("ParentName or ChildName is invalid for this Tag");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(NotSameId).WithMessage("Parent and child id are same");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ChildExist).WithMessage("Child does not exist with given ChildId");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ParentExist).WithMessage("Parent does not exist with given ParentId");
        }

        private bool IsParentChildNameValid(EntityBase arg1, string arg2)
        {
            var item = arg1 as Connection;
            
// The match is case-sensitive, so a parent named "person" fails this rule.
return item.ParentEntityName == "Person" && item.ChildEntityName == "ServiceCheck"
;
        }

        private bool IsConnectionAlreadyExist(EntityBase parent, string obj)
        {
            var connection = parent as Connection;
            
// Passes only when no link with this parent name and ID and this child name and ID is already
// stored.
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
            // A null result fails the rule, and an item of another type makes the cast throw.
            var childItem = (ServiceCheck) this.validationRepository.GetFullItemById(connection.ChildEntityID, "ServiceCheck", typeof (ServiceCheck));
            return (childItem) != null;
        }

        private bool ParentExist(EntityBase parent)
        {
            
var connection = parent as Connection;
            var parentItem = (Person) this.validationRepository.GetFullItemById(connection.ParentEntityID, "Person", typeof (Person));
            return (parentItem) != null;
        }

        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            // The returned result is valid only when none of the rules failed.
            return base.Validate(entity);
        }
    }
}
