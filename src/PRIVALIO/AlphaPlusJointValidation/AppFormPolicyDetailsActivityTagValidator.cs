/*
 * Length-checks the two policy-detail amount fields, read as strings. A blank amount is skipped,
 * and any other value rejected by ValidatorHelpers.IsTextLengthValid adds one failure named after
 * its field.
 */
using Dalsalix.Zalvalor.Entity;
using System.Collections.Generic;
using Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow;
using FluentValidation.Results;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PRIVALIO.AlphaPlusJointValidation
{
    public class AppFormPolicyDetailsActivityTagValidator : Dalsalix.Zalvalor.TagValidator.ITagSpecificValidator
    {
        /// <summary>
        /// Only these two fields are checked; amounts are treated as text, so no numeric range is
        /// enforced here.
        /// </summary>
        private readonly string[] firstPolicyHolderTextFields =
           {
               "PHDpolicyDetailsDeathBenefitAmount",
               "PHDpolicyDetailsInitialPremiumAmount"
          
            };
       

        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            var validationResults = new List<ValidationFailure>();
            foreach (var item in firstPolicyHolderTextFields)
            {
                var value = JsonHelpers.GetValue<string>(entity, item);
                if (!string.IsNullOrEmpty(value) && !ValidatorHelpers.IsTextLengthValid(value))
                {
                    validationResults.Add(new ValidationFailure(item, "Maximum character exceeded."));
                }
            }


            
            // An empty failure list yields a valid result.
            return new ValidationResult(validationResults);
        }

    }
}
