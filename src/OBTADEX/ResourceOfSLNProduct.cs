/*
 * Checks a proposed Connection that links an SLNProduct parent to a Resource child before it is
 * accepted. Six FluentValidation rules are set up in the constructor and run by IsSatisfiedby via
 * base.Validate. These rules check the signed-in user from the security context, use the
 * validation repository to look for a duplicate link and for both items, and compare the entity
 * names and ids. Every selector casts the entity to Connection, so passing any other EntityBase
 * throws.
 */
using FluentValidation;
using Dalsalix.Zalvalor.TagValidator;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SLSN;
 

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.OBTADEX
{
    public class ResourceOfSLNProduct : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;
        public ResourceOfSLNProduct(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;
            // Each rule holds one Must, so its StopOnFirstFailure setting has only that single
            // check to stop.
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user");
            // The two-argument Must overload supplies the entity and ParentEntityID. Only the
            // entity is used.
            RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsConnectionAlreadyExist).WithMessage("Connection already exists");
            RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsParentChildNameValid).WithMessage("ParentName or ChildName is invalid for this Tag");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(NotSameId).WithMessage("Parent and child id are same");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ChildExist).WithMessage("Child does not exist with given ChildId");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ParentExist).WithMessage("Parent does not exist with given ParentId");
        }

        /// <summary>
        /// Requires the exact, case-sensitive pair "SLNProduct" and "Resource". The parent and
        /// child roles cannot be swapped.
        /// </summary>
        bool IsParentChildNameValid(EntityBase arg1, string arg2)
        {
            Connection model = arg1 as Connection;

            return model.ParentEntityName == "SLNProduct" && model.ChildEntityName == "Resource";
        }

        /// <summary>
        /// Returns true when no stored connection matches the parent name, parent id, child name
        /// and child id. A match makes the rule fail.
        /// </summary>
        private  bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
        {
              Connection connection = arg1 as Connection;
              return !validationRepository.IsConnectionExists(connection.ParentEntityName, connection.ParentEntityID, connection.ChildEntityName, connection.ChildEntityID);
        }

        /// <summary>
        /// Rejects a link whose parent and child ids are equal.
        /// </summary>
        bool NotSameId(EntityBase arg1)
        {
             Connection connection = arg1 as Connection;
             return connection.ParentEntityID !=  connection.ChildEntityID;
        }

        /// <summary>
        /// Passes whenever the security context has a non-null UserId, whatever entity is given.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1)
        {
            return siteToken.UserId != null;
        }

        /// <summary>
        /// Fetches the child by ChildEntityID as a Resource. A null result fails the rule, and a
        /// result of another type makes the cast throw.
        /// </summary>
        bool ChildExist(EntityBase arg1)
        {
            Connection connection = arg1 as Connection;
            Resource childItem = (Resource)this.validationRepository.GetFullItemById(connection.ChildEntityID, "Resource", typeof(Resource));
            return childItem !=  null;
        }
        /// <summary>
        /// The parent is fetched by ParentEntityID under the SLNProduct name and type.
        /// </summary>
        bool ParentExist(EntityBase arg1)
        {
            Connection connection = arg1 as Connection;
            SLNProduct parentItem = (SLNProduct)this.validationRepository.GetFullItemById(connection.ParentEntityID, "SLNProduct", typeof(SLNProduct));
            return parentItem !=  null;
        }

        /// <summary>
        /// Returns FluentValidation's result for all registered rules.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(Dalsalix.Zalvalor.Entity.EntityBase entity)
       {
           return base.Validate(entity);
       }
    }
}
