/*
 * Checks a Connection entity under this tag: the caller must be signed in, and the link must be
 * Person-to-Person, not already stored, point at two existing Person records and not join a record
 * to itself. The constructor registers FluentValidation rules that read the stored security
 * context and query the validation repository. IsSatisfiedby runs them all and returns the
 * combined result. Each rule is separate, so one call can report several messages at once.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PRIVALIO
{
    public class AdvisorOfPerson : ITagSpecificValidator
    {
        private readonly SecurityContext siteToken;
        private readonly ISimpleLogger ecapLogger;
        private readonly IValidationRepository validationRepository;

        public AdvisorOfPerson(IValidationRepository validationRepository,
                                    ISimpleLogger ecapLogger, 
                                    SecurityContext siteToken)
        {
            this.siteToken = siteToken;
            this.ecapLogger = ecapLogger;
            this.validationRepository = validationRepository;

            // The type test is exact, so any other entity type, including a subclass of
            // Connection, gets no rules and validates as valid.
            When(model => model.GetType() == typeof(Connection), () =>
                {
                    // Passes whenever the security context holds any user id; the outcome depends
                    // only on that context.
                    RuleFor(model => ((Connection)model).ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure)
                                    .Must(IsLoginUser).WithMessage("You are not LoggedIn user");

                    // The predicate returns true only when the repository finds no stored
                    // connection with the same two names and ids, so a duplicate fails with this
                    // message.
                    RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure)
                                    .Must(IsConnectionAlreadyExist).WithMessage("Connection already exists");
                    RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure)
                                    .Must(IsParentChildNameValid).WithMessage("ParentName or ChildName is invalid for this Tag");

                    RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
                                    .Must(ParentPersonExist).WithMessage("There is no person for this parent id");
                    RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
                                    .Must(ChildPersonExist).WithMessage("There is no person for this child id");
                    RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
                                    .Must(NotSameId).WithMessage("Parent and child id are same");
                });
        }

        /// <summary>
        /// The comparison is ordinal and case-sensitive: "Person" on both sides passes, while
        /// "person" or another entity name on either side fails.
        /// </summary>
        private bool IsParentChildNameValid(EntityBase arg1, string arg2)
        {
            var entity = (Connection)arg1;
            return entity.ParentEntityName == "Person" && entity.ChildEntityName == "Person";
        }
        private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
        {
            var entity = (Connection)arg1;
            return !validationRepository.IsConnectionExists(entity.ParentEntityName, entity.ParentEntityID, entity.ChildEntityName, entity.ChildEntityID);
        }

        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.UserId != null;
        }
        /// <summary>
        /// Loads the record by the parent id as a Person; a null result, meaning nothing was found,
        /// fails the rule.
        /// </summary>
        private bool ParentPersonExist(EntityBase arg1)
        {
            var entity = (Connection)arg1;
            var person = (Person)validationRepository.GetFullItemById(entity.ParentEntityID, "Person", typeof(Person));
            return person != null;
        }
        /// <summary>
        /// Same lookup as for the parent, keyed by the child id.
        /// </summary>
        private bool ChildPersonExist(EntityBase arg1)
        {
            var entity = (Connection)arg1;
            var person = (Person)validationRepository.GetFullItemById(entity.ChildEntityID, "Person", typeof(Person));
            return person != null;
        }
        /// <summary>
        /// The ids are compared as strings by value, so "A1" and "a1" count as different and pass.
        /// </summary>
        private bool NotSameId(EntityBase arg1)
        {
            var entity = (Connection)arg1;
            return entity.ParentEntityID != entity.ChildEntityID;
        }

        /// <summary>
        /// Runs every registered rule against the entity; an entity that is not exactly a
        /// Connection returns a result with no errors.
        /// </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
