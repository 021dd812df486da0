/*
 * Checks the length of eleven free-text fields of an SgChangeOfInvestmentStrategy. Each rule calls
 * ValidatorHelpers.IsTextLengthValid only when its field is non-empty, and every rule reports the
 * same message on failure. IsSatisfiedby runs all the rules and returns the combined result.
 */
using FluentValidation;
using Dalsalix.Zalvalor.DataDefination.Core.Workflow;
using Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow;
using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.People
{
    public class SgChangeOfInvestmentStrategyTagValidator : ITagSpecificValidator<SgChangeOfInvestmentStrategy>
    {
        public SgChangeOfInvestmentStrategyTagValidator()
        {

            // The text is shared, so every length failure reads the same; only the property name
            // in each failure tells them apart.
            const string message = "Maximum character limit exceeded.";

            // The When condition lets null and empty values pass without calling the helper, so a
            // missing contract number is not an error here. The same pattern holds for every rule
            // below.
            RuleFor(p => p.ContractNumber).Must(ValidatorHelpers.IsTextLengthValid)
                .When(p => !string.IsNullOrEmpty(p.ContractNumber))
                .WithMessage(message);

            RuleFor(p => p.FirstPolicyholderSalutation).Must(ValidatorHelpers.IsTextLengthValid)
                .When(p => !string.IsNullOrEmpty(p.FirstPolicyholderSalutation))
                .WithMessage(message);

            RuleFor(p => p.FirstPolicyholderNameOrCorporateName).Must(ValidatorHelpers.IsTextLengthValid)
                .When(p => !string.IsNullOrEmpty(p.FirstPolicyholderNameOrCorporateName))
                .WithMessage(message);

            RuleFor(p => p.FirstPolicyholderFirstName).Must(ValidatorHelpers.IsTextLengthValid)
                .When(p => !string.IsNullOrEmpty(p.FirstPolicyholderFirstName))
                .WithMessage(message);

            RuleFor(p => p.FirstPolicyholderUniqueIdentityNumber).Must(ValidatorHelpers.IsTextLengthValid)
                .When(p => !string.IsNullOrEmpty(p.FirstPolicyholderUniqueIdentityNumber))
                .WithMessage(message);

            // The second policyholder fields are optional: when none of them is supplied, all four
            // of their rules are skipped.
            RuleFor(p => p.SecondPolicyholderSalutation).Must(ValidatorHelpers.IsTextLengthValid)
                .When(p => !string.IsNullOrEmpty(p.SecondPolicyholderSalutation))
                .WithMessage(message);

            RuleFor(p => p.SecondPolicyholderNameOrCorporateName).Must(ValidatorHelpers.IsTextLengthValid)
                .When(p => !string.IsNullOrEmpty(p.SecondPolicyholderNameOrCorporateName))
                .WithMessage(message);

            RuleFor(p => p.SecondPolicyholderFirstName).Must(ValidatorHelpers.IsTextLengthValid)
                .When(p => !string.IsNullOrEmpty(p.SecondPolicyholderFirstName))
                .WithMessage(message);

            RuleFor(p => p.SecondPolicyholderUniqueIdentityNumber).Must(ValidatorHelpers.IsTextLengthValid)
                .When(p => !string.IsNullOrEmpty(p.SecondPolicyholderUniqueIdentityNumber))
                .WithMessage(message);

            // The option and its details are checked separately, so details may be supplied
            // without an option and still pass.
            RuleFor(p => p.ProposedInvestmentStrategyOption).Must(ValidatorHelpers.IsTextLengthValid)
                .When(p => !string.IsNullOrEmpty(p.ProposedInvestmentStrategyOption))
                .WithMessage(message);

            RuleFor(p => p.ProposedInvestmentStrategyOptionDetails).Must(ValidatorHelpers.IsTextLengthValid)
                .When(p => !string.IsNullOrEmpty(p.ProposedInvestmentStrategyOptionDetails))
                .WithMessage(message);


        }
        /// <summary>
        /// Each rule is independent, so two over-long fields produce two errors with the same
        /// message in one result.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(SgChangeOfInvestmentStrategy entity)
        {
            return Validate(entity);
        }
    }
}
