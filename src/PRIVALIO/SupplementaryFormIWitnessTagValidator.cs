/*
 * Validates the witness fields of a SupplementaryFormI. The constructor registers one length rule
 * per field for both witnesses, and IsSatisfiedby runs them all through Validate and returns the
 * combined result. Each failing field adds its own error.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Zalvalor.DataDefination.Core.Workflow;
using Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PRIVALIO
{
    public class SupplementaryFormIWitnessTagValidator : ITagSpecificValidator<SupplementaryFormI>
    {
        public SupplementaryFormIWitnessTagValidator()
        {
            // One message is shared by all eight rules, so failures are told apart only by the
            // property each one names.
            string message = "Maximum character exceeded.";

            // The When guard skips null or empty values, so a blank field always passes; only
            // filled fields go to ValidatorHelpers.IsTextLengthValid, whose limit decides failure.
            RuleFor(p => p.WitnessFirstWitnessName).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.WitnessFirstWitnessName)).WithMessage(message);
            RuleFor(p => p.WitnessFirstWitnessNRIC).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.WitnessFirstWitnessNRIC)).WithMessage(message);
            RuleFor(p => p.WitnessFirstWitnessAddress).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.WitnessFirstWitnessAddress)).WithMessage(message);
            RuleFor(p => p.WitnessFirstWitnesTelephone).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.WitnessFirstWitnesTelephone)).WithMessage(message);
            RuleFor(p => p.WitnessSecondtWitnessName).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.WitnessSecondtWitnessName)).WithMessage(message);
            RuleFor(p => p.WitnessSecondtWitnessNRIC).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.WitnessSecondtWitnessNRIC)).WithMessage(message);
            RuleFor(p => p.WitnessSecondWitnessAddress).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.WitnessSecondWitnessAddress)).WithMessage(message);
            RuleFor(p => p.WitnessSecondWitnesTelephone).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.WitnessSecondWitnesTelephone)).WithMessage(message);
        }

        /// <summary>
        /// The result lists every failed field and is valid when no filled field breaks its length
        /// check.
        /// </summary>
        public override ValidationResult IsSatisfiedby(SupplementaryFormI entity)
        {
            return Validate(entity);
        }
    }

   
}
