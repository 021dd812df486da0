/*
 * Applies one rule to entities whose runtime type is exactly Connection, and that rule's predicate
 * returns false. Every such Connection therefore fails with "Post Must exist", while any other
 * entity type validates with no errors.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.Alfred;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SAA;
using  Core = Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators
{
    public class ThreadForRMTagValidator : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public ThreadForRMTagValidator(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;
            When(model => model.GetType() == typeof(Entity.Connection), () =>
            {
                RuleFor(model => ((Connection)model).ParentEntityID)
                    .Cascade(CascadeMode.Continue)
                    .Must(BeSatisfiedByBusiness).WithMessage("Post Must exist");
                
            });
        }

        /// <summary>
        /// Ignores both the entity and the parent ID it is given, so the outcome never depends on
        /// repository data.
        /// </summary>
        private bool BeSatisfiedByBusiness(EntityBase arg1, string arg2)
        {
            return false;
        }

        /// <summary>
        /// Validate reports the single failure against the ParentEntityID property.
        /// </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return this.Validate(entity);
        }
    }
}
