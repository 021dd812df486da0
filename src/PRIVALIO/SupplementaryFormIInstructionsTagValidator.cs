/*
 * Checks five text fields of a SupplementaryFormI for length through
 * ValidatorHelpers.IsTextLengthValid and reports any field that fails with the same message.
 * IsSatisfiedby runs the rules through Validate. Each field is checked independently, so several
 * can fail together, and the property name in each error tells them apart.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Zalvalor.DataDefination.Core.Workflow;
using Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow;
using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PRIVALIO
{
    public class SupplementaryFormIInstructionsTagValidator : ITagSpecificValidator<SupplementaryFormI>
    {
        public SupplementaryFormIInstructionsTagValidator()
        {
            // Shared by all five rules.
            var commonValidationMessage = "Maximum character exceeded.";

            // The When guard skips null and empty values, so a blank field always passes. The
            // length limit itself lives in IsTextLengthValid.
            RuleFor(p => p.InsPlanName)
                .Must(ValidatorHelpers.IsTextLengthValid)
                .When(p => !string.IsNullOrEmpty(p.InsPlanName))
                .WithMessage(commonValidationMessage);
            RuleFor(p => p.InsSumAssured)
                .Must(ValidatorHelpers.IsTextLengthValid)
                .When(p => !string.IsNullOrEmpty(p.InsSumAssured))
                .WithMessage(commonValidationMessage);
            RuleFor(p => p.InsInsurerName)
                .Must(ValidatorHelpers.IsTextLengthValid)
                .When(p => !string.IsNullOrEmpty(p.InsInsurerName))
                .WithMessage(commonValidationMessage);

            RuleFor(p => p.InsPolicyholderName)
                .Must(ValidatorHelpers.IsTextLengthValid)
                .When(p => !string.IsNullOrEmpty(p.InsPolicyholderName))
                .WithMessage(commonValidationMessage);

            // Same pattern as the fields above: checked only when non-empty.
            RuleFor(p => p.InsNric)
                .Must(ValidatorHelpers.IsTextLengthValid)
                .When(p => !string.IsNullOrEmpty(p.InsNric))
                .WithMessage(commonValidationMessage);
        }

        public override ValidationResult IsSatisfiedby(SupplementaryFormI entity)
        {
            return Validate(entity);
        }
    }
}
