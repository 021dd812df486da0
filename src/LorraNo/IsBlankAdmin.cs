/*
 * Registers one rule for entities whose runtime type is exactly Person, but its predicate
 * IsPositiveValue returns true for every input, so the "Is not admin" message is never reported
 * and every entity passes.
 */
using FluentValidation;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.LorraNo
{
    public class IsBlankAdmin : ITagSpecificValidator
    {
        private readonly SecurityContext siteToken;
        private readonly ISimpleLogger ecapLogger;
        private readonly IValidationRepository validationRepository;

        public IsBlankAdmin(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.siteToken = siteToken;
            this.ecapLogger = ecapLogger;
            this.validationRepository = validationRepository;

            When(model => model.GetType() == typeof(Person), () =>
            {
                // The rule targets the whole Person rather than one property, so the predicate
                // receives the entity itself.
                RuleFor(model => ((Person)model)).Cascade(CascadeMode.StopOnFirstFailure).Must(IsPositiveValue).WithMessage("Is not admin");


            });
        }

        private bool IsPositiveValue(EntityBase entity)
        {
            return true;
        }

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
