/*
 * Checks a proposed Connection from a Person parent to a CustomerResource child. The constructor
 * declares six FluentValidation rules, and IsSatisfiedby runs them together on the entity. Each
 * rule carries one predicate, so StopOnFirstFailure cannot skip the other rules: every check runs,
 * and each failure adds its own message to the result. The predicates read the cast Connection,
 * use the repository for the duplicate and existence lookups, and use the stored SecurityContext
 * for the login check.
 */
using FluentValidation;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.OBTADEX;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.OBTADEX
{
    public class CustomerResourceOfCustomer : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger zalvalorLogger;
        private readonly SecurityContext siteToken;

        public CustomerResourceOfCustomer(IValidationRepository validationRepository, ISimpleLogger zalvalorLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.zalvalorLogger = zalvalorLogger;
            this.siteToken = siteToken;
            // Each expression casts the entity to Connection directly, so a non-Connection entity
            // throws InvalidCastException rather than failing a rule.
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsLoginUser).WithMessage("You are not LoggedIn user");
            // ParentEntityID is only the rule target that gives Must its two-argument form; the
            // predicate receives the ID as arg2 and does not use it.
            RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsConnectionAlreadyExist).WithMessage("Connection already exists");
            RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsParentChildNameValid).WithMessage("ParentName or ChildName is invalid for this Tag");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(NotSameId).WithMessage("Parent and child id are same");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ChildExist).WithMessage("Child does not exist with given ChildId");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ParentExist).WithMessage("Parent does not exist with given ParentId");

        }
        private bool IsParentChildNameValid(EntityBase arg1, string arg2)
        {
            Connection con = arg1 as Connection;
            // The names must match exactly and in this order: "Person" parent with
            // "CustomerResource" child passes, but "CustomerResource" parent with "Person" child
            // fails.
            if (con.ParentEntityName == "Person" && con.ChildEntityName == "CustomerResource")
            {
                return true;
            }
            return false;
        }

        private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
        {
            Connection con = arg1 as Connection;
            // A true answer from the repository means this parent-child link is already stored, so
            // the method returns false to fail the rule.
            bool connectionExist = this.validationRepository.IsConnectionExists(con.ParentEntityName, con.ParentEntityID, con.ChildEntityName, con.ChildEntityID);
            if (connectionExist)
            {
                return false;
            }
            return true;
        }

        private bool NotSameId(EntityBase arg1)
        {
            Connection con = arg1 as Connection;
            // Example: parent "12" and child "12" fail; parent "12" and child "13" pass this rule.
            if (con.ParentEntityID == con.ChildEntityID)
            {
                return false;
            }
            return true;
        }

        private bool IsLoginUser(EntityBase arg1)
        {
            // Only a null UserId fails, whatever the entity holds.
            if (siteToken.UserId == null)
            {
                return false;
            }
            return true;
        }

        private bool ChildExist(EntityBase arg1)
        {
            Connection con = arg1 as Connection;
            // The child is fetched as a CustomerResource. A null lookup or an item of another type
            // both fail through the as-cast.
            CustomerResource child = validationRepository.GetFullItemById(con.ChildEntityID, "CustomerResource", typeof(CustomerResource)) as CustomerResource;
            if (child == null)
            {
                return false;
            }
            return true;
        }

        private bool ParentExist(EntityBase arg1)
        {
            Connection con = arg1 as Connection;
            // The parent side is resolved as a Person, which matches the parent name required by
            // IsParentChildNameValid.
            Person parent = validationRepository.GetFullItemById(con.ParentEntityID, "Person", typeof(Person)) as Person;
            if (parent == null)
            {
                return false;
            }
            return true;
        }
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            // Runs all six rules and returns their combined result.
            return base.Validate(entity);
        }
    }
}
