/*
 * Checks a Connection that links a Loan parent to a FixedAsset child. The constructor registers
 * six FluentValidation rules, and IsSatisfiedby runs them through Validate, so the returned
 * ValidationResult carries the message of each failed rule. The rules cover a user in the security
 * context, no duplicate link, the exact entity names, distinct IDs, and both IDs resolving through
 * the repository.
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
    public class FixedAssetOfLoan : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger zalvalorLogger;
        private readonly SecurityContext siteToken;

        public FixedAssetOfLoan(IValidationRepository validationRepository, ISimpleLogger zalvalorLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.zalvalorLogger = zalvalorLogger;
            this.siteToken = siteToken;

            // Each rule holds a single Must, so StopOnFirstFailure has no later check within that
            // rule to skip. The lambdas hard-cast the model, so every entity validated here must
            // be a Connection.
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user");
            RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsConnectionAlreadyExist).WithMessage("Connection already exists");
            RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsParentChildNameValid).WithMessage("ParentName or ChildName is invalid for this Tag");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(NotSameId).WithMessage("Parent and child id are same");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ChildExist).WithMessage("Child does not exist with given ChildId");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ParentExist).WithMessage("Parent does not exist with given ParentId");
        }
        /// <summary>
        /// Bound to a property rule, so FluentValidation passes the whole model as arg1 and the
        /// ParentEntityID value as arg2; only arg1 is read. String == is case-sensitive, so a
        /// ParentEntityName of "loan" fails.
        /// </summary>
        private bool IsParentChildNameValid(EntityBase arg1, string arg2)
        {
            var argType = (object)arg1 as Connection;
            return argType.ParentEntityName == "Loan" && argType.ChildEntityName == "FixedAsset";
        }
        /// <summary>
        /// Returns true when the repository finds no connection with these four values. A new link
        /// passes; a duplicate gives false and the "Connection already exists" message.
        /// </summary>
        private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
        {
            var connection = (object)arg1 as Connection;
            return !validationRepository.IsConnectionExists(connection.ParentEntityName, connection.ParentEntityID, connection.ChildEntityName, connection.ChildEntityID);
        }
        private bool NotSameId(EntityBase arg1)
        {
            var connection = (object)arg1 as Connection;
            return connection.ParentEntityID != connection.ChildEntityID;
        }
        /// <summary>
        /// Reads only the injected SecurityContext, never the entity, so every connection checked
        /// by this instance gets the same answer.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1)
        {
            return ((object)siteToken.UserId != null);
        }

        private bool ChildExist(EntityBase arg1)
        {
            var connection = (object)arg1 as Connection;
            // A null result from the lookup counts as a missing child.
            var person = (FixedAsset)(object)validationRepository.GetFullItemById(connection.ChildEntityID, "FixedAsset", typeof(FixedAsset));
            return person != null;

        }
        private bool ParentExist(EntityBase arg1)
        {
            var connection = (object)arg1 as Connection;
            var person = (Loan)(object)validationRepository.GetFullItemById(connection.ParentEntityID, "Loan", typeof(Loan));
            return person != null;
        }



        /// <summary>
        /// Returns the result of Validate unchanged; IsValid is false if any rule failed.
        /// </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
