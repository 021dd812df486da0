/*
 * Requires one boolean acceptance flag on the entity to be true, and reports a failure under its
 * key otherwise.
 */
namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PRIVALIO
{
    using System.Collections.Generic;
    using Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow;
    using Dalsalix.Zalvalor.Entity;
    using Dalsalix.Zalvalor.TagValidator;
    using FluentValidation.Results;

    public class SwAppProcessPolicyholderDeclarationsProvisionTagValidator : ITagSpecificValidator
    {
        /// <summary>
        /// With the flag true the list stays empty and the result is valid; with it false the
        /// result holds exactly one failure, named by the same key the value was read from.
        /// </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            var validationResults = new List<ValidationFailure>();

            var isPolicyholderDeclarationProvisionAccept = JsonHelpers.GetValue<bool>(entity, "IsPolicyholderDeclarationProvisionAccept");

            if (!isPolicyholderDeclarationProvisionAccept)
            {
                validationResults.Add(new ValidationFailure("IsPolicyholderDeclarationProvisionAccept", "Validation failed."));
            }

            return new ValidationResult(validationResults);
        }
    }
}
