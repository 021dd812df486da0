/*
 * Validates a suitability section: a risk-profile choice, an additional-info yes/no answer with
 * dependent text, and a suitable/unsuitable confirmation whose unsuitable branch demands a
 * decision and, under a flag, an explanation. Choices are checked by exact membership in small
 * string lists, and dependent rules fire only on the exact strings YES and unsuitable.
 */
namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PRIVALIO
{
    using System;
    using System.Collections.Generic;
    using Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow;
    using Dalsalix.Zalvalor.Entity;
    using Dalsalix.Zalvalor.TagValidator;
    using FluentValidation.Results;

    public class SwAppProcessPolicyholdersRiskTagValidator : ITagSpecificValidator
    {
        /// <summary>
        /// Rules run in order with no early exit. When the three choice strings are null, the
        /// section, additional-info and confirmation list checks each fail, since no list holds
        /// null.
        /// </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            var validationResults = new List<ValidationFailure>();

            var phRSuitabilitySection = JsonHelpers.GetValue<string>(entity, "PHRSuitabilitySection");
            var pHRSuitabilitySectionAdditionalInfo = JsonHelpers.GetValue<string>(entity, "PHRSuitabilitySectionAdditionalInfo");
            var pHRSuitabilitySectionAdditionalInfoValue = JsonHelpers.GetValue<string>(entity, "PHRSuitabilitySectionAdditionalInfoValue");
            var pHRIsConfirmationSuitability = JsonHelpers.GetValue<string>(entity, "PHRIsConfirmationSuitability");
            var pHRConfirmationSuitabilityUnsuitableRisk = JsonHelpers.GetValue<bool>(entity, "PHRConfirmationSuitabilityUnsuitableRisk");
            var pHRConfirmationSuitabilityUnsuitableType = JsonHelpers.GetValue<bool>(entity, "PHRConfirmationSuitabilityUnsuitableType");
            var pHRConfirmationSuitabilityUnsuitablePurpose = JsonHelpers.GetValue<bool>(entity, "PHRConfirmationSuitabilityUnsuitablePurpose");
            var pHRConfirmationSuitabilityUnsuitableFrequency = JsonHelpers.GetValue<bool>(entity, "PHRConfirmationSuitabilityUnsuitableFrequency");
            var pHRConfirmationSuitabilityUnsuitableRadioSize = JsonHelpers.GetValue<bool>(entity, "PHRConfirmationSuitabilityUnsuitableRadioSize");
            var pHRConfirmationSuitabilityUnsuitableSizeOther = JsonHelpers.GetValue<bool>(entity, "PHRConfirmationSuitabilityUnsuitableSizeOther");
            var pHRConfirmationSuitabilityUnsuitableValue = JsonHelpers.GetValue<string>(entity, "PHRConfirmationSuitabilityUnsuitableValue");
            var pHRIsSuitabilityConfirmation = JsonHelpers.GetValue<string>(entity, "PHRIsSuitabilityConfirmation");
            var pHRConfirmationSuitability = JsonHelpers.GetValue<string>(entity, "PHRConfirmationSuitability");

            var PHRSuitabilitySectionValues = new List<string>(){
            "Conservative ",
            "Balanced",
            "Dynamic",
            };
            var YESNOValues = new List<string>(){
            "YES",
            "NO",
            };
            var YESNOValues2 = new List<string>(){
            "Yes",
            "No",
            };
            var YESNOValues3 = new List<string>(){
            "yes",
            "no",
            };
            var SuitableValues = new List<string>(){
            "suitable ",
            "unsuitable",
            };
            var PHRConfirmationSuitabilityValues = new List<string>(){
            "To Persue the investment ",
            "Not to Persue the investment",
            };

            // Membership is exact and case-sensitive, whitespace included, so a stored value must
            // match a list entry character for character.
            if (!PHRSuitabilitySectionValues.Contains(phRSuitabilitySection))
            {
                validationResults.Add(new ValidationFailure("PHRSuitabilitySection", "Validation failed."));
            }

            if (!YESNOValues.Contains(pHRSuitabilitySectionAdditionalInfo))
            {
                validationResults.Add(new ValidationFailure("PHRSuitabilitySectionAdditionalInfo", "Validation failed."));
            }

            // Text is required only for the exact value YES; NO, or an invalid value already
            // reported above, skips it, so a value of 'Yes' yields one failure, not two.
            if (pHRSuitabilitySectionAdditionalInfo == "YES")
            {
                if (string.IsNullOrEmpty(pHRSuitabilitySectionAdditionalInfoValue) || !ValidatorHelpers.IsTextLengthValid(pHRSuitabilitySectionAdditionalInfoValue))
                {
                    validationResults.Add(new ValidationFailure("PHRSuitabilitySectionAdditionalInfoValue", "Validation failed."));
                }
            }

            // This field, not PHRConfirmationSuitability, decides whether the unsuitable rules
            // below run.
            if (!SuitableValues.Contains(pHRIsSuitabilityConfirmation))
            {
                validationResults.Add(new ValidationFailure("PHRIsSuitabilityConfirmation", "Validation failed."));
            }

            // Both conditions are needed: unsuitable with the size-other flag false skips the text
            // check even when PHRConfirmationSuitabilityUnsuitableValue is empty.
            if (pHRConfirmationSuitabilityUnsuitableSizeOther && pHRIsSuitabilityConfirmation == "unsuitable")
            {
                if (string.IsNullOrEmpty(pHRConfirmationSuitabilityUnsuitableValue) || !ValidatorHelpers.IsTextLengthValid(pHRConfirmationSuitabilityUnsuitableValue))
                {
                    validationResults.Add(new ValidationFailure("PHRConfirmationSuitabilityUnsuitableValue", "Validation failed."));
                }
            }

            // For unsuitable, the decision must match one of the two
            // PHRConfirmationSuitabilityValues entries exactly; any other confirmation value skips
            // this rule.
            if (pHRIsSuitabilityConfirmation == "unsuitable")
            {
                if (!PHRConfirmationSuitabilityValues.Contains(pHRConfirmationSuitability))
                {
                    validationResults.Add(new ValidationFailure("PHRConfirmationSuitability", "Validation failed."));
                }
            }

            // At most four failures are possible. The additional-info list check cannot fail
            // alongside its YES rule, nor the confirmation list check alongside its unsuitable
            // rules, so the worst case is a bad section, missing YES text, missing unsuitable text
            // and a bad decision.
            return new ValidationResult(validationResults);
        }
    }
}
