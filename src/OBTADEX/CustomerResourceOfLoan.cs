/*
 * Decides whether a proposed link from a Loan parent to a CustomerResource child may be created.
 * The constructor registers six rules on the incoming Connection, and IsSatisfiedby runs them
 * through Validate and returns the collected failures. The rules require a non-null user id in the
 * injected security context, no identical link already in the repository, the exact tag names, two
 * different ids, and both records being loadable by id.
 */
using FluentValidation;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.OBTADEX;

using Dalsalix.Zalvalor.TagValidator;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SLSN;
namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.OBTADEX
{
    public class CustomerResourceOfLoan : ITagSpecificValidator 
    {
        /// <summary>
        /// Serves the duplicate-link lookup and both record loads; the login, name and id-equality
        /// checks do not touch it.
        /// </summary>
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger zalvalorLogger;
        private readonly SecurityContext siteToken;

        public CustomerResourceOfLoan(IValidationRepository validationRepository, ISimpleLogger zalvalorLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.zalvalorLogger = zalvalorLogger;
            this.siteToken = siteToken;
            // Each selector casts the entity to Connection, so any other entity type throws here
            // instead of producing a rule failure. The cascade setting covers only the single
            // check inside each rule.
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user");

            // The selected ParentEntityID reaches the predicate as its second argument, which the
            // predicate ignores in favour of the whole Connection.
            RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsConnectionAlreadyExist).WithMessage("Connection already exists");
            RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsParentChildNameValid).WithMessage("ParentName or ChildName is invalid for this Tag");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(NotSameId).WithMessage("Parent and child id are same");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ChildExist).WithMessage("Child does not exist with given ChildId");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ParentExist).WithMessage("Parent does not exist with given ParentId");
        }

        private bool IsParentChildNameValid(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;
            // Plain string equality is case-sensitive, so a parent named "loan" fails this rule.
            return (connection.ParentEntityName == "Loan"
                    && connection.ChildEntityName == "CustomerResource");
        }
        private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;
            // Negated so the rule passes for a new link: if the repository already holds this
            // Loan/CustomerResource pair with the same ids, the method returns false and
            // "Connection already exists" is reported.
            return !validationRepository.IsConnectionExists(connection.ParentEntityName, connection.ParentEntityID, connection.ChildEntityName, connection.ChildEntityID);
        }
        private bool NotSameId(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            return connection.ParentEntityID != connection.ChildEntityID;
        }
        private bool IsLoginUser(EntityBase arg1)
        {
            // Only a null UserId fails; the entity argument is not examined.
            return siteToken.UserId != null;
        }

        private bool ChildExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            // A null from the repository casts to null and fails the rule, while a returned object
            // of another type would make this cast throw.
            var item = (CustomerResource)validationRepository.GetFullItemById(connection.ChildEntityID, "CustomerResource", typeof(CustomerResource));
            return item != null;
        }
        private bool ParentExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            var item = (Loan)validationRepository.GetFullItemById(connection.ParentEntityID, "Loan", typeof(Loan));
            return item != null;
        }

        /// <summary>
        /// Rule failures come back inside the result rather than as exceptions; callers check its
        /// IsValid and Errors.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return this.Validate(entity);
        }
    }
}
