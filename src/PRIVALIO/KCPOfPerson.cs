/*
 * Validates a Connection that links one Person to another. Under an exact-type guard, the
 * constructor registers six FluentValidation rules: a login check, duplicate detection, name
 * checks, repository lookups for both ends, and distinct ids. IsSatisfiedby runs these rules and
 * returns every failure collected. Each predicate casts its argument to Connection, which holds
 * because the guard admits only Connection instances.
 */
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;
using FluentValidation;
using FluentValidation.Results;
using System.Linq.Expressions;
using Dalsalix.Zalvalor.DataDefination.Core.Workflow;
namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PRIVALIO
{
    public class KCPOfPerson : ITagSpecificValidator
    {
        private readonly SecurityContext siteToken;
        private readonly ISimpleLogger ecapLogger;
        private readonly IValidationRepository validationRepository;
        public KCPOfPerson(IValidationRepository validationRepository, ISimpleLogger ecapLogger,SecurityContext siteToken)
        {
            this.siteToken = siteToken;
            this.ecapLogger = ecapLogger;
            this.validationRepository = validationRepository;
            this.When(model => model.GetType() == typeof(Connection), () =>{
                // The login check sits on ChildEntityID, so its failure is reported under that
                // property name rather than ParentEntityID.
                this.RuleFor(model => ((Connection)model).ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user");

		        this.RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsConnectionAlreadyExist).WithMessage("Connection already exists");
                this.RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsParentChildNameValid).WithMessage("ParentName or ChildName is invalid for this Tag");
				// These three rules select the whole Connection instead of a property, so their
				// predicates receive the connection as their single argument.
				this.RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ParentPersonExist).WithMessage("There is no person for this parent id");
				this.RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ChildPersonExist).WithMessage("There is no person for this child id");
				this.RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(NotSameId).WithMessage("Parent and child id are same");
            });
        }
        private bool IsParentChildNameValid(EntityBase arg1, string arg2)
        {
            var model = (Connection)arg1;
            // Uses ordinal, case-sensitive string equality. "person" on either side, or any other
            // entity name, fails the rule.
            return  model.ParentEntityName == "Person" && model.ChildEntityName == "Person";
        }
        
        private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
        {
            var model = (Connection)arg1;
            // Negated so the rule passes only when the repository finds no connection with the
            // same parent and child names and ids. Re-submitting an existing link therefore fails
            // with "Connection already exists".
            return !validationRepository.IsConnectionExists(model.ParentEntityName, model.ParentEntityID, model.ChildEntityName, model.ChildEntityID);
        }
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.UserId != null;
        }
		
		private bool ParentPersonExist(EntityBase arg1)
        {
            var model = (Connection)arg1;
			// A null lookup result casts to null and fails the rule. A non-null result that is not
			// a Person would make the cast throw instead.
			var person=(Person) validationRepository.GetFullItemById(model.ParentEntityID, "Person",typeof(Person));
			return person!=null;
        }
		private bool ChildPersonExist(EntityBase arg1)
        {
            var model = (Connection)arg1;
			// The same lookup as for the parent, keyed by ChildEntityID, so each end of the link
			// must resolve to a stored Person.
			var person=(Person) validationRepository.GetFullItemById(model.ChildEntityID, "Person",typeof(Person));
			return person!=null;
        }
		private bool NotSameId(EntityBase arg1)
        {
            var model = (Connection)arg1;
			// The ids are strings, so this comparison is ordinal and case-sensitive. "P1" and "p1"
			// count as different ids and pass.
			return model.ParentEntityID!=model.ChildEntityID;
        }
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return this.Validate(entity);
        }
    }
}
