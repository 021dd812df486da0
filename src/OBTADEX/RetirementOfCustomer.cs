/*
 * Checks a proposed Connection that links a Person parent to a Retirement child before it is
 * accepted. The constructor registers six FluentValidation rules, and IsSatisfiedby applies them
 * through base.Validate. The rules use the security context to confirm a signed-in user and the
 * validation repository to rule out an existing identical link and to load both items. Each
 * selector casts the entity to Connection, so only Connection instances can be validated.
 */
using FluentValidation;
using Dalsalix.Zalvalor.TagValidator;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SLSN;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PlatformDataService;
 

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.OBTADEX
{
    public class RetirementOfCustomer : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;
        public RetirementOfCustomer(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;
            // StopOnFirstFailure is set per rule, and each rule has just one Must, so the setting
            // acts on that one check.
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user");
            // With a two-argument Must, FluentValidation passes the root entity and the selected
            // ParentEntityID. The entity alone drives the check.
            RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsConnectionAlreadyExist).WithMessage("Connection already exists");
            RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsParentChildNameValid).WithMessage("ParentName or ChildName is invalid for this Tag");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(NotSameId).WithMessage("Parent and child id are same");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ChildExist).WithMessage("Child does not exist with given ChildId");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ParentExist).WithMessage("Parent does not exist with given ParentId");
        }

        /// <summary>
        /// Only ParentEntityName "Person" with ChildEntityName "Retirement" passes, compared
        /// case-sensitively. For example, parent "Person" with child "Resource" fails.
        /// </summary>
        bool IsParentChildNameValid(EntityBase arg1, string arg2)
        {
            Connection model = arg1 as Connection;

            return model.ParentEntityName == "Person" && model.ChildEntityName == "Retirement";
        }

        /// <summary>
        /// Negates the repository lookup, so the rule passes when the exact four-value link is
        /// absent and fails when it is already stored.
        /// </summary>
        private  bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
        {
              Connection connection = arg1 as Connection;
              return !validationRepository.IsConnectionExists(connection.ParentEntityName, connection.ParentEntityID, connection.ChildEntityName, connection.ChildEntityID);
        }

        /// <summary>
        /// Equal ids fail, since a connection may not point back to its own parent.
        /// </summary>
        bool NotSameId(EntityBase arg1)
        {
             Connection connection = arg1 as Connection;
             return connection.ParentEntityID !=  connection.ChildEntityID;
        }

        /// <summary>
        /// Only the constructor-supplied security context matters here. A null UserId fails the
        /// rule.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1)
        {
            return siteToken.UserId != null;
        }

        /// <summary>
        /// Loads the child as a Retirement. The rule fails on a null result, and the cast throws if
        /// another type comes back.
        /// </summary>
        bool ChildExist(EntityBase arg1)
        {
            Connection connection = arg1 as Connection;
            Retirement childItem = (Retirement)this.validationRepository.GetFullItemById(connection.ChildEntityID, "Retirement", typeof(Retirement));
            return childItem !=  null;
        }
        /// <summary>
        /// The parent lookup uses the Person name and type with ParentEntityID.
        /// </summary>
        bool ParentExist(EntityBase arg1)
        {
            Connection connection = arg1 as Connection;
            Person parentItem = (Person)this.validationRepository.GetFullItemById(connection.ParentEntityID, "Person", typeof(Person));
            return parentItem !=  null;
        }

        /// <summary>
        /// Validates the entity against the rules registered in the constructor.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(Dalsalix.Zalvalor.Entity.EntityBase entity)
       {
           return base.Validate(entity);
       }
    }
}
