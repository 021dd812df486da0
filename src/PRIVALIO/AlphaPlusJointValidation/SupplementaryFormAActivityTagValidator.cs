/*
 * Applies the shared text-length rule to three fields of supplementary form A. Each is read as a
 * string, blank values are skipped, and a value that ValidatorHelpers.IsTextLengthValid rejects
 * adds one failure under the field's name.
 */
using FluentValidation.Results;
using Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.TagValidator;
using System.Collections.Generic;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PRIVALIO.AlphaPlusJointValidation
{
    public class SupplementaryFormAActivityTagValidator : Dalsalix.Zalvalor.TagValidator.ITagSpecificValidator
    {
     

        /// <summary>
        /// Adding a field name here is enough to put it under the length rule.
        /// </summary>
        private readonly string[] lengthLimitValidationProperties =
            {
                "SupApolicyHolderPolicyNo",
                "SupApolicyHolderFullName",
                "SupApolicyHolderUID"
            };
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            var validationResults = new List<ValidationFailure>();
            foreach (var item in lengthLimitValidationProperties)
            {
                var value = JsonHelpers.GetValue<string>(entity, item);
                if (!string.IsNullOrEmpty(value) && !ValidatorHelpers.IsTextLengthValid(value))
                {
                    validationResults.Add(new ValidationFailure(item, "Maximum character exceeded."));
                }
            }

            // Returns every failure at once; an empty list means all three fields passed.
            return new ValidationResult(validationResults);
        }
    }
}
