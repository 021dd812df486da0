/*
 * Checks the eight witness text fields of a SupplementaryFormH using FluentValidation rules that
 * the constructor registers once. IsSatisfiedby then runs them all through Validate. Each field is
 * checked by ValidatorHelpers.IsTextLengthValid only when it holds text, so null or empty witness
 * details always pass. Every failure carries the same message.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Zalvalor.DataDefination.Core.Workflow;
using Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow;
using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PRIVALIO
{
    public class AlphaPlusJointSupplementaryFormHWitnessTagValidator : ITagSpecificValidator<SupplementaryFormH>
    {
        public AlphaPlusJointSupplementaryFormHWitnessTagValidator()
        {
            // One message is shared by all eight rules, so the text never says which field failed.
            // The property name recorded on each failure is what tells them apart.
            var errorMessage = "Maximum character limit exceeded.";

            // The When guard skips the Must check for null or empty values, so a missing witness
            // detail is never reported here. Only a non-empty value that IsTextLengthValid rejects
            // produces a failure.
            RuleFor(p => p.FirstWitnessName)
                .Must(ValidatorHelpers.IsTextLengthValid)
                .When(p => !string.IsNullOrEmpty(p.FirstWitnessName))
                .WithMessage(errorMessage);

            RuleFor(p => p.FirstWitnessNRIC)
                .Must(ValidatorHelpers.IsTextLengthValid)
                .When(p => !string.IsNullOrEmpty(p.FirstWitnessNRIC))
                .WithMessage(errorMessage);

            RuleFor(p => p.FirstWitnessAddress)
                .Must(ValidatorHelpers.IsTextLengthValid)
                .When(p => !string.IsNullOrEmpty(p.FirstWitnessAddress))
                .WithMessage(errorMessage);

            RuleFor(p => p.FirstWitnesTelephone)
                .Must(ValidatorHelpers.IsTextLengthValid)
                .When(p => !string.IsNullOrEmpty(p.FirstWitnesTelephone))
                .WithMessage(errorMessage);

            // The second witness's four rules mirror the first witness's and run independently of
            // them. One entity can therefore yield up to eight failures, one per field.
            RuleFor(p => p.SecondtWitnessName)
                .Must(ValidatorHelpers.IsTextLengthValid)
                .When(p => !string.IsNullOrEmpty(p.SecondtWitnessName))
                .WithMessage(errorMessage);

            RuleFor(p => p.SecondtWitnessNRIC)
                .Must(ValidatorHelpers.IsTextLengthValid)
                .When(p => !string.IsNullOrEmpty(p.SecondtWitnessNRIC))
                .WithMessage(errorMessage);

            RuleFor(p => p.SecondWitnessAddress)
                .Must(ValidatorHelpers.IsTextLengthValid)
                .When(p => !string.IsNullOrEmpty(p.SecondWitnessAddress))
                .WithMessage(errorMessage);

            RuleFor(p => p.SecondWitnesTelephone)
                .Must(ValidatorHelpers.IsTextLengthValid)
                .When(p => !string.IsNullOrEmpty(p.SecondWitnesTelephone))
                .WithMessage(errorMessage);
        }

        /// <summary>
        /// This is the entry point for tag validation. It runs every rule registered in the
        /// constructor and returns all failures together, not just the first one found.
        /// </summary>
        public override ValidationResult IsSatisfiedby(SupplementaryFormH entity)
        {
            return Validate(entity);
        }
    }
}
