/*
 * Checks that a Connection links a Person parent to a Product child. The constructor stores the
 * repository and security context, then registers six rules under an exact-type guard, and
 * IsSatisfiedby runs them through Validate. Three predicates query validationRepository: one for
 * an existing link, one for the parent Person and one for the child Product. Each rule reports its
 * own message, so one call can return several failures.
 */
using FluentValidation;

// ReSharper disable CheckNamespace
namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PRIVALIO
// ReSharper restore CheckNamespace
{
    public class CarrierOfPerson : Dalsalix.Zalvalor.TagValidator.ITagSpecificValidator
    {
        private readonly Dalsalix.Zalvalor.Infrastructure.SecurityContext siteToken;
        private readonly Dalsalix.Zalvalor.Infrastructure.ISimpleLogger ecapLogger;
        private readonly Dalsalix.Zalvalor.TagValidator.IValidationRepository validationRepository;

        public CarrierOfPerson(Dalsalix.Zalvalor.TagValidator.IValidationRepository validationRepository, Dalsalix.Zalvalor.Infrastructure.ISimpleLogger ecapLogger, Dalsalix.Zalvalor.Infrastructure.SecurityContext siteToken)
            : base()
        {
            this.siteToken = siteToken;
            this.ecapLogger = ecapLogger;
            this.validationRepository = validationRepository;
            // Only an entity whose runtime type is exactly Connection gets rules; any other
            // EntityBase, even one derived from Connection, passes with no errors. This guard is
            // why the predicates below can use the result of as without a null check.
            When(model => model.GetType() == typeof(Dalsalix.Zalvalor.Entity.Connection),
                () =>
                {
                    // StopOnFirstFailure only ends this rule's own chain, which holds a single
                    // Must, so all six rules run in order even after a failure, and the repository
                    // lookups still happen.
                    RuleFor(model => ((Dalsalix.Zalvalor.Entity.Connection)model).ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(IsLoginUser).WithMessage("You are not LoggedIn user");
                    RuleFor(model => ((Dalsalix.Zalvalor.Entity.Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(IsConnectionAlreadyExist).WithMessage("Connection already exists");
                    RuleFor(model => ((Dalsalix.Zalvalor.Entity.Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(IsParentChildNameValid).WithMessage("ParentName or ChildName is invalid for this Tag");
                    RuleFor(model => (Dalsalix.Zalvalor.Entity.Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(NotSameId).WithMessage("Parent and child id are same");
                    RuleFor(model => (Dalsalix.Zalvalor.Entity.Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(PersonExist).WithMessage("There is no person for this parent id");
                    RuleFor(model => (Dalsalix.Zalvalor.Entity.Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(ProductExist).WithMessage("There is no product for this child id");
                });
        }

        private bool IsParentChildNameValid(Dalsalix.Zalvalor.Entity.EntityBase arg1, string arg2)
        {
            var conn = arg1 as Dalsalix.Zalvalor.Entity.Connection;
            // Exact, case-sensitive match: "person" or "Products" fails this rule.
            return conn.ParentEntityName == "Person" && conn.ChildEntityName == "Product";
        }

        private bool IsConnectionAlreadyExist(Dalsalix.Zalvalor.Entity.EntityBase arg1, string arg2)
        {
            var conn = arg1 as Dalsalix.Zalvalor.Entity.Connection;
            // True means the repository reports no link with these four values, so the rule passes
            // for a new link and fails for one already stored.
            return !(validationRepository.IsConnectionExists(conn.ParentEntityName, conn.ParentEntityID, conn.ChildEntityName, conn.ChildEntityID));
        }
        private bool NotSameId(Dalsalix.Zalvalor.Entity.EntityBase arg1)
        {
            var conn = arg1 as Dalsalix.Zalvalor.Entity.Connection;
            // Ordinal string comparison: "17" and "17" fail, while "17" and "017" pass.
            return conn.ParentEntityID != conn.ChildEntityID;
        }

        private bool IsLoginUser(Dalsalix.Zalvalor.Entity.EntityBase arg1, string arg2)
        {
            // Ignores both arguments; only a null UserId on the context passed to the constructor
            // fails.
            return this.siteToken.UserId != null;
        }

        private bool PersonExist(Dalsalix.Zalvalor.Entity.EntityBase arg1)
        {
            var conn = arg1 as Dalsalix.Zalvalor.Entity.Connection;
            var person = (Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PlatformDataService.Person)validationRepository.GetFullItemById(conn.ParentEntityID, "Person", typeof(Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PlatformDataService.Person));
            // A lookup result equal to default(Person) fails the rule; the parent id is looked up
            // as a Person whatever ParentEntityName holds.
            return person != default(Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PlatformDataService.Person);
        }
        private bool ProductExist(Dalsalix.Zalvalor.Entity.EntityBase arg1)
        {
            var conn = arg1 as Dalsalix.Zalvalor.Entity.Connection;
            var country = (Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SAA.Product)validationRepository.GetFullItemById(conn.ChildEntityID, "Product", typeof(Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SAA.Product));
            return country != default(Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SAA.Product);
        }

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(Dalsalix.Zalvalor.Entity.EntityBase entity)
        {
            return this.Validate(entity);
        }

    }
}
