/*
 * Checks that the text fields of a loss-insurance policy stay within a length limit. The
 * constructor registers one FluentValidation rule per field for the first and second policy
 * holder. Each rule is wrapped in a When clause, so a null or empty field is skipped instead of
 * being reported. IsSatisfiedby runs every registered rule against the entity and returns all
 * failures together. Every failure carries the same message, so only the property name in the
 * result tells them apart.
 */
using Dalsalix.Zalvalor.DataDefination.Core.Workflow;
using Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow;
using Dalsalix.Zalvalor.TagValidator;
using FluentValidation.Results;
using FluentValidation;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PRIVALIO
{
    public class LossInsurancePolicyTagValidator : ITagSpecificValidator<LossInsurancePolicy>
    {
        public LossInsurancePolicyTagValidator()
        {
            // One message is shared by every rule, so a caller has to read the failing property
            // name to see which field is too long.
            const string message = "Maximum character limit exceeded.";

            // The empty check runs before the length rule, so IsTextLengthValid only ever receives
            // text with at least one character; an empty policy number gives no failure at all.
            When(p => !string.IsNullOrEmpty(p.LossInsuranceFirstPolicyHolderPolicyNo),
                () =>
                    RuleFor(p => p.LossInsuranceFirstPolicyHolderPolicyNo).Must(ValidatorHelpers.IsTextLengthValid).WithMessage(message));

            When(p => !string.IsNullOrEmpty(p.LossInsuranceFirstPolicyHolderLastName),
                () =>
                    RuleFor(p => p.LossInsuranceFirstPolicyHolderLastName).Must(ValidatorHelpers.IsTextLengthValid).WithMessage(message));

            When(p => !string.IsNullOrEmpty(p.LossInsuranceFirstPolicyHolderFirstName),
               () =>
                   RuleFor(p => p.LossInsuranceFirstPolicyHolderFirstName).Must(ValidatorHelpers.IsTextLengthValid).WithMessage(message));

            When(p => !string.IsNullOrEmpty(p.LossInsuranceFirstPolicyHolderNumberAndStreetName),
                () =>
                    RuleFor(p => p.LossInsuranceFirstPolicyHolderNumberAndStreetName).Must(ValidatorHelpers.IsTextLengthValid).WithMessage(message));

            When(p => !string.IsNullOrEmpty(p.LossInsuranceFirstPolicyHolderPostcode),
                () =>
                    RuleFor(p => p.LossInsuranceFirstPolicyHolderPostcode).Must(ValidatorHelpers.IsTextLengthValid).WithMessage(message));

            When(p => !string.IsNullOrEmpty(p.LossInsuranceFirstPolicyHolderPlaceOfBirth),
               () =>
                RuleFor(p => p.LossInsuranceFirstPolicyHolderPlaceOfBirth).Must(ValidatorHelpers.IsTextLengthValid).WithMessage(message));

            // The second-holder rules repeat the first-holder ones, except that there is no
            // policy-number rule for the second holder.
            When(p => !string.IsNullOrEmpty(p.LossInsuranceSecondPolicyHolderLastName),
               () =>
                   RuleFor(p => p.LossInsuranceSecondPolicyHolderLastName).Must(ValidatorHelpers.IsTextLengthValid).WithMessage(message));

            When(p => !string.IsNullOrEmpty(p.LossInsuranceSecondPolicyHolderFirstName),
               () =>
                   RuleFor(p => p.LossInsuranceSecondPolicyHolderFirstName).Must(ValidatorHelpers.IsTextLengthValid).WithMessage(message));

            When(p => !string.IsNullOrEmpty(p.LossInsuranceSecondPolicyHolderNumberAndStreetName),
                () =>
                    RuleFor(p => p.LossInsuranceSecondPolicyHolderNumberAndStreetName).Must(ValidatorHelpers.IsTextLengthValid).WithMessage(message));

            When(p => !string.IsNullOrEmpty(p.LossInsuranceSecondPolicyHolderPostcode),
               () =>
                   RuleFor(p => p.LossInsuranceSecondPolicyHolderPostcode).Must(ValidatorHelpers.IsTextLengthValid).WithMessage(message));

            When(p => !string.IsNullOrEmpty(p.LossInsuranceSecondPolicyHolderPlaceOfBirth),
               () =>
                   RuleFor(p => p.LossInsuranceSecondPolicyHolderPlaceOfBirth).Must(ValidatorHelpers.IsTextLengthValid).WithMessage(message));
        }

        /// <summary>
        /// Validate runs every rule registered in the constructor and collects the failures of all
        /// the fields that are filled in, rather than stopping at the first one.
        /// </summary>
        public override ValidationResult IsSatisfiedby(LossInsurancePolicy entity)
        {
            return Validate(entity);
        }
    }
}
