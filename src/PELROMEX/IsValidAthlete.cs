/*
 * Gives the PELROMEX Athlete entity a tag validator. The constructor keeps the repository, logger
 * and security context, then opens a When block gated on the model's runtime type being exactly
 * Athlete. That block registers no rules, so IsSatisfiedby, which hands the entity to Validate,
 * gets no failures from this class's own rules.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PELROMEX
{
    public class IsValidAthlete : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public IsValidAthlete(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            // The test is GetType() equality rather than is, so an instance of a subclass of
            // Athlete does not enter the block.
            this.When(model => (model.GetType() == typeof(Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PELROMEX.Athlete)), () =>
            {
            });
        }

        private bool IsNotEmpty(string arg)
        {
            return !string.IsNullOrWhiteSpace(arg);
        }

        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
