/*
 * Checks a proposed Connection that links an SLNProduct parent to a ProductSharedData child before
 * it is accepted. The constructor registers six FluentValidation rules, and IsSatisfiedby runs
 * them through base.Validate. The rules draw on the injected security context for the signed-in
 * user and on the validation repository for existing links and stored items. The entity must be a
 * Connection, because every rule selector casts to it and a different type throws.
 */
using FluentValidation;
using Dalsalix.Zalvalor.TagValidator;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SLSN;
 

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.OBTADEX
{
    public class ProductSharedDataOfSLNProduct : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;
        public ProductSharedDataOfSLNProduct(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;
            // Rules are registered in this order. Each rule has a single Must, so
            // StopOnFirstFailure covers only that one check.
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user");
            // This two-argument Must form receives the whole entity and the selected
            // ParentEntityID. The checks read only the entity.
            RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsConnectionAlreadyExist).WithMessage("Connection already exists");
            RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsParentChildNameValid).WithMessage("ParentName or ChildName is invalid for this Tag");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(NotSameId).WithMessage("Parent and child id are same");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ChildExist).WithMessage("Child does not exist with given ChildId");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ParentExist).WithMessage("Parent does not exist with given ParentId");
        }

        /// <summary>
        /// Passes only when the names are exactly "SLNProduct" and "ProductSharedData". String ==
        /// is case-sensitive, so "slnproduct" fails.
        /// </summary>
        bool IsParentChildNameValid(EntityBase arg1, string arg2)
        {
            Connection model = arg1 as Connection;

            return model.ParentEntityName == "SLNProduct" && model.ChildEntityName == "ProductSharedData";
        }

        /// <summary>
        /// Passes only when the repository finds no link with the same four values. A second
        /// identical link therefore gets "Connection already exists".
        /// </summary>
        private  bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
        {
              Connection connection = arg1 as Connection;
              return !validationRepository.IsConnectionExists(connection.ParentEntityName, connection.ParentEntityID, connection.ChildEntityName, connection.ChildEntityID);
        }

        /// <summary>
        /// Fails when both ids hold the same value, which would be an item linked to itself.
        /// </summary>
        bool NotSameId(EntityBase arg1)
        {
             Connection connection = arg1 as Connection;
             return connection.ParentEntityID !=  connection.ChildEntityID;
        }

        /// <summary>
        /// Ignores the entity. The outcome depends only on whether the constructor's security
        /// context holds a UserId.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1)
        {
            return siteToken.UserId != null;
        }

        /// <summary>
        /// The repository result is cast to ProductSharedData. A null result passes through the
        /// cast and fails the rule, while an object of another type makes the cast throw.
        /// </summary>
        bool ChildExist(EntityBase arg1)
        {
            Connection connection = arg1 as Connection;
            ProductSharedData childItem = (ProductSharedData)this.validationRepository.GetFullItemById(connection.ChildEntityID, "ProductSharedData", typeof(ProductSharedData));
            return childItem !=  null;
        }
        bool ParentExist(EntityBase arg1)
        {
            Connection connection = arg1 as Connection;
            SLNProduct parentItem = (SLNProduct)this.validationRepository.GetFullItemById(connection.ParentEntityID, "SLNProduct", typeof(SLNProduct));
            return parentItem !=  null;
        }

        /// <summary>
        /// Callers enter here, and the registered rules run against the entity.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(Dalsalix.Zalvalor.Entity.EntityBase entity)
       {
           return base.Validate(entity);
       }
    }
}
