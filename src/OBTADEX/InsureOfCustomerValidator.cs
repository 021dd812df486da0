/*
 * Validates Connection entities that link a Person parent to one kind of child, with one
 * FluentValidation rule set per class: Insure, InvestInsure or Investment. Each constructor stores
 * the repository and SecurityContext it is given, then registers six rules. IsSatisfiedby runs
 * these rules through Validate and returns the result with the failure messages. Three rules need
 * no repository: the login check reads the SecurityContext, and the name and id checks read the
 * Connection's own fields. The other three query IValidationRepository for an existing connection
 * or for the parent and child records. The classes differ only in the child entity name and in the
 * type the child is loaded as.
 */
using FluentValidation;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.OBTADEX;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.OBTADEX
{
    /// <summary>
    /// Every rule selector hard-casts the entity to Connection, so validating any other EntityBase
    /// throws InvalidCastException instead of returning a failure.
    /// </summary>
    public class InsureOfCustomer : ITagSpecificValidator
    {
        /// <summary>
        /// Answers the duplicate-connection query and loads the parent and child records by id.
        /// </summary>
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        /// <summary>
        /// Only its UserId is read, by the login rule, so one instance gives the same login answer
        /// for every entity it validates.
        /// </summary>
        private readonly SecurityContext siteToken;

        public InsureOfCustomer(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            // Each RuleFor holds a single Must, so StopOnFirstFailure has no later check inside
            // that rule to skip.
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
              .Must(IsLoginUser)
              .WithMessage("You are not LoggedIn user");

            // With the two-argument Must, the predicate gets the whole entity first and
            // ParentEntityID second. The check itself uses the entity's four name and id fields.
            RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsConnectionAlreadyExist)
                .WithMessage("Connection already exists");

            RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsParentChildNameValid)
                .WithMessage("ParentName or ChildName is invalid for this Tag");

            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(NotSameId)
                .WithMessage("Parent and child id are same");

            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ChildExist)
                .WithMessage("Child does not exist with given ChildId");

            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ParentExist)
                .WithMessage("Parent does not exist with given ParentId");
        }

        /// <summary>
        /// Exact, case-sensitive comparison: "Person" with "Insure" passes, while "person" with
        /// "Insure", or "Person" with "InvestInsure", fails. The second argument is not used.
        /// </summary>
        private bool IsParentChildNameValid(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;
            return connection.ParentEntityName == "Person" && connection.ChildEntityName == "Insure";
        }

        /// <summary>
        /// Returns true, so the rule passes, only when the repository reports no connection with
        /// these parent and child names and ids. A true answer from IsConnectionExists becomes the
        /// "Connection already exists" failure.
        /// </summary>
        private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;
            return !validationRepository.IsConnectionExists(
                connection.ParentEntityName, 
                connection.ParentEntityID,
                connection.ChildEntityName,
                connection.ChildEntityID);
        }

        /// <summary>
        /// ParentEntityID is a string, as the Must overloads above receive it, so != compares
        /// values. "P1" against "P1" fails the rule, and "P1" against "p1" passes because the
        /// comparison is case-sensitive.
        /// </summary>
        private bool NotSameId(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            return connection.ParentEntityID != connection.ChildEntityID;
        }

        /// <summary>
        /// Ignores the entity and checks only the context given to the constructor.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1)
        {
            return siteToken.UserId != null;
        }

        private bool ChildExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;

            // A null lookup result stays null through the casts and fails the rule. A non-null
            // item that is not an Insure throws InvalidCastException instead of failing.
            var insure = (Insure)(object)validationRepository.GetFullItemById(
                connection.ChildEntityID, 
                "Insure", 
                typeof(Insure));

            return insure != null;
        }

        /// <summary>
        /// The parent is looked up under the fixed name "Person" and not under ParentEntityName, so
        /// the lookup does not depend on the name rule passing.
        /// </summary>
        private bool ParentExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;

            var person = (Person)(object)validationRepository.GetFullItemById(
                connection.ParentEntityID,
                "Person",
                typeof(Person));

            return person != null;
        }

        /// <summary>
        /// Entry point for callers: runs the rules registered in the constructor against the entity
        /// and returns FluentValidation's result, whose IsValid is false when any check failed.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }


    /// <summary>
    /// Same six checks as InsureOfCustomer, but the child must be named and loaded as InvestInsure.
    /// </summary>
    public class InvestInsureOfCustomer : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public InvestInsureOfCustomer(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
              .Must(IsLoginUser)
              .WithMessage("You are not LoggedIn user");

            RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsConnectionAlreadyExist)
                .WithMessage("Connection already exists");

            RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsParentChildNameValid)
                .WithMessage("ParentName or ChildName is invalid for this Tag");

            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(NotSameId)
                .WithMessage("Parent and child id are same");

            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ChildExist)
                .WithMessage("Child does not exist with given ChildId");

            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ParentExist)
                .WithMessage("Parent does not exist with given ParentId");
        }

        private bool IsParentChildNameValid(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;
            // Only the pair "Person" and "InvestInsure" passes, so a Connection tagged for an
            // Insure child is rejected here even when its ids are valid.
            return connection.ParentEntityName == "Person" && connection.ChildEntityName == "InvestInsure";
        }

        private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;
            // All four values go to the repository, so a match on both names and both ids is what
            // makes this rule fail.
            return !validationRepository.IsConnectionExists(
                connection.ParentEntityName, 
                connection.ParentEntityID,
                connection.ChildEntityName,
                connection.ChildEntityID);
        }

        private bool NotSameId(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            // Same string comparison as in InsureOfCustomer: equal ids such as "A7" and "A7" give
            // "Parent and child id are same".
            return connection.ParentEntityID != connection.ChildEntityID;
        }

        private bool IsLoginUser(EntityBase arg1)
        {
            return siteToken.UserId != null;
        }

        private bool ChildExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;

            // The child is fetched by ChildEntityID under the name "InvestInsure" and typed as
            // InvestInsure. A null result fails the rule with the child message.
            var investInsure = (InvestInsure)(object)validationRepository.GetFullItemById(
                connection.ChildEntityID, 
                "InvestInsure", 
                typeof(InvestInsure));

            return investInsure != null;
        }

        private bool ParentExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;

            // The parent lookup is the same in all three classes: a Person found by
            // ParentEntityID.
            var person = (Person)(object)validationRepository.GetFullItemById(
                connection.ParentEntityID,
                "Person",
                typeof(Person));

            return person != null;
        }

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }


    /// <summary>
    /// This does the same checks again, but the child must be "Investment". The Investment type
    /// comes from the LorraNo namespace, so the full name is written out.
    /// </summary>
    public class InvestmentOfCustomer : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public InvestmentOfCustomer(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            // The rule order matches the other two classes, so the failure messages come out in
            // the same sequence for each tag.
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
              .Must(IsLoginUser)
              .WithMessage("You are not LoggedIn user");

            RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsConnectionAlreadyExist)
                .WithMessage("Connection already exists");

            RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsParentChildNameValid)
                .WithMessage("ParentName or ChildName is invalid for this Tag");

            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(NotSameId)
                .WithMessage("Parent and child id are same");

            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ChildExist)
                .WithMessage("Child does not exist with given ChildId");

            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ParentExist)
                .WithMessage("Parent does not exist with given ParentId");
        }

        private bool IsParentChildNameValid(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;
            // The child name must be exactly "Investment". "InvestInsure", which shares the
            // prefix, does not pass.
            return connection.ParentEntityName == "Person" && connection.ChildEntityName == "Investment";
        }

        private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;
            return !validationRepository.IsConnectionExists(
                connection.ParentEntityName, 
                connection.ParentEntityID,
                connection.ChildEntityName,
                connection.ChildEntityID);
        }

        private bool NotSameId(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            // A Person and an Investment with the same id string fail this check even though they
            // are different entity kinds.
            return connection.ParentEntityID != connection.ChildEntityID;
        }

        private bool IsLoginUser(EntityBase arg1)
        {
            return siteToken.UserId != null;
        }

        private bool ChildExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;

            // The full type name picks the Investment class under LorraNo. If the repository
            // returned a different type, the cast would throw.
            var investment =
                (Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.LorraNo.Investment)
                    (object)
                        validationRepository.GetFullItemById(connection.ChildEntityID, "Investment",
                            typeof(Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.LorraNo.Investment));

            // A null from the repository stays null through both casts and fails the rule with
            // "Child does not exist with given ChildId".
            return investment != null;
        }

        private bool ParentExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;

            var person = (Person)(object)validationRepository.GetFullItemById(
                connection.ParentEntityID,
                "Person",
                typeof(Person));

            // Any non-null Person counts as an existing parent. None of its fields are checked.
            return person != null;
        }

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            // Same as in the other two classes: the entity must be a Connection, or the rule
            // selectors throw before any result is built.
            return Validate(entity);
        }
    }


}
