/*
 * Decides whether a proposed link from a Person parent to an Education child may be created. The
 * constructor registers six rules on the Connection, and IsSatisfiedby returns the result of
 * running them all through Validate. They require a non-null user id in the injected security
 * context, no identical link already stored, the exact names Person and Education, different
 * parent and child ids, and both records loading from the repository.
 */
using FluentValidation;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.OBTADEX;

using Dalsalix.Zalvalor.TagValidator;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SLSN;
namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.OBTADEX
{
    public class EducationOfCustomer : ITagSpecificValidator 
    {
        /// <summary>
        /// Answers the duplicate-link lookup and loads the Education and Person records.
        /// </summary>
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger zalvalorLogger;
        private readonly SecurityContext siteToken;

        public EducationOfCustomer(IValidationRepository validationRepository, ISimpleLogger zalvalorLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.zalvalorLogger = zalvalorLogger;
            this.siteToken = siteToken;
            // A non-Connection entity makes these selector casts throw instead of reporting a
            // failure; each rule holds one check, so its cascade setting has nothing further to
            // stop.
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user");

            // The predicate receives ParentEntityID as its second argument but reads ids from the
            // Connection instead.
            RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsConnectionAlreadyExist).WithMessage("Connection already exists");
            RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsParentChildNameValid).WithMessage("ParentName or ChildName is invalid for this Tag");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(NotSameId).WithMessage("Parent and child id are same");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ChildExist).WithMessage("Child does not exist with given ChildId");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ParentExist).WithMessage("Parent does not exist with given ParentId");
        }

        private bool IsParentChildNameValid(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;
            // Case-sensitive string equality; a parent named "person" fails.
            return (connection.ParentEntityName == "Person"
                    && connection.ChildEntityName == "Education");
        }
        private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;
            // Returns true only when the repository finds no link with these names and ids, so an
            // existing Person/Education pairing fails with "Connection already exists".
            return !validationRepository.IsConnectionExists(connection.ParentEntityName, connection.ParentEntityID, connection.ChildEntityName, connection.ChildEntityID);
        }
        private bool NotSameId(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            return connection.ParentEntityID != connection.ChildEntityID;
        }
        private bool IsLoginUser(EntityBase arg1)
        {
            // Only a null UserId fails; the entity plays no part.
            return siteToken.UserId != null;
        }

        private bool ChildExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            // A null result stays null through the cast and fails the rule; a non-Education object
            // would make the cast throw.
            var item = (Education)validationRepository.GetFullItemById(connection.ChildEntityID, "Education", typeof(Education));
            return item != null;
        }
        private bool ParentExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            // The parent is loaded under the entity name "Person" and read as the Person type from
            // the PlatformDataService namespace, so the name and type passed must agree with how
            // the repository stores it.
            var item = (Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PlatformDataService.Person)validationRepository.GetFullItemById(connection.ParentEntityID, "Person", typeof(Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PlatformDataService.Person));
            return item != null;
        }

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return this.Validate(entity);
        }
    }
}
