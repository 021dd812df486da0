/*
 * Checks the text fields of a DisclosureWaiver against a shared length rule: the policy number and
 * the name and unique number of two policyholders and two contacts. The constructor registers one
 * FluentValidation rule per field. IsSatisfiedby then runs them all together and returns every
 * failure at once.
 */
using FluentValidation;
using Dalsalix.Zalvalor.TagValidator;
using Dalsalix.Zalvalor.DataDefination.Core.Workflow;
using Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PRIVALIO
{
    public class DisclosureWaiverTagValidator : ITagSpecificValidator<DisclosureWaiver>
    {
        public DisclosureWaiverTagValidator ()
        {
            // One message is shared by all nine rules, so failures are told apart only by the
            // property name that FluentValidation attaches to each one.
            var defaultErrorMessages = "Maximum character limit exceeded.";
            // The When guard skips null or empty values, so an absent field always passes; only a
            // non-empty value reaches IsTextLengthValid, which holds the actual limit.
            RuleFor (p => p.PolicyNumber).Must (ValidatorHelpers.IsTextLengthValid).When (p => !string.IsNullOrEmpty (p.PolicyNumber)).WithMessage (defaultErrorMessages);
            RuleFor (p => p.FirstPolicyholderFullname).Must (ValidatorHelpers.IsTextLengthValid).When (p => !string.IsNullOrEmpty (p.FirstPolicyholderFullname)).WithMessage (defaultErrorMessages);
            RuleFor (p => p.FirstPolicyholderUniqueNumber).Must (ValidatorHelpers.IsTextLengthValid).When (p => !string.IsNullOrEmpty (p.FirstPolicyholderUniqueNumber)).WithMessage (defaultErrorMessages);
            RuleFor (p => p.SecondPolicyholderFullname).Must (ValidatorHelpers.IsTextLengthValid).When (p => !string.IsNullOrEmpty (p.SecondPolicyholderFullname)).WithMessage (defaultErrorMessages);
            RuleFor (p => p.SecondPolicyholderUniqueNumber).Must (ValidatorHelpers.IsTextLengthValid).When (p => !string.IsNullOrEmpty (p.SecondPolicyholderUniqueNumber)).WithMessage (defaultErrorMessages);
            RuleFor (p => p.FirstContactFullname).Must (ValidatorHelpers.IsTextLengthValid).When (p => !string.IsNullOrEmpty (p.FirstContactFullname)).WithMessage (defaultErrorMessages);
            RuleFor (p => p.FirstContactUniqueNumber).Must (ValidatorHelpers.IsTextLengthValid).When (p => !string.IsNullOrEmpty (p.FirstContactUniqueNumber)).WithMessage (defaultErrorMessages);
            RuleFor (p => p.SecondContactFullname).Must (ValidatorHelpers.IsTextLengthValid).When (p => !string.IsNullOrEmpty (p.SecondContactFullname)).WithMessage (defaultErrorMessages);
            RuleFor (p => p.SecondContactUniqueNumber).Must (ValidatorHelpers.IsTextLengthValid).When (p => !string.IsNullOrEmpty (p.SecondContactUniqueNumber)).WithMessage (defaultErrorMessages);
        }

        /// <summary>
        /// Runs every rule registered in the constructor against the given waiver; a result with no
        /// errors means each non-empty field passed the length check.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby (DisclosureWaiver entity)
        {
            return Validate (entity);
        }
    }
}
