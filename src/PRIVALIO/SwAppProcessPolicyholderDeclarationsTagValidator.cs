/*
 * Requires the confidentiality-duty declaration flag on the entity to be true, and fails with one
 * entry otherwise.
 */
namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PRIVALIO
{
    using System.Collections.Generic;
    using Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow;
    using Dalsalix.Zalvalor.Entity;
    using Dalsalix.Zalvalor.TagValidator;
    using FluentValidation.Results;

    public class SwAppProcessPolicyholderDeclarationsTagValidator : ITagSpecificValidator
    {
        /// <summary>
        /// One rule, one possible failure: a false IsPolicyholderDeclarationDutyConfidential yields
        /// one ValidationFailure under that key, while a true one yields an empty list and a valid
        /// result.
        /// </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            var validationResults = new List<ValidationFailure>();

            var isPolicyholderDeclarationDutyConfidential = JsonHelpers.GetValue<bool>(entity, "IsPolicyholderDeclarationDutyConfidential");

            if (!isPolicyholderDeclarationDutyConfidential)
            {
                validationResults.Add(new ValidationFailure("IsPolicyholderDeclarationDutyConfidential", "Validation failed."));
            }

            return new ValidationResult(validationResults);
        }
    }
}
