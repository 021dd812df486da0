/*
 * Checks that a Connection links a Person parent to a Country child. The constructor stores the
 * repository and security context and registers six rules guarded by an exact-type test, and
 * IsSatisfiedby returns what Validate collects. Here PersonExist and CountryExist are attached to
 * the ParentEntityID and ChildEntityID properties, so they take the entity and the id string
 * rather than the whole Connection.
 */
using FluentValidation;

// ReSharper disable CheckNamespace
namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PRIVALIO
// ReSharper restore CheckNamespace
{
    public class CountryOfPerson : Dalsalix.Zalvalor.TagValidator.ITagSpecificValidator
    {
        private readonly Dalsalix.Zalvalor.Infrastructure.SecurityContext siteToken;
        private readonly Dalsalix.Zalvalor.Infrastructure.ISimpleLogger ecapLogger;
        private readonly Dalsalix.Zalvalor.TagValidator.IValidationRepository validationRepository;

        public CountryOfPerson(Dalsalix.Zalvalor.TagValidator.IValidationRepository validationRepository, Dalsalix.Zalvalor.Infrastructure.ISimpleLogger ecapLogger, Dalsalix.Zalvalor.Infrastructure.SecurityContext siteToken)
            : base()
        {
            this.siteToken = siteToken;
            this.ecapLogger = ecapLogger;
            this.validationRepository = validationRepository;
            // An entity whose type is not exactly Connection gets no rules and passes; the guard
            // is also why the as-casts below are never null.
            When(model => model.GetType() == typeof(Dalsalix.Zalvalor.Entity.Connection),
                () =>
                {
                    // Rules run in the order registered, and each one runs regardless of earlier
                    // failures, so a result can carry the login, duplicate, name, id, person and
                    // country messages together.
                    RuleFor(model => ((Dalsalix.Zalvalor.Entity.Connection)model).ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(IsLoginUser).WithMessage("You are not LoggedIn user");
                    // The duplicate check runs before the name check, so the repository is queried
                    // even when the names are not Person and Country.
                    RuleFor(model => ((Dalsalix.Zalvalor.Entity.Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(IsConnectionAlreadyExist).WithMessage("Connection already exists");
                    RuleFor(model => ((Dalsalix.Zalvalor.Entity.Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(IsParentChildNameValid).WithMessage("ParentName or ChildName is invalid for this Tag");
                    RuleFor(model => (Dalsalix.Zalvalor.Entity.Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(NotSameId).WithMessage("Parent and child id are same");
                    RuleFor(model => ((Dalsalix.Zalvalor.Entity.Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(PersonExist).WithMessage("There is no person for this id");
                    RuleFor(model => ((Dalsalix.Zalvalor.Entity.Connection)model).ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(CountryExist).WithMessage("There in no country for this id");
                });
        }

        private bool IsParentChildNameValid(Dalsalix.Zalvalor.Entity.EntityBase arg1, string arg2)
        {
            var conn = arg1 as Dalsalix.Zalvalor.Entity.Connection;
            // Case-sensitive equality with both literals; null names fail.
            return conn.ParentEntityName == "Person" && conn.ChildEntityName == "Country";
        }

        private bool IsConnectionAlreadyExist(Dalsalix.Zalvalor.Entity.EntityBase arg1, string arg2)
        {
            var conn = arg1 as Dalsalix.Zalvalor.Entity.Connection;
            // Passes only when IsConnectionExists returns false for these four values; an already
            // stored link fails.
            return !(validationRepository.IsConnectionExists(conn.ParentEntityName, conn.ParentEntityID, conn.ChildEntityName, conn.ChildEntityID));
        }
        private bool NotSameId(Dalsalix.Zalvalor.Entity.EntityBase arg1)
        {
            var conn = arg1 as Dalsalix.Zalvalor.Entity.Connection;
            // String inequality: two null ids are equal and fail, as do "5" and "5".
            return conn.ParentEntityID != conn.ChildEntityID;
        }

        private bool IsLoginUser(Dalsalix.Zalvalor.Entity.EntityBase arg1, string arg2)
        {
            // Only a null UserId fails; both arguments are ignored.
            return this.siteToken.UserId != null;
        }

        private bool PersonExist(Dalsalix.Zalvalor.Entity.EntityBase arg1, string arg2)
        {
            var conn = arg1 as Dalsalix.Zalvalor.Entity.Connection;
            // The string argument is the ParentEntityID the rule selected, but the lookup reads
            // the id from the entity instead.
            var person = (Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PlatformDataService.Person)validationRepository.GetFullItemById(conn.ParentEntityID, "Person", typeof(Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PlatformDataService.Person));
            return person != default(Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PlatformDataService.Person);
        }
        private bool CountryExist(Dalsalix.Zalvalor.Entity.EntityBase arg1, string arg2)
        {
            var conn = arg1 as Dalsalix.Zalvalor.Entity.Connection;
            var country = (Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PlatformDataService.Country)validationRepository.GetFullItemById(conn.ChildEntityID, "Country", typeof(Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PlatformDataService.Country));
            // A lookup result equal to default(Country) fails the rule with the child-id message.
            return country != default(Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PlatformDataService.Country);
        }
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(Dalsalix.Zalvalor.Entity.EntityBase entity)
        {
            return this.Validate(entity);
        }
    }
}
