/*
 * Validates the investment-objectives section. Six fields are always required, and two follow-up
 * text fields become required only when a parent answer has a particular value. Each check adds a
 * failure named after its field, so one call collects every problem and returns them together in a
 * FluentValidation result.
 */
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow;
using System.Collections.Generic;
using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PRIVALIO
{
    public class AppProcessInvestmentObjectivesLuxTagValidator : ITagSpecificValidator
    {
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            System.Collections.Generic.List<FluentValidation.Results.ValidationFailure> list = new System.Collections.Generic.List<FluentValidation.Results.ValidationFailure>();
        // All eight values are read before any rule runs, so the conditional checks compare
        // strings that are already loaded.
        string r5= JsonHelpers.GetValue<string>(entity, "OIObjectInvestment");
        string r6= JsonHelpers.GetValue<string>(entity, "OIObjectInvestmentOtherValue");
        string r7= JsonHelpers.GetValue<string>(entity, "OIInvestmentRestrictions");
        string r8= JsonHelpers.GetValue<string>(entity, "OIInvestmentRestrictionsOtherValue");
        string r9= JsonHelpers.GetValue<string>(entity, "OIInvestmentHorizon");
        string r10= JsonHelpers.GetValue<string>(entity, "OIRiskTolerance");
        string r11= JsonHelpers.GetValue<string>(entity, "OIMaximumRealisedLoss");
        string r12= JsonHelpers.GetValue<string>(entity, "OIPolicyholderReact");
        // The short-circuit || fails null or empty first, so IsTextLengthValid only ever sees
        // non-empty text.
        if (string.IsNullOrEmpty(r5) || !ValidatorHelpers.IsTextLengthValid(r5))
            {
                list.Add(new FluentValidation.Results.ValidationFailure("OIObjectInvestment", "Validation failed."));
            }if (r5=="OTHER")
            {if (string.IsNullOrEmpty(r6) || !ValidatorHelpers.IsTextLengthValid(r6))
                {
                    // This check runs only when OIObjectInvestment is exactly "OTHER". The ==
                    // comparison is ordinal and case-sensitive, so "Other" skips it, and a null
                    // parent simply compares false without throwing.
                    list.Add(new FluentValidation.Results.ValidationFailure("OIObjectInvestmentOtherValue", "Validation failed."));
                }
            }if (string.IsNullOrEmpty(r7) || !ValidatorHelpers.IsTextLengthValid(r7))
            {
                list.Add(new FluentValidation.Results.ValidationFailure("OIInvestmentRestrictions", "Validation failed."));
            }if (r7=="YES")
            {if (string.IsNullOrEmpty(r8) || !ValidatorHelpers.IsTextLengthValid(r8))
                {
                    // The same pattern gates this follow-up on the exact answer "YES". Any other
                    // answer, including an empty one, leaves OIInvestmentRestrictionsOtherValue
                    // unchecked.
                    list.Add(new FluentValidation.Results.ValidationFailure("OIInvestmentRestrictionsOtherValue", "Validation failed."));
                }
            }if (string.IsNullOrEmpty(r9) || !ValidatorHelpers.IsTextLengthValid(r9))
            {
                // The last four fields are required whatever the earlier answers were.
                list.Add(new FluentValidation.Results.ValidationFailure("OIInvestmentHorizon", "Validation failed."));
            }if (string.IsNullOrEmpty(r10) || !ValidatorHelpers.IsTextLengthValid(r10))
            {
                list.Add(new FluentValidation.Results.ValidationFailure("OIRiskTolerance", "Validation failed."));
            }if (string.IsNullOrEmpty(r11) || !ValidatorHelpers.IsTextLengthValid(r11))
            {
                list.Add(new FluentValidation.Results.ValidationFailure("OIMaximumRealisedLoss", "Validation failed."));
            }if (string.IsNullOrEmpty(r12) || !ValidatorHelpers.IsTextLengthValid(r12))
            {
                list.Add(new FluentValidation.Results.ValidationFailure("OIPolicyholderReact", "Validation failed."));
            }
            // Example: OIObjectInvestment set to "OTHER" with an empty other-value, and every
            // other field filled, gives exactly one failure, on OIObjectInvestmentOtherValue.
            return new FluentValidation.Results.ValidationResult(list);

        }

    }
}
