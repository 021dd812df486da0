/*
 * Validates the investment manager section of an entity, read from its JSON by key, with the same
 * structure as the custodian bank check. The proposal must be "YES" or "NO". Only "YES" requires
 * the name, contact person, address, country and telephone. Mobile, fax and email are each
 * required while their applicability flag is false. All checks run to the end and add to one list,
 * so a single call reports every failing field at once.
 */
using FluentValidation.Results;
using Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow;
using Dalsalix.Zalvalor.TagValidator;
using System.Collections.Generic;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PRIVALIO
{
    public class SwAppProcessInvestmentManagerTagValidator : ITagSpecificValidator
    {
        public override ValidationResult IsSatisfiedby(Entity.EntityBase entity)
        {
            List<ValidationFailure> validationFailures = new List<ValidationFailure>();

            string InvestmentManagerPropose = JsonHelpers.GetValue<string>(entity, "InvestmentManagerPropose");
            string InvestmentManagerName = JsonHelpers.GetValue<string>(entity, "InvestmentManagerName");
            string InvestmentManagerContactPerson = JsonHelpers.GetValue<string>(entity, "InvestmentManagerContactPerson");
            string InvestmentManagerStreetNumber = JsonHelpers.GetValue<string>(entity, "InvestmentManagerStreetNumber");
            string InvestmentManagerPostcode = JsonHelpers.GetValue<string>(entity, "InvestmentManagerPostcode");
            string InvestmentManagerCountry = JsonHelpers.GetValue<string>(entity, "InvestmentManagerCountry");
            string InvestmentManagerTelephoneNumber = JsonHelpers.GetValue<string>(entity, "InvestmentManagerTelephoneNumber");
            string InvestmentManagerMobileNumber = JsonHelpers.GetValue<string>(entity, "InvestmentManagerMobileNumber");
            // A set applicability flag marks the mobile, fax or email channel as not applying, so
            // that channel is checked only while its flag is unset.
            bool IsInvestmentManagerMobileNumberApplicable = JsonHelpers.GetValue<bool>(entity, "IsInvestmentManagerMobileNumberApplicable");
            string InvestmentManagerFaxNumber = JsonHelpers.GetValue<string>(entity, "InvestmentManagerFaxNumber");
            bool IsInvestmentManagerFaxNumberApplicable = JsonHelpers.GetValue<bool>(entity, "IsInvestmentManagerFaxNumberApplicable");
            string InvestmentManagerEmailAddress = JsonHelpers.GetValue<string>(entity, "InvestmentManagerEmailAddress");
            bool IsInvestmentManagerEmailApplicable = JsonHelpers.GetValue<bool>(entity, "IsInvestmentManagerEmailApplicable");

            // Only these upper-case values are accepted. List.Contains is exact and case-sensitive
            // and returns false for null, so an absent or lower-case proposal is a failure.
            List<string> yesNoValues = new List<string> { "YES", "NO" };

            if (!yesNoValues.Contains(InvestmentManagerPropose))
            {
                validationFailures.Add(new ValidationFailure(nameof(InvestmentManagerPropose), "Validation failed."));
            }
            // Only an exact "YES" opens the detail checks. "NO" is valid and requires nothing
            // further, and an invalid value records one failure and also skips the details.
            if (InvestmentManagerPropose == "YES")
            {
                // Name, contact person, street, postcode and country share one rule: a null or
                // empty value fails, and otherwise the text-length helper decides. Five missing
                // fields therefore give five failures.
                if (string.IsNullOrEmpty(InvestmentManagerName) || !ValidatorHelpers.IsTextLengthValid(InvestmentManagerName))
                {
                    validationFailures.Add(new ValidationFailure(nameof(InvestmentManagerName), "Validation failed."));
                }
                if (string.IsNullOrEmpty(InvestmentManagerContactPerson) || !ValidatorHelpers.IsTextLengthValid(InvestmentManagerContactPerson))
                {
                    validationFailures.Add(new ValidationFailure(nameof(InvestmentManagerContactPerson), "Validation failed."));
                }
                if (string.IsNullOrEmpty(InvestmentManagerStreetNumber) || !ValidatorHelpers.IsTextLengthValid(InvestmentManagerStreetNumber))
                {
                    validationFailures.Add(new ValidationFailure(nameof(InvestmentManagerStreetNumber), "Validation failed."));
                }
                if (string.IsNullOrEmpty(InvestmentManagerPostcode) || !ValidatorHelpers.IsTextLengthValid(InvestmentManagerPostcode))
                {
                    validationFailures.Add(new ValidationFailure(nameof(InvestmentManagerPostcode), "Validation failed."));
                }
                if (string.IsNullOrEmpty(InvestmentManagerCountry) || !ValidatorHelpers.IsTextLengthValid(InvestmentManagerCountry))
                {
                    validationFailures.Add(new ValidationFailure(nameof(InvestmentManagerCountry), "Validation failed."));
                }
                // Under YES the telephone number is required regardless of any flag. Because ||
                // short-circuits, IsValidPhoneNumber only runs on a non-empty value that has
                // already passed the length check.
                if (string.IsNullOrEmpty(InvestmentManagerTelephoneNumber) || !ValidatorHelpers.IsTextLengthValid(InvestmentManagerTelephoneNumber) || !ValidatorHelpers.IsValidPhoneNumber(InvestmentManagerTelephoneNumber))
                {
                    validationFailures.Add(new ValidationFailure(nameof(InvestmentManagerTelephoneNumber), "Validation failed."));
                }
                // With the flag false, an empty number fails through string.IsNullOrEmpty, and a
                // number the phone helper rejects fails at the last test. With the flag true, &&
                // stops before the parentheses, so the check passes whatever the number holds.
                if (!IsInvestmentManagerMobileNumberApplicable && (string.IsNullOrEmpty(InvestmentManagerMobileNumber) || !ValidatorHelpers.IsTextLengthValid(InvestmentManagerMobileNumber) || !ValidatorHelpers.IsValidPhoneNumber(InvestmentManagerMobileNumber)))
                {
                    validationFailures.Add(new ValidationFailure(nameof(InvestmentManagerMobileNumber), "Validation failed."));
                }
                // The fax follows the mobile rule, with isValidFax as the final format test.
                if (!IsInvestmentManagerFaxNumberApplicable && (string.IsNullOrEmpty(InvestmentManagerFaxNumber) || !ValidatorHelpers.IsTextLengthValid(InvestmentManagerFaxNumber) || !ValidatorHelpers.isValidFax(InvestmentManagerFaxNumber)))
                {
                    validationFailures.Add(new ValidationFailure(nameof(InvestmentManagerFaxNumber), "Validation failed."));
                }
                // The email follows the same rule, with IsValidEmail as the final test. With all
                // three flags true and the required fields valid, the result has no failures.
                if (!IsInvestmentManagerEmailApplicable && (string.IsNullOrEmpty(InvestmentManagerEmailAddress) || !ValidatorHelpers.IsTextLengthValid(InvestmentManagerEmailAddress) || !ValidatorHelpers.IsValidEmail(InvestmentManagerEmailAddress)))
                {
                    validationFailures.Add(new ValidationFailure(nameof(InvestmentManagerEmailAddress), "Validation failed."));
                }
            }

            return new ValidationResult(validationFailures);
        }
    }
}
