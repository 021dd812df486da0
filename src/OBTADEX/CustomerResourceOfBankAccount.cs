/*
 * Checks a proposed Connection whose parent is a BankAccount and whose child is a
 * CustomerResource. The constructor sets up six independent FluentValidation rules, and
 * IsSatisfiedby evaluates all of them through base.Validate. Each rule wraps a single predicate,
 * so a failure never stops later rules, and the result can list several messages at once. The
 * parent and child checks query the repository with different type names and types.
 */
using FluentValidation;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.OBTADEX;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.OBTADEX
{
    public class CustomerResourceOfBankAccount : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger zalvalorLogger;
        private readonly SecurityContext siteToken;

        public CustomerResourceOfBankAccount(IValidationRepository validationRepository, ISimpleLogger zalvalorLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.zalvalorLogger = zalvalorLogger;
            this.siteToken = siteToken;
            // The explicit cast in each rule expression requires a Connection; any other
            // EntityBase throws InvalidCastException before a predicate runs.
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsLoginUser).WithMessage("You are not LoggedIn user");
            // The rule is on ParentEntityID so that Must passes (entity, value); the value lands
            // in arg2 and is not read.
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
            // The direction matters: parent "BankAccount" with child "CustomerResource" passes,
            // but the same names swapped fail, because each side is compared with case-sensitive
            // string equality.
            if (con.ParentEntityName == "BankAccount" && con.ChildEntityName == "CustomerResource")
            {
                return true;
            }
            return false;
        }

        private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
        {
            Connection con = arg1 as Connection;
            // Passes all four fields, so the duplicate check is tied to this exact parent and
            // child pair under these names. Finding the link makes the rule fail.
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
            // Equal IDs fail even though parent and child are of different types here, so an ID
            // shared across the two entity stores is also rejected.
            if (con.ParentEntityID == con.ChildEntityID)
            {
                return false;
            }
            return true;
        }

        private bool IsLoginUser(EntityBase arg1)
        {
            // The check depends only on the SecurityContext captured in the constructor, not on
            // the entity being validated.
            if (siteToken.UserId == null)
            {
                return false;
            }
            return true;
        }

        private bool ChildExist(EntityBase arg1)
        {
            Connection con = arg1 as Connection;
            // Loaded as a CustomerResource, so a null result or an item of another type fails the
            // child check.
            CustomerResource child = validationRepository.GetFullItemById(con.ChildEntityID, "CustomerResource", typeof(CustomerResource)) as CustomerResource;
            if (child == null)
            {
                return false;
            }
            return true;
        }

        private bool ParentExist(EntityBase entity)
        {
            Connection con = entity as Connection;
            // The parent is looked up as a BankAccount; a missing or differently typed item comes
            // back null from the as-cast.
            BankAccount parent = validationRepository.GetFullItemById(con.ParentEntityID, "BankAccount", typeof(BankAccount)) as BankAccount;
            if (parent == null)
            {
                return false;
            }
            return true;
        }
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            // Calls base.Validate, which runs every rule from the constructor.
            return base.Validate(entity);
        }
    }
}
