/*
 * Validates a Connection from an SLNProduct parent to a Partner child under this tag. Six rules
 * registered in the constructor require a logged-in user and no existing link for the same names
 * and ids. They also require the exact parent and child names, different parent and child ids, and
 * a Partner and an SLNProduct that the repository can load by those ids. IsSatisfiedby hands the
 * entity to Validate, which runs each rule and collects every failure.
 */
using FluentValidation;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SLSN;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.OBTADEX
{
    public class PartnerOfSLNProduct : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;
        public PartnerOfSLNProduct(IValidationRepository validationRepository,
                                       ISimpleLogger ecapLogger,
                                       SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            // Rules run in registration order, but none depends on another passing, so a single
            // call can report several of these messages together.
            this.RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
                                                    .Must(IsLoginUser).WithMessage("You are not LoggedIn user");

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
            // Only this exact pair passes; a Connection with the names swapped, Partner as parent
            // and SLNProduct as child, fails here.
            return model.ParentEntityName == "SLNProduct" && model.ChildEntityName == "Partner";
        }

        private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
        {
            var model = arg1 as Connection;
            // IsConnectionExists returns true when the link is already stored, and the negation
            // turns that into a rule failure with "Connection already exists".
            return !this.validationRepository.IsConnectionExists(model.ParentEntityName,
                                                                model.ParentEntityID, 
                                                                model.ChildEntityName, 
                                                                model.ChildEntityID);
        }

        private bool NotSameId(EntityBase arg1)
        {
            var model = arg1 as Connection;
            // With parent and child ids both "42" this rule fails, while ChildExist and
            // ParentExist still run and look that same id up as a Partner and as an SLNProduct.
            return model.ParentEntityID != model.ChildEntityID;
        }
        private bool IsLoginUser(EntityBase arg1)
        {
            return siteToken.UserId != null;
        }

        private bool ChildExist(EntityBase arg1)
        {
            var entity = arg1 as Connection;
            // Only a null result fails the rule; any item the repository returns for ChildEntityID
            // passes.
            var partner = (Partner)this.validationRepository.GetFullItemById(entity.ChildEntityID, "Partner", typeof(Partner));

            return partner != null;
        }

        private bool ParentExist(EntityBase arg1)
        {
            var entity = arg1 as Connection;

            var product = (SLNProduct)this.validationRepository.GetFullItemById(entity.ParentEntityID, "SLNProduct", typeof(SLNProduct));

            return product != null;
        }

        /// <summary>
        /// Returns FluentValidation's ValidationResult, whose Errors hold the message of each
        /// failed rule; IsValid is true only when none failed.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return this.Validate(entity);
        }
    }
}
