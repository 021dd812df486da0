/*
 * Checks two United States declaration values: a text answer that must be exactly YES or NO, and a
 * boolean flag that must be true. Each rule adds its own failure, so the result holds zero, one or
 * two.
 */
namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PRIVALIO
{
    using System;
    using System.Collections.Generic;
    using Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow;
    using Dalsalix.Zalvalor.Entity;
    using Dalsalix.Zalvalor.TagValidator;
    using FluentValidation.Results;

    public class SwAppProcessPolicyholderDeclarationsUnitedStatesTagValidator : ITagSpecificValidator
    {
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            var validationResults = new List<ValidationFailure>();

            var policyholderDeclarationUSPersonDeclaration = JsonHelpers.GetValue<string>(entity, "PolicyholderDeclarationUSPersonDeclaration");
            var isPolicyholderDeclarationUSPerson = JsonHelpers.GetValue<bool>(entity, "IsPolicyholderDeclarationUSPerson");

            var YESNOValues = new List<string>(){
            "YES",
            "NO",
            };

            // List.Contains matches case-sensitively, so 'Yes', 'yes' or a null value fails; which
            // of the two answers is given does not affect the flag rule below.
            if (!YESNOValues.Contains(policyholderDeclarationUSPersonDeclaration))
            {
                validationResults.Add(new ValidationFailure("PolicyholderDeclarationUSPersonDeclaration", "Validation failed."));
            }

            if (!isPolicyholderDeclarationUSPerson)
            {
                validationResults.Add(new ValidationFailure("IsPolicyholderDeclarationUSPerson", "Validation failed."));
            }

            return new ValidationResult(validationResults);
        }
    }
}
