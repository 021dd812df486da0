/*
 * Checks a Connection that links one Person to another Person. The constructor registers six
 * FluentValidation rules, and IsSatisfiedby runs them through Validate. The rules require a user
 * in the security context, no existing identical link, Person on both sides, different parent and
 * child IDs, and both IDs resolving to a Person through the repository.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.OBTADEX;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.OBTADEX
{
    class HouseholdOfCustomer : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger zalvalorLogger;
        private readonly SecurityContext siteToken;

        public HouseholdOfCustomer(IValidationRepository validationRepository, ISimpleLogger zalvalorLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.zalvalorLogger = zalvalorLogger;
            this.siteToken = siteToken;

            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user");
            RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsConnectionAlreadyExist).WithMessage("Connection already exists");
            // The predicate receives the whole connection plus the ParentEntityID value, and
            // ignores the value.
            RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsParentChildNameValid).WithMessage("ParentName or ChildName is invalid for this Tag");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(NotSameId).WithMessage("Parent and child id are same");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ChildExist).WithMessage("Child does not exist with given ChildId");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ParentExist).WithMessage("Parent does not exist with given ParentId");
        }
        private bool IsParentChildNameValid(EntityBase arg1, string arg2)
        {
            var argType = (object)arg1 as Connection;
            // Both sides must be named exactly "Person". A Person-to-Goals connection fails here
            // even if both IDs exist.
            return argType.ParentEntityName == "Person" && argType.ChildEntityName == "Person";
        }
        private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
        {
            var connection = (object)arg1 as Connection;
            // The repository check uses names and both IDs. Swapping parent and child is a
            // different four-value key, so the existence check does not treat it as the same link.
            return !validationRepository.IsConnectionExists(connection.ParentEntityName, connection.ParentEntityID, connection.ChildEntityName, connection.ChildEntityID);
        }
        private bool NotSameId(EntityBase arg1)
        {
            var connection = (object)arg1 as Connection;
            // Because both ends are Person, this rule is what blocks a person being linked to
            // themselves. For example, parent and child ID 12 fail.
            return connection.ParentEntityID != connection.ChildEntityID;
        }
        private bool IsLoginUser(EntityBase arg1)
        {
            // The entity is not read; only the user ID in the injected context decides this rule.
            return ((object)siteToken.UserId != null);
        }

        private bool ChildExist(EntityBase arg1)
        {
            var connection = (object)arg1 as Connection;
            // Both lookups query the Person type, one with the child ID and one with the parent
            // ID; each fails on a null result.
            var person = (Person)(object)validationRepository.GetFullItemById(connection.ChildEntityID, "Person", typeof(Person));
            return person != null;

        }
        private bool ParentExist(EntityBase arg1)
        {
            var connection = (object)arg1 as Connection;
            var person = (Person)(object)validationRepository.GetFullItemById(connection.ParentEntityID, "Person", typeof(Person));
            return person != null;
        }



        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            // Runs every rule registered in the constructor against the entity and returns the
            // collected failures.
            return Validate(entity);
        }
    }
}
