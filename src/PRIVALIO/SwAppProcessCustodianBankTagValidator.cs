/*
 * Validates the custodian bank section of an entity, read from its JSON by key. A YES/NO proposal
 * field is always checked. Only an exact "YES" makes the bank's name, contact person, address,
 * country and telephone required. The mobile, fax and email channels are required only while their
 * applicability flag is false. Every check adds to one failure list without stopping early, and
 * the list becomes the returned ValidationResult.
 */
using FluentValidation.Results;
using Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow;
using Dalsalix.Zalvalor.TagValidator;
using System.Collections.Generic;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PRIVALIO
{
    public class SwAppProcessCustodianBankTagValidator : ITagSpecificValidator
    {
        public override ValidationResult IsSatisfiedby(Entity.EntityBase entity)
        {
            List<ValidationFailure> validationFailures = new List<ValidationFailure>();

            string CustodianBankPropose = JsonHelpers.GetValue<string>(entity, "CustodianBankPropose");
            string CustodianBankName = JsonHelpers.GetValue<string>(entity, "CustodianBankName");
            string CustodianBankContactPerson = JsonHelpers.GetValue<string>(entity, "CustodianBankContactPerson");
            string CustodianBankStreetNumber = JsonHelpers.GetValue<string>(entity, "CustodianBankStreetNumber");
            string CustodianBankPostcode = JsonHelpers.GetValue<string>(entity, "CustodianBankPostcode");
            string CustodianBankCountry = JsonHelpers.GetValue<string>(entity, "CustodianBankCountry");
            string CustodianBankTelephoneNumber = JsonHelpers.GetValue<string>(entity, "CustodianBankTelephoneNumber");
            string CustodianBankMobileNumber = JsonHelpers.GetValue<string>(entity, "CustodianBankMobileNumber");
            // Mobile, fax and email are required when the bank is proposed, unless the matching
            // applicability flag is set, which marks that channel as not applying.
            bool IsCustodianBankMobileNumberApplicable = JsonHelpers.GetValue<bool>(entity, "IsCustodianBankMobileNumberApplicable");
            string CustodianBankFaxNumber = JsonHelpers.GetValue<string>(entity, "CustodianBankFaxNumber");
            bool IsCustodianBankFaxNumberApplicable = JsonHelpers.GetValue<bool>(entity, "IsCustodianBankFaxNumberApplicable");
            string CustodianBankEmailAddress = JsonHelpers.GetValue<string>(entity, "CustodianBankEmailAddress");
            bool IsCustodianBankEmailApplicable = JsonHelpers.GetValue<bool>(entity, "IsCustodianBankEmailApplicable");

            // List.Contains compares strings exactly and case-sensitively and returns false for
            // null, so a missing proposal, "yes" or "Yes" is rejected.
            List<string> yesNoValues = new List<string> { "YES", "NO" };

            if (!yesNoValues.Contains(CustodianBankPropose))
            {
                validationFailures.Add(new ValidationFailure(nameof(CustodianBankPropose), "Validation failed."));
            }
            // A rejected proposal value never equals "YES", so it gives a single failure and skips
            // every bank field below. "NO" passes the check above and also skips them.
            if (CustodianBankPropose == "YES")
            {
                if (string.IsNullOrEmpty(CustodianBankName) || !ValidatorHelpers.IsTextLengthValid(CustodianBankName))
                {
                    validationFailures.Add(new ValidationFailure(nameof(CustodianBankName), "Validation failed."));
                }
                if (string.IsNullOrEmpty(CustodianBankContactPerson) || !ValidatorHelpers.IsTextLengthValid(CustodianBankContactPerson))
                {
                    validationFailures.Add(new ValidationFailure(nameof(CustodianBankContactPerson), "Validation failed."));
                }
                if (string.IsNullOrEmpty(CustodianBankStreetNumber) || !ValidatorHelpers.IsTextLengthValid(CustodianBankStreetNumber))
                {
                    validationFailures.Add(new ValidationFailure(nameof(CustodianBankStreetNumber), "Validation failed."));
                }
                if (string.IsNullOrEmpty(CustodianBankPostcode) || !ValidatorHelpers.IsTextLengthValid(CustodianBankPostcode))
                {
                    validationFailures.Add(new ValidationFailure(nameof(CustodianBankPostcode), "Validation failed."));
                }
                if (string.IsNullOrEmpty(CustodianBankCountry) || !ValidatorHelpers.IsTextLengthValid(CustodianBankCountry))
                {
                    validationFailures.Add(new ValidationFailure(nameof(CustodianBankCountry), "Validation failed."));
                }
                // The telephone number has no applicability flag, so under YES it is always
                // required and must pass three checks in order: non-empty, the text-length helper,
                // then IsValidPhoneNumber. The || chain stops at the first test that fails, so the
                // later helpers never see a null or empty value.
                if (string.IsNullOrEmpty(CustodianBankTelephoneNumber) || !ValidatorHelpers.IsTextLengthValid(CustodianBankTelephoneNumber) || !ValidatorHelpers.IsValidPhoneNumber(CustodianBankTelephoneNumber))
                {
                    validationFailures.Add(new ValidationFailure(nameof(CustodianBankTelephoneNumber), "Validation failed."));
                }
                // The flag is tested first, so when it is true the whole check in parentheses is
                // skipped and the mobile number may be empty or malformed. For example, flag false
                // with an empty number gives a failure, while flag true with an empty number gives
                // none.
                if (!IsCustodianBankMobileNumberApplicable && (string.IsNullOrEmpty(CustodianBankMobileNumber) || !ValidatorHelpers.IsTextLengthValid(CustodianBankMobileNumber) || !ValidatorHelpers.IsValidPhoneNumber(CustodianBankMobileNumber)))
                {
                    validationFailures.Add(new ValidationFailure(nameof(CustodianBankMobileNumber), "Validation failed."));
                }
                // Fax follows the same pattern as mobile, but its format check is isValidFax
                // instead of IsValidPhoneNumber.
                if (!IsCustodianBankFaxNumberApplicable && (string.IsNullOrEmpty(CustodianBankFaxNumber) || !ValidatorHelpers.IsTextLengthValid(CustodianBankFaxNumber) || !ValidatorHelpers.isValidFax(CustodianBankFaxNumber)))
                {
                    validationFailures.Add(new ValidationFailure(nameof(CustodianBankFaxNumber), "Validation failed."));
                }
                // After the same presence and length checks, IsValidEmail judges the email format.
                if (!IsCustodianBankEmailApplicable && (string.IsNullOrEmpty(CustodianBankEmailAddress) || !ValidatorHelpers.IsTextLengthValid(CustodianBankEmailAddress) || !ValidatorHelpers.IsValidEmail(CustodianBankEmailAddress)))
                {
                    validationFailures.Add(new ValidationFailure(nameof(CustodianBankEmailAddress), "Validation failed."));
                }
            }

            return new ValidationResult(validationFailures);
        }
    }
}
