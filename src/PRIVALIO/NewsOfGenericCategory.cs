/*
 * Validates a Connection that links a GenericCategory parent to a Product child. The constructor
 * registers FluentValidation rules through When, so they run only when the entity's runtime type
 * is exactly Connection, and IsSatisfiedby runs them. The rules require a non-null user id, a
 * parent category found in the repository by ParentEntityID and a child product found by
 * ChildEntityID.
 */
using Dalsalix.Zalvalor.DataDefination.Core.Generic;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SAA;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;
using FluentValidation;
using FluentValidation.Results;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PRIVALIO
{
    public class NewsOfGenericCategory : ITagSpecificValidator
    {
        /// <summary>
        /// Supplies the user id that IsLoginUser checks.
        /// </summary>
        private readonly SecurityContext siteToken;
        private readonly ISimpleLogger ecapLogger;
        private readonly IValidationRepository validationRepository;

        public NewsOfGenericCategory(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.siteToken = siteToken;
            this.ecapLogger = ecapLogger;
            this.validationRepository = validationRepository;

            // Init runs once, here, and every rule it adds is guarded by this predicate, so any
            // other entity type, including a subclass of Connection, passes with no failures.
            When(model => model.GetType() == typeof (Connection), Init);
        }


        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            // Both arguments are ignored, and only a null UserId fails, so an empty string passes.
            return siteToken.UserId != null;
        }

        private bool ParentCategoryExist(EntityBase arg1)
        {
            var connectionEntity = arg1 as Connection;
            // A null lookup result means no category exists. The When guard keeps arg1 a
            // Connection, so the as-cast does not yield null here.
            var category = (GenericCategory)validationRepository.GetFullItemById(connectionEntity.ParentEntityID, "GenericCategory", typeof(GenericCategory));
            return category != null;
        }

        private bool ChildNewsExist(EntityBase arg1)
        {
            var connectionEntity = arg1 as Connection;
            var news = (Product)validationRepository.GetFullItemById(connectionEntity.ChildEntityID, "Product", typeof(Product));
            return news != null;
        }


        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return base.Validate(entity);
        }

        private void Init()
        {
            // Every rule is evaluated even after an earlier one fails, so both repository lookups
            // run for a caller who is not logged in too, and all messages come back in one result.
            RuleFor(model => ((Connection)model).ChildEntityID).Cascade(CascadeMode.Continue)
                .Must(IsLoginUser).WithMessage("You are not LoggedIn user");

            RuleFor(model => (Connection)model).Cascade(CascadeMode.Continue)
               .Must(ParentCategoryExist)
               .WithMessage("There is no Category for this parent id");

            RuleFor(model => (Connection)model).Cascade(CascadeMode.Continue)
                .Must(ChildNewsExist)
                .WithMessage("There is no News for this child id");

        }
    }
}
