/*
 * Caps the length of five free-text fields on a SupplementaryFormH, each with
 * ValidatorHelpers.IsTextLengthValid and the same message. IsSatisfiedby runs these rules and
 * returns the result.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Zalvalor.DataDefination.Core.Workflow;
using Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow;
using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PRIVALIO
{
    public class AlphaPlusJointSupplementaryFormHInstructionsTagValidator : ITagSpecificValidator<SupplementaryFormH>
    {
        public AlphaPlusJointSupplementaryFormHInstructionsTagValidator()
        {
            var literal = "Maximum character limit exceeded.";
            // Null or empty values skip the check through When, so an unfilled field never fails
            // and only filled fields reach the helper.
            RuleFor(p => p.PlanName).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.PlanName)).WithMessage(literal);
            RuleFor(p => p.SumAssured).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.SumAssured)).WithMessage(literal);
            RuleFor(p => p.InsurerName).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.InsurerName)).WithMessage(literal);
            RuleFor(p => p.PolicyholderName).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.PolicyholderName)).WithMessage(literal);
            // Only the length of Nric is tested here, not its format.
            RuleFor(p => p.Nric).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.Nric)).WithMessage(literal);
        }

        public override ValidationResult IsSatisfiedby(SupplementaryFormH entity)
        {
            return Validate(entity);
        }
    }
}
