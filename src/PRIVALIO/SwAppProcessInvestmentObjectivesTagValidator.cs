/*
 * Validates the investment objectives answers of an entity by matching each choice against a fixed
 * list of accepted codes. Free text is required only where a chosen code asks for it: "OTHER" for
 * the investment objective and "YES" for restrictions. The six choice fields are checked
 * independently, and every failure goes into one list that is returned as the ValidationResult.
 */
using FluentValidation.Results;
using Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow;
using Dalsalix.Zalvalor.TagValidator;
using System.Collections.Generic;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PRIVALIO
{
    public class SwAppProcessInvestmentObjectivesTagValidator : ITagSpecificValidator
    {
        public override ValidationResult IsSatisfiedby(Entity.EntityBase entity)
        {
            List<ValidationFailure> validationFailures = new List<ValidationFailure>();

            string OIObjectInvestment = JsonHelpers.GetValue<string>(entity, "OIObjectInvestment");
            string OIObjectInvestmentOtherValue = JsonHelpers.GetValue<string>(entity, "OIObjectInvestmentOtherValue");
            string OIInvestmentRestrictions = JsonHelpers.GetValue<string>(entity, "OIInvestmentRestrictions");
            string OIInvestmentRestrictionsOtherValue = JsonHelpers.GetValue<string>(entity, "OIInvestmentRestrictionsOtherValue");
            string OIInvestmentHorizon = JsonHelpers.GetValue<string>(entity, "OIInvestmentHorizon");
            string OIRiskTolerance = JsonHelpers.GetValue<string>(entity, "OIRiskTolerance");
            string OIMaximumRealisedLoss = JsonHelpers.GetValue<string>(entity, "OIMaximumRealisedLoss");
            string OIPolicyholderReact = JsonHelpers.GetValue<string>(entity, "OIPolicyholderReact");

            List<string> yesNoValuesTitleCase = new List<string> { "YES", "NO" };
            List<string> yesNoValues = new List<string> { "Yes", "No" };
            List<string> yesNoValuesLowerCase = new List<string> { "yes", "no" };
            // These lists are searched with List.Contains, which compares exactly and
            // case-sensitively and returns false for null. A missing answer therefore always
            // fails, and each code must match its casing as written, such as "Less_Than_One_Year"
            // but "1_4_YEARS".
            List<string> OIObjectInvestmentValues = new List<string> { "CAPITAL_PRESERVATION", "BALANCED_GROWTH", "DYNAMIC_GROWTH", "OTHER" };
            List<string> OIInvestmentHorizonValues = new List<string> { "Less_Than_One_Year", "1_4_YEARS", "4_10_YEARS", "MORE_THAN_10_YEARS" };
            List<string> OIRiskToleranceValues = new List<string> { "A", "B", "C", "D", "E" };
            List<string> OIMaximumRealisedLossValues = new List<string> { "LESS_THAN_5", "sixToTen", "EevenToTwenty", "GREATER_THAN_20" };
            List<string> OIPolicyholderReactValues = new List<string> { "Immediate", "WouldWait", "AcceptLoss", "WouldIncrease" };

            if (!OIObjectInvestmentValues.Contains(OIObjectInvestment))
            {
                validationFailures.Add(new ValidationFailure(nameof(OIObjectInvestment), "Validation failed."));
            }
            // An unlisted objective fails above and, since it is not "OTHER", needs no free text.
            // Choosing "OTHER" adds a second possible failure if the free text is missing or
            // rejected by the length helper.
            if (OIObjectInvestment == "OTHER")
            {
                if (string.IsNullOrEmpty(OIObjectInvestmentOtherValue) || !ValidatorHelpers.IsTextLengthValid(OIObjectInvestmentOtherValue))
                {
                    validationFailures.Add(new ValidationFailure(nameof(OIObjectInvestmentOtherValue), "Validation failed."));
                }
            }
            // Restrictions are checked against the upper-case YES/NO list, so "Yes" or "yes" is
            // rejected.
            if (!yesNoValuesTitleCase.Contains(OIInvestmentRestrictions))
            {
                validationFailures.Add(new ValidationFailure(nameof(OIInvestmentRestrictions), "Validation failed."));
            }
            // Only "YES" requires the restriction description. With "NO" the description is not
            // checked, whatever it holds.
            if (OIInvestmentRestrictions == "YES")
            {
                if (string.IsNullOrEmpty(OIInvestmentRestrictionsOtherValue) || !ValidatorHelpers.IsTextLengthValid(OIInvestmentRestrictionsOtherValue))
                {
                    validationFailures.Add(new ValidationFailure(nameof(OIInvestmentRestrictionsOtherValue), "Validation failed."));
                }
            }
            // The remaining four answers are plain membership tests with no dependent fields. For
            // example, an OIRiskTolerance of "F" or "a" fails, while "C" passes.
            if (!OIInvestmentHorizonValues.Contains(OIInvestmentHorizon))
            {
                validationFailures.Add(new ValidationFailure(nameof(OIInvestmentHorizon), "Validation failed."));
            }
            if (!OIRiskToleranceValues.Contains(OIRiskTolerance))
            {
                validationFailures.Add(new ValidationFailure(nameof(OIRiskTolerance), "Validation failed."));
            }
            if (!OIMaximumRealisedLossValues.Contains(OIMaximumRealisedLoss))
            {
                validationFailures.Add(new ValidationFailure(nameof(OIMaximumRealisedLoss), "Validation failed."));
            }
            if (!OIPolicyholderReactValues.Contains(OIPolicyholderReact))
            {
                validationFailures.Add(new ValidationFailure(nameof(OIPolicyholderReact), "Validation failed."));
            }

            return new ValidationResult(validationFailures);
        }
    }
}
