/*
 * Validates one entity's suitability-confirmation answers and returns each failed field as a
 * ValidationFailure named after its tag. Two fields are always required, and two more become
 * required depending on an additional-info answer and a pair of boolean flags. When
 * PHRIsConfirmationSuitability is true, both confirmation rules are switched off. The checks are
 * independent and append to one list, which is returned as the result.
 */
using FluentValidation.Results;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.TagValidator;
using System.Collections.Generic;
using Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PRIVALIO
{
    public class AppProcessPolicyholdersRiskLuxTagValidator : ITagSpecificValidator
    {
        /// <summary>
        /// The two booleans never fail themselves; they only gate the confirmation text checks.
        /// </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            var failures = new List<ValidationFailure>();
            var PHRSuitabilitySection = entity.GetValue<string>("PHRSuitabilitySection");
            var PHRSuitabilitySectionAdditionalInfo = entity.GetValue<string>("PHRSuitabilitySectionAdditionalInfo");
            var PHRSuitabilitySectionAdditionalInfoValue = entity.GetValue<string>("PHRSuitabilitySectionAdditionalInfoValue");
            var PHRConfirmationSuitabilityUnsuitableSizeOther = entity.GetValue<bool>("PHRConfirmationSuitabilityUnsuitableSizeOther");
            var PHRConfirmationSuitabilityUnsuitableValue = entity.GetValue<string>("PHRConfirmationSuitabilityUnsuitableValue");
            var PHRConfirmationSuitability = entity.GetValue<string>("PHRConfirmationSuitability");
            var PHRIsConfirmationSuitability = entity.GetValue<bool>("PHRIsConfirmationSuitability");
            if (string.IsNullOrEmpty(PHRSuitabilitySection) || !ValidatorHelpers.IsTextLengthValid(PHRSuitabilitySection))
            {
                failures.Add(new ValidationFailure("PHRSuitabilitySection", "Validation failed."));
            }
            if (string.IsNullOrEmpty(PHRSuitabilitySectionAdditionalInfo) || !ValidatorHelpers.IsTextLengthValid(PHRSuitabilitySectionAdditionalInfo))
            {
                failures.Add(new ValidationFailure("PHRSuitabilitySectionAdditionalInfo", "Validation failed."));
            }
            // Exact, case-sensitive match on "YES". An empty additional-info answer fails above
            // and cannot equal "YES", so its Value is not checked as well.
            if (PHRSuitabilitySectionAdditionalInfo == "YES")
            {
                if (string.IsNullOrEmpty(PHRSuitabilitySectionAdditionalInfoValue) || !ValidatorHelpers.IsTextLengthValid(PHRSuitabilitySectionAdditionalInfoValue))
                {
                    failures.Add(new ValidationFailure("PHRSuitabilitySectionAdditionalInfoValue", "Validation failed."));
                }
            }
            // For example, UnsuitableSizeOther true and IsConfirmationSuitability false makes the
            // unsuitable reason required. If IsConfirmationSuitability is true, both this rule and
            // the next are skipped.
            if (PHRConfirmationSuitabilityUnsuitableSizeOther && !PHRIsConfirmationSuitability)
            {
                if (string.IsNullOrEmpty(PHRConfirmationSuitabilityUnsuitableValue) || !ValidatorHelpers.IsTextLengthValid(PHRConfirmationSuitabilityUnsuitableValue))
                {
                    failures.Add(new ValidationFailure("PHRConfirmationSuitabilityUnsuitableValue", "Validation failed."));
                }
            }
            // Required whenever the confirmation flag is false, independent of the Other flag.
            if (!PHRIsConfirmationSuitability)
            {
                if (string.IsNullOrEmpty(PHRConfirmationSuitability) || !ValidatorHelpers.IsTextLengthValid(PHRConfirmationSuitability))
                {
                    failures.Add(new ValidationFailure("PHRConfirmationSuitability", "Validation failed."));
                }
            }
            return new ValidationResult(failures);
        }
    }
}
