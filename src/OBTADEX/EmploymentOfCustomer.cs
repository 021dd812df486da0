/*
 * Checks that a Connection links an existing Person parent to an existing Employment child before
 * it is accepted. The constructor stores the repository and security context, then registers six
 * rules. IsSatisfiedby runs them all through the base validator and returns the combined result.
 * Each rule holds a single check, so StopOnFirstFailure never stops a later rule, and one request
 * can report several failures at once.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.OBTADEX;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SLSN;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.OBTADEX
{
    public class EmploymentOfCustomer : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;
        public EmploymentOfCustomer(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            // The selector casts the model directly, so an entity that is not a Connection throws
            // here rather than failing a rule.
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
            .Must(IsLoginUser).WithMessage("You are not LoggedIn user");

            // This two-argument Must passes both the entity and the selected ParentEntityID
            // string, but the helper reads only the entity.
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

        /// <summary>
        /// Uses exact, case-sensitive matches: Person to Employment passes, while person to
        /// Employment or Person to EntityBasedChat returns false.
        /// </summary>
        private bool IsParentChildNameValid(EntityBase arg1, string arg2)
        {
            var entity = arg1 as Connection;

            if (entity.ParentEntityName != "Person") { return false; }
            if (entity.ChildEntityName != "Employment") { return false; }

            return true;
        }

        /// <summary>
        /// Returns the negation of the lookup, so the rule passes only when no connection has the
        /// same parent name, parent id, child name and child id.
        /// </summary>
        private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2) => !validationRepository.IsConnectionExists((arg1 as Connection).ParentEntityName, (arg1 as Connection).ParentEntityID, (arg1 as Connection).ChildEntityName, (arg1 as Connection).ChildEntityID);
        private bool NotSameId(EntityBase arg1) => (arg1 as Connection).ParentEntityID != (arg1 as Connection).ChildEntityID;
        /// <summary>
        /// Ignores the entity and checks only that the injected security context carries a user id.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1) => siteToken.UserId != null;
        /// <summary>
        /// The rule fails whenever the Employment lookup returns null.
        /// </summary>
        private bool ChildExist(EntityBase arg1) => (Employment)validationRepository.GetFullItemById((arg1 as Connection).ChildEntityID, "Employment", typeof(Employment)) != null;
        private bool ParentExist(EntityBase arg1) => (Person)validationRepository.GetFullItemById((arg1 as Connection).ParentEntityID, "Person", typeof(Person)) != null;
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return base.Validate(entity);
        }
    }
}
