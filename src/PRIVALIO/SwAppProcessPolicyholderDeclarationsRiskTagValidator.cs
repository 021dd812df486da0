/*
 * Requires the entity's risk-understanding declaration flag to be true; any other reading produces
 * one failure.
 */
namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PRIVALIO
{
    using System.Collections.Generic;
    using Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow;
    using Dalsalix.Zalvalor.Entity;
    using Dalsalix.Zalvalor.TagValidator;
    using FluentValidation.Results;

    public class SwAppProcessPolicyholderDeclarationsRiskTagValidator : ITagSpecificValidator
    {
        /// <summary>
        /// Returns an empty, valid result only when IsPolicyholderDeclarationUnderstandRisks reads
        /// true; otherwise it returns exactly one failure, keyed by that same name so a caller can
        /// tie it to the field.
        /// </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            var validationResults = new List<ValidationFailure>();

            var isPolicyholderDeclarationUnderstandRisks = JsonHelpers.GetValue<bool>(entity, "IsPolicyholderDeclarationUnderstandRisks");

            if (!isPolicyholderDeclarationUnderstandRisks)
            {
                validationResults.Add(new ValidationFailure("IsPolicyholderDeclarationUnderstandRisks", "Validation failed."));
            }

            return new ValidationResult(validationResults);
        }
    }
}
