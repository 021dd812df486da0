/*
 * Checks a Connection that links a Person parent to a Goals child before it is accepted. The
 * constructor wires six predicates into FluentValidation rules. IsSatisfiedby runs them all
 * through Validate and returns the combined result. The predicates read the connection's names and
 * IDs, the injected security context, and repository lookups for an existing link and for both
 * referenced entities.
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
    public class GoalOfCustomer : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger zalvalorLogger;
        private readonly SecurityContext siteToken;

        public GoalOfCustomer(IValidationRepository validationRepository, ISimpleLogger zalvalorLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.zalvalorLogger = zalvalorLogger;
            this.siteToken = siteToken;

            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user");
            // This rule and the next target ParentEntityID, so their failures are reported under
            // that property name even though the predicates read the whole connection.
            RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsConnectionAlreadyExist).WithMessage("Connection already exists");
            RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsParentChildNameValid).WithMessage("ParentName or ChildName is invalid for this Tag");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(NotSameId).WithMessage("Parent and child id are same");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ChildExist).WithMessage("Child does not exist with given ChildId");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ParentExist).WithMessage("Parent does not exist with given ParentId");
        }
        private bool IsParentChildNameValid(EntityBase arg1, string arg2)
        {
            var argType = (object)arg1 as Connection;
            // Both names must match exactly. For example, parent "Person" with child "Goal" fails
            // because the child must be "Goals".
            return argType.ParentEntityName == "Person" && argType.ChildEntityName == "Goals";
        }
        private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
        {
            var connection = (object)arg1 as Connection;
            // The result is negated, so true means no matching link exists yet and the rule
            // passes.
            return !validationRepository.IsConnectionExists(connection.ParentEntityName, connection.ParentEntityID, connection.ChildEntityName, connection.ChildEntityID);
        }
        private bool NotSameId(EntityBase arg1)
        {
            var connection = (object)arg1 as Connection;
            // For example, parent ID 7 with child ID 7 fails with "Parent and child id are same".
            return connection.ParentEntityID != connection.ChildEntityID;
        }
        private bool IsLoginUser(EntityBase arg1)
        {
            return ((object)siteToken.UserId != null);
        }

        private bool ChildExist(EntityBase arg1)
        {
            var connection = (object)arg1 as Connection;
            // The child is resolved under the type name Goals; null from the repository means it
            // does not exist.
            var person = (Goals)(object)validationRepository.GetFullItemById(connection.ChildEntityID, "Goals", typeof(Goals));
            return person != null;

        }
        private bool ParentExist(EntityBase arg1)
        {
            var connection = (object)arg1 as Connection;
            // The parent is resolved as a Person; a null result fails the rule with the parent
            // message.
            var person = (Person)(object)validationRepository.GetFullItemById(connection.ParentEntityID, "Person", typeof(Person));
            return person != null;
        }



        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            // Entry point for callers; every registered rule is evaluated and its failures are
            // collected in the returned result.
            return Validate(entity);
        }
    }
}
