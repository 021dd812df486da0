/*
 * Checks a proposed Connection between two Person entities before it is accepted. The constructor
 * registers six FluentValidation rules, and IsSatisfiedby runs them all on the entity. Each rule
 * holds one predicate, so StopOnFirstFailure does not stop the other rules: every rule is
 * evaluated and each failure adds its own message. The existence checks go through the repository,
 * and the login check reads only the SecurityContext given at construction.
 */
using FluentValidation;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.OBTADEX;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.OBTADEX
{
    public class CustomerOfAdvisor : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger zalvalorLogger;
        private readonly SecurityContext siteToken;

        public CustomerOfAdvisor(IValidationRepository validationRepository, ISimpleLogger zalvalorLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.zalvalorLogger = zalvalorLogger;
            this.siteToken = siteToken;
            // Every rule casts the entity to Connection, so any other EntityBase throws
            // InvalidCastException during validation instead of producing a failure message.
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsLoginUser).WithMessage("You are not LoggedIn user");
            // Targeting ParentEntityID only selects the two-argument Must overload; the predicate
            // reads the whole Connection from its first argument and ignores the property value.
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
            // The comparison is case-sensitive: "Person" to "Person" passes, while "person" as
            // either name, or any other entity name, fails.
            if (con.ParentEntityName == "Person" && con.ChildEntityName == "Person")
            {
                return true;
            }
            return false;
        }

        private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
        {
            Connection con = arg1 as Connection;
            // The lookup uses both names and both IDs. A true result means the link is a
            // duplicate, so the method returns false and the rule fails.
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
            // Example: ParentEntityID "7" with ChildEntityID "7" fails, which stops a Person from
            // being connected to itself.
            if (con.ParentEntityID == con.ChildEntityID)
            {
                return false;
            }
            return true;
        }

        private bool IsLoginUser(EntityBase arg1)
        {
            // The entity argument is ignored, and only a null UserId fails.
            if (siteToken.UserId == null)
            {
                return false;
            }
            return true;
        }

        private bool ChildExist(EntityBase arg1)
        {
            Connection con = arg1 as Connection;
            // The as-cast turns both a missing item and an item of another type into null, and
            // either one fails the rule.
            Person person = validationRepository.GetFullItemById(con.ChildEntityID, "Person", typeof(Person)) as Person;
            if (person == null)
            {
                return false;
            }
            return true;
        }

        private bool ParentExist(EntityBase arg1)
        {
            Connection con = arg1 as Connection;
            Person person = validationRepository.GetFullItemById(con.ParentEntityID, "Person", typeof(Person)) as Person;
            if (person == null)
            {
                return false;
            }
            return true;
        }
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            // The result holds one message for each failed rule.
            return base.Validate(entity);
        }

    }
}
