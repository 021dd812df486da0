/*
 * Validates a PELROMEX Clip by requiring its CameraId to hold text, using IsNotEmpty inside a When
 * block that matches only the exact Clip runtime type. IsSatisfiedby returns Validate's result for
 * the entity passed in.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PELROMEX
{
    public class IsValidClip : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public IsValidClip(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            // The check is GetType() equality, so an instance of a subclass of Clip is not checked
            // by this rule.
            this.When(model => (model.GetType() == typeof(Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PELROMEX.Clip)), () =>
            {
                // Only the CameraId's presence is checked. A null, empty or whitespace-only value
                // fails with "PELROMEX.CLIP.INVALID".
                DefaultValidatorOptions.WithMessage<EntityBase, string>(
                    DefaultValidatorExtensions.Must<EntityBase, string>(
                        DefaultValidatorOptions.Cascade<EntityBase, string>(
                            this.RuleFor(model => ((Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PELROMEX.Clip)model).CameraId), CascadeMode.StopOnFirstFailure)
                        , this.IsNotEmpty), "PELROMEX.CLIP.INVALID");
            });
        }

        /// <summary>
        /// Returns false for null, "" and whitespace such as a lone tab. Any other string passes,
        /// including one that names no existing camera.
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
