/*
 * Ensures at least one of two boolean information flags on the entity is set, and returns a single
 * failure otherwise.
 */
namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PRIVALIO
{
    using System.Collections.Generic;
    using Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow;
    using Dalsalix.Zalvalor.Entity;
    using Dalsalix.Zalvalor.TagValidator;
    using FluentValidation.Results;

    /// <summary>
    /// Passes if either information checkbox is ticked.
    /// </summary>
    public class SwAppProcessPolicyholderEstimatedTagValidator : ITagSpecificValidator
    {
        /// <summary>
        /// Only both flags false fails; for example policyholder true with beneficial owner false,
        /// or both true, gives an empty list. The one failure names both keys in one comma-joined
        /// property string, so neither key alone matches it.
        /// </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            var validationResults = new List<ValidationFailure>();

            var kYCInformationPolicyholder = JsonHelpers.GetValue<bool>(entity, "KYCInformationPolicyholder");
            var kYCInformationBeneficialOwner = JsonHelpers.GetValue<bool>(entity, "KYCInformationBeneficialOwner");

            if (!kYCInformationPolicyholder && !kYCInformationBeneficialOwner)
            {
                validationResults.Add(new ValidationFailure("KYCInformationPolicyholder, KYCInformationBeneficialOwner", "Validation failed, Please select atleast one checkbox"));
            }

            return new ValidationResult(validationResults);
        }
    }
}
