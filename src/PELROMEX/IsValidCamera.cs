/*
 * Validates a PELROMEX Camera by requiring a Name that is not null, empty or whitespace, checked
 * by IsNotEmpty inside a When block keyed on the exact Camera type. IsSatisfiedby passes the
 * entity to Validate. Other entity types fall outside the block and get no failure from this rule.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PELROMEX
{
    public class IsValidCamera : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public IsValidCamera(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            // This is an exact type match, so a model whose runtime type derives from Camera is
            // skipped.
            this.When(model => (model.GetType() == typeof(Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PELROMEX.Camera)), () =>
            {
                // A null, empty or whitespace-only Name fails with the key
                // "PELROMEX.CAMERA.INVALID" rather than a readable sentence.
                DefaultValidatorOptions.WithMessage<EntityBase, string>(
                    DefaultValidatorExtensions.Must<EntityBase, string>(
                        DefaultValidatorOptions.Cascade<EntityBase, string>(
                            this.RuleFor(model => ((Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PELROMEX.Camera)model).Name), CascadeMode.StopOnFirstFailure)
                        , this.IsNotEmpty), "PELROMEX.CAMERA.INVALID");
            });
        }

        /// <summary>
        /// For example, "" and "  " give false, while "Cam1" gives true.
        /// </summary>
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
