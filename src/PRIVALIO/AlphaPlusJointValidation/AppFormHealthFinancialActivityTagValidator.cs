/*
 * Length-checks a fixed list of health and financial answer fields on an application entity.
 * IsSatisfiedby reads each listed field as a string from the entity and skips blank values. It
 * adds one failure, named after the field, for every value that ValidatorHelpers.IsTextLengthValid
 * rejects, and the collected failures become the returned ValidationResult.
 */
using Dalsalix.Zalvalor.Entity;
using System.Collections.Generic;
using Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow;
using FluentValidation.Results;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PRIVALIO.AlphaPlusJointValidation
{
    public class AppFormHealthFinancialActivityTagValidator : Dalsalix.Zalvalor.TagValidator.ITagSpecificValidator
    {
        /// <summary>
        /// The array holds the fields of both the first and the second person, 17 each; a field
        /// added here gets the length check with no other change.
        /// </summary>
        private readonly string[] firstPolicyHolderTextFields =
           {
                "HEFIhealthFinacialFirstInitialPremiumAmount",
                "HEFIhealthFinacialFirstInitialPremiumAmount2",
                "HEFIhealthFinacialFirstAverageSmoke",
                "HEFIhealthFinacialFirstTypeOfTobacco",
                "HEFIhealthFinacialFirstTypeOfAlcohol",
                "HEFIhealthFinacialFirstAverageQuantity",
                "HEFIhealthFinacialFirstIllness",
                "HEFIhealthFinacialFirstRelative",
                "HEFIhealthFinacialFirstDiagnosis",
                "HEFIhealthFinacialFirstDeath",
                "HEFIhealthFinacialFirstPregnancyMonths",
                "HEFIhealthFinacialFirstRegularName",
                "HEFIhealthFinacialFirstRegularAddress",
                "HEFIhealthFinacialFirstRegularReason",
                "HEFIhealthFinacialFirstNonRegularName",
                "HEFIhealthFinacialFirstNonRegularAddress",
                "HEFIhealthFinacialFirstNonRegularReason",


                "HEFIhealthFinacialSecondInitialPremiumAmount",
                "HEFIhealthFinacialSecondInitialPremiumAmount2",
                "HEFIhealthFinacialSecondAverageSmoke",
                "HEFIhealthFinacialSecondTypeOfTobacco",
                "HEFIhealthFinacialSecondTypeOfAlcohol",
                "HEFIhealthFinacialSecondAverageQuantity",
                "HEFIhealthFinacialSecondIllness",
                "HEFIhealthFinacialSecondRelative",
                "HEFIhealthFinacialSecondDiagnosis",
                "HEFIhealthFinacialSecondDeath",
                "HEFIhealthFinacialSecondPregnancyMonths",
                "HEFIhealthFinacialSecondRegularName",
                "HEFIhealthFinacialSecondRegularAddress",
                "HEFIhealthFinacialSecondRegularReason",
                "HEFIhealthFinacialSecondNonRegularName",
                "HEFIhealthFinacialSecondNonRegularAddress",
                "HEFIhealthFinacialSecondNonRegularReason"
            };

        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            var validationResults = new List<ValidationFailure>();
            foreach (var item in firstPolicyHolderTextFields)
            {
                // Each field is fetched as a string, so numeric answers such as premium amounts
                // are length-checked as text.
                var value = JsonHelpers.GetValue<string>(entity, item);
                // A null or empty value is skipped, so a blank field never yields a failure; only
                // non-blank text reaches the length rule.
                if (!string.IsNullOrEmpty(value) && !ValidatorHelpers.IsTextLengthValid(value))
                {
                    // At most one failure per field, with the field name as its property name.
                    validationResults.Add(new ValidationFailure(item, "Maximum character exceeded."));
                }
            }



            // An empty list gives a result with no errors, which FluentValidation reports as
            // valid.
            return new ValidationResult(validationResults);
        }

    }
}
