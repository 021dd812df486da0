/*
 * Caps the length of free-text fields on a SupplementaryFormG. Five short fields go through the
 * shared ValidatorHelpers.IsTextLengthValid check, and AmendedDetails is capped at 5000
 * characters, with all of them reporting the same message. IsSatisfiedby runs these rules and
 * returns the result.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Zalvalor.DataDefination.Core.Workflow;
using Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow;
using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PRIVALIO
{
    public class AlphaPlusJointSupplementaryFormGTagValidator : ITagSpecificValidator<SupplementaryFormG>
    {
        public AlphaPlusJointSupplementaryFormGTagValidator()
        {
            var literal = "Maximum character limit exceeded.";
            // The When guard skips null or empty values, so blank fields always pass and the
            // helper never receives them.
            RuleFor(p => p.PolicyNumber).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.PolicyNumber)).WithMessage(literal);
            RuleFor(p => p.InsuredPersonFullName).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.InsuredPersonFullName)).WithMessage(literal);
            RuleFor(p => p.InsuredPersonGivenDoc).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.InsuredPersonGivenDoc)).WithMessage(literal);
            RuleFor(p => p.PolicyholderFullName).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.PolicyholderFullName)).WithMessage(literal);
            RuleFor(p => p.PolicyholderUniqueIdNo).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.PolicyholderUniqueIdNo)).WithMessage(literal);
            // A 5000-character text passes; 5001 characters fails.
            RuleFor(p => p.AmendedDetails).MaximumLength(5000).When(p => !string.IsNullOrEmpty(p.AmendedDetails)).WithMessage(literal);
        }

        /// <summary>
        /// Each field that fails adds its own entry to the returned result, so several can be
        /// reported together.
        /// </summary>
        public override ValidationResult IsSatisfiedby(SupplementaryFormG entity)
        {
            return Validate(entity);
        }
    }
}
