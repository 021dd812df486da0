/*
 * Decides whether a proposed link from a Retirement parent to a CustomerResource child may be
 * created. Six rules registered in the constructor run against the Connection when IsSatisfiedby
 * calls Validate. They require a non-null user id in the injected security context, no existing
 * link with the same names and ids, the exact names Retirement and CustomerResource, differing
 * parent and child ids, and both records being found by the repository.
 */
using FluentValidation;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.OBTADEX;

using Dalsalix.Zalvalor.TagValidator;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SLSN;
namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.OBTADEX
{
    public class CustomerResourceOfRetirement : ITagSpecificValidator 
    {
        /// <summary>
        /// Used by the duplicate check and by both existence checks.
        /// </summary>
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger zalvalorLogger;
        private readonly SecurityContext siteToken;

        public CustomerResourceOfRetirement(IValidationRepository validationRepository, ISimpleLogger zalvalorLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.zalvalorLogger = zalvalorLogger;
            this.siteToken = siteToken;
            // The selectors cast directly to Connection, so a non-Connection entity throws rather
            // than failing a rule.
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user");

            // The ParentEntityID chosen as the rule property arrives as the predicate's second
            // argument and is not read; the predicate works from the whole Connection.
            RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsConnectionAlreadyExist).WithMessage("Connection already exists");
            RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsParentChildNameValid).WithMessage("ParentName or ChildName is invalid for this Tag");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(NotSameId).WithMessage("Parent and child id are same");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ChildExist).WithMessage("Child does not exist with given ChildId");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ParentExist).WithMessage("Parent does not exist with given ParentId");
        }

        private bool IsParentChildNameValid(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;
            // Both names must match exactly, with case: a ChildEntityName of "customerresource"
            // fails.
            return (connection.ParentEntityName == "Retirement"
                    && connection.ChildEntityName == "CustomerResource");
        }
        private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;
            // The repository reports whether the link exists, and the negation turns "exists" into
            // a failure, so only a new Retirement/CustomerResource pairing passes.
            return !validationRepository.IsConnectionExists(connection.ParentEntityName, connection.ParentEntityID, connection.ChildEntityName, connection.ChildEntityID);
        }
        private bool NotSameId(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            // For example, parent and child ids that are both 42 fail with "Parent and child id
            // are same".
            return connection.ParentEntityID != connection.ChildEntityID;
        }
        private bool IsLoginUser(EntityBase arg1)
        {
            // Only a null UserId fails; the Connection itself is ignored.
            return siteToken.UserId != null;
        }

        private bool ChildExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            var item = (CustomerResource)validationRepository.GetFullItemById(connection.ChildEntityID, "CustomerResource", typeof(CustomerResource));
            return item != null;
        }
        private bool ParentExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            // A missing parent comes back as null, which this cast keeps as null, so the rule
            // fails; an object of another type would make the cast throw.
            var item = (Retirement)validationRepository.GetFullItemById(connection.ParentEntityID, "Retirement", typeof(Retirement));
            return item != null;
        }

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return this.Validate(entity);
        }
    }
}
