/*
 * Validates a Connection linking a Person parent to a PersonIdentification child for this tag. The
 * constructor builds the rule set once. Each call to IsSatisfiedby then runs all six rules through
 * Validate: logged-in user, no duplicate link, the exact entity names, differing ids, and child
 * and parent present in the repository. The failures come back together in one ValidationResult.
 * The shared repository is queried three times per call: once for the existing link and once for
 * each end.
 */
using FluentValidation;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SLSN;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.OBTADEX
{
    public class PersonIdentificationOfCustomer : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;
        public PersonIdentificationOfCustomer(IValidationRepository validationRepository,
                                       ISimpleLogger ecapLogger,
                                       SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            // Registered first, the login rule does not stop later rules: an anonymous caller
            // still triggers the repository lookups for the connection, the child and the parent,
            // and every failing message is reported together.
            this.RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
                                                    .Must(IsLoginUser).WithMessage("You are not LoggedIn user");

            // This Must form receives the root entity plus the ParentEntityID value, which the
            // check ignores in favour of the full Connection.
            this.RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure)
                                                                     .Must(IsConnectionAlreadyExist).WithMessage("Connection already exists");

            this.RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure)
                                                                     .Must(IsParentChildNameValid).WithMessage("ParentName or ChildName is invalid for this Tag");

            this.RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
                                                    .Must(NotSameId).WithMessage("Parent and child id are same");

            this.RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
                                                    .Must(ChildExist).WithMessage("Child does not exist with given ChildId");

            this.RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
                                                    .Must(ParentExist).WithMessage("Parent does not exist with given ParentId");
        }

        private bool IsParentChildNameValid(EntityBase arg1, string arg2)
        {
            var model = arg1 as Connection;
            // Both names must match exactly; ChildEntityName "NetworkPartner" with parent "Person"
            // fails here, because that pair belongs to a different tag's validator.
            return model.ParentEntityName == "Person" && model.ChildEntityName == "PersonIdentification";
        }

        private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
        {
            var model = arg1 as Connection;
            // The rule passes when the repository finds no link for these four values, so a second
            // request for the same Person and PersonIdentification fails with "Connection already
            // exists".
            return !this.validationRepository.IsConnectionExists(model.ParentEntityName,
                                                                model.ParentEntityID, 
                                                                model.ChildEntityName, 
                                                                model.ChildEntityID);
        }

        private bool NotSameId(EntityBase arg1)
        {
            var model = arg1 as Connection;
            return model.ParentEntityID != model.ChildEntityID;
        }
        private bool IsLoginUser(EntityBase arg1)
        {
            return siteToken.UserId != null;
        }

        private bool ChildExist(EntityBase arg1)
        {
            var entity = arg1 as Connection;
            // The child is looked up by ChildEntityID under the name "PersonIdentification"; a
            // null return fails the rule with the child message.
            var personIdentification = (PersonIdentification)this.validationRepository.GetFullItemById(entity.ChildEntityID, "PersonIdentification", typeof(PersonIdentification));

            return personIdentification != null;
        }

        private bool ParentExist(EntityBase arg1)
        {
            var entity = arg1 as Connection;

            // The parent is loaded as a Person by ParentEntityID; only a null result fails the
            // rule.
            var person = (Person)this.validationRepository.GetFullItemById(entity.ParentEntityID, "Person", typeof(Person));

            return person != null;
        }

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return this.Validate(entity);
        }
    }
}
