/*
 * Checks the payment-method section of an entity. Values are read by key, then independent rules
 * add a ValidationFailure for each field that a selected method needs but that is missing,
 * rejected by a helper, or outside its allowed list. The bank-transfer flag gates most rules,
 * choosing the MUTUAL_ACCOUNT holder type adds a group of account-holder details, and the Other
 * method requires only its own name. All failures collect in one list, so the caller sees every
 * problem at once.
 */
namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PRIVALIO
{
    using System;
    using System.Collections.Generic;
    using Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow;
    using Dalsalix.Zalvalor.Entity;
    using Dalsalix.Zalvalor.TagValidator;
    using FluentValidation.Results;

    public class SwAppProcessPaymentTagValidator : ITagSpecificValidator
    {
        /// <summary>
        /// Rules are separate if-blocks evaluated in order with no early exit; with the
        /// bank-transfer flag false, the Other-name rule is the only one that can add a failure.
        /// </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            var validationResults = new List<ValidationFailure>();

            // Values are read by JSON key name, and each failure reuses that same key as its
            // property name.
            var isKYCPaymentMethodBankTransfer = JsonHelpers.GetValue<bool>(entity, "IsKYCPaymentMethodBankTransfer");
            var kYCPaymentMethodBankName = JsonHelpers.GetValue<string>(entity, "KYCPaymentMethodBankName");
            var kYCPaymentMethodIBAN = JsonHelpers.GetValue<string>(entity, "KYCPaymentMethodIBAN");
            var kYCPaymentMethodAccountHolderType = JsonHelpers.GetValue<string>(entity, "KYCPaymentMethodAccountHolderType");
            var kYCPaymentMethodAccountHolderSurname = JsonHelpers.GetValue<string>(entity, "KYCPaymentMethodAccountHolderSurname");
            var kYCPaymentMethodAccountHolderFirstName = JsonHelpers.GetValue<string>(entity, "KYCPaymentMethodAccountHolderFirstName");
            var isKYCPaymentMethodAccountHolderFirstNameApplicable = JsonHelpers.GetValue<bool>(entity, "IsKYCPaymentMethodAccountHolderFirstNameApplicable");
            var kYCPaymentMethodAccountHolderStreet = JsonHelpers.GetValue<string>(entity, "KYCPaymentMethodAccountHolderStreet");
            var kYCPaymentMethodAccountHolderPostcode = JsonHelpers.GetValue<string>(entity, "KYCPaymentMethodAccountHolderPostcode");
            var kYCPaymentMethodAccountHolderCountry = JsonHelpers.GetValue<string>(entity, "KYCPaymentMethodAccountHolderCountry");
            var kYCPaymentMethodIncorporationDate = JsonHelpers.GetValue<DateTime>(entity, "KYCPaymentMethodIncorporationDate");
            var kYCPaymentMethodAccountHolderRelation = JsonHelpers.GetValue<string>(entity, "KYCPaymentMethodAccountHolderRelation");
            var kYCPaymentMethodAccountType = JsonHelpers.GetValue<string>(entity, "KYCPaymentMethodAccountType");
            var isKYCPaymentMethodInternalTransfer = JsonHelpers.GetValue<bool>(entity, "IsKYCPaymentMethodInternalTransfer");
            var isKYCPaymentMethodOther = JsonHelpers.GetValue<bool>(entity, "IsKYCPaymentMethodOther");
            var kYCPaymentMethodOtherName = JsonHelpers.GetValue<string>(entity, "KYCPaymentMethodOtherName");

            var YESNOValues = new List<string>(){
            "YES",
            "NO",
            };
            var YESNOValues2 = new List<string>(){
            "Yes",
            "No",
            };
            var KYCPaymentMethodAccountHolderTypeValues = new List<string>(){
            "PERSONAL_ACCOUNT",
            "BENEFICIAL_OWNER",
            "MUTUAL_ACCOUNT",
            };
            var KYCPaymentMethodAccountTypeValues = new List<string>(){
            "PERSONAL_ACCOUNT",
            "JOINT_ACCOUNT",
            };

            if (isKYCPaymentMethodBankTransfer)
            {
                // Bank name and IBAN each fail when null or empty, or when IsTextLengthValid
                // rejects them; because the check short-circuits, the helper never sees a null.
                if (string.IsNullOrEmpty(kYCPaymentMethodBankName) || !ValidatorHelpers.IsTextLengthValid(kYCPaymentMethodBankName))
                {
                    validationResults.Add(new ValidationFailure("KYCPaymentMethodBankName", "Validation failed."));
                }
            }

            if (isKYCPaymentMethodBankTransfer)
            {
                if (string.IsNullOrEmpty(kYCPaymentMethodIBAN) || !ValidatorHelpers.IsTextLengthValid(kYCPaymentMethodIBAN))
                {
                    validationResults.Add(new ValidationFailure("KYCPaymentMethodIBAN", "Validation failed."));
                }
            }

            if (isKYCPaymentMethodBankTransfer)
            {
                // Holder type must equal one of the three codes exactly; List.Contains compares
                // strings ordinally, so 'mutual_account' or a null value fails.
                if (!KYCPaymentMethodAccountHolderTypeValues.Contains(kYCPaymentMethodAccountHolderType))
                {
                    validationResults.Add(new ValidationFailure("KYCPaymentMethodAccountHolderType", "Validation failed."));
                }
            }

            // Mutual-account details apply only on an exact MUTUAL_ACCOUNT match; with
            // PERSONAL_ACCOUNT or BENEFICIAL_OWNER, none of the surname, address, incorporation
            // date or relation rules run.
            if (isKYCPaymentMethodBankTransfer && kYCPaymentMethodAccountHolderType == "MUTUAL_ACCOUNT")
            {
                if (string.IsNullOrEmpty(kYCPaymentMethodAccountHolderSurname) || !ValidatorHelpers.IsTextLengthValid(kYCPaymentMethodAccountHolderSurname))
                {
                    validationResults.Add(new ValidationFailure("KYCPaymentMethodAccountHolderSurname", "Validation failed."));
                }
            }

            // First name is required only when its applicable flag is false: bank transfer with
            // MUTUAL_ACCOUNT and the flag true skips this check, so an empty first name passes.
            if (isKYCPaymentMethodBankTransfer && kYCPaymentMethodAccountHolderType == "MUTUAL_ACCOUNT" && !isKYCPaymentMethodAccountHolderFirstNameApplicable)
            {
                if (string.IsNullOrEmpty(kYCPaymentMethodAccountHolderFirstName) || !ValidatorHelpers.IsTextLengthValid(kYCPaymentMethodAccountHolderFirstName))
                {
                    validationResults.Add(new ValidationFailure("KYCPaymentMethodAccountHolderFirstName", "Validation failed."));
                }
            }

            // Street, postcode and country each repeat the same bank-transfer and MUTUAL_ACCOUNT
            // condition, so with both met all three are required, and each fails on null, empty or
            // a helper rejection.
            if (isKYCPaymentMethodBankTransfer && kYCPaymentMethodAccountHolderType == "MUTUAL_ACCOUNT")
            {
                if (string.IsNullOrEmpty(kYCPaymentMethodAccountHolderStreet) || !ValidatorHelpers.IsTextLengthValid(kYCPaymentMethodAccountHolderStreet))
                {
                    validationResults.Add(new ValidationFailure("KYCPaymentMethodAccountHolderStreet", "Validation failed."));
                }
            }

            if (isKYCPaymentMethodBankTransfer && kYCPaymentMethodAccountHolderType == "MUTUAL_ACCOUNT")
            {
                if (string.IsNullOrEmpty(kYCPaymentMethodAccountHolderPostcode) || !ValidatorHelpers.IsTextLengthValid(kYCPaymentMethodAccountHolderPostcode))
                {
                    validationResults.Add(new ValidationFailure("KYCPaymentMethodAccountHolderPostcode", "Validation failed."));
                }
            }

            if (isKYCPaymentMethodBankTransfer && kYCPaymentMethodAccountHolderType == "MUTUAL_ACCOUNT")
            {
                if (string.IsNullOrEmpty(kYCPaymentMethodAccountHolderCountry) || !ValidatorHelpers.IsTextLengthValid(kYCPaymentMethodAccountHolderCountry))
                {
                    validationResults.Add(new ValidationFailure("KYCPaymentMethodAccountHolderCountry", "Validation failed."));
                }
            }

            if (isKYCPaymentMethodBankTransfer && kYCPaymentMethodAccountHolderType == "MUTUAL_ACCOUNT")
            {
                // Incorporation date is read as a DateTime, so only IsValidDateTime judges it.
                if (!ValidatorHelpers.IsValidDateTime(kYCPaymentMethodIncorporationDate))
                {
                    validationResults.Add(new ValidationFailure("KYCPaymentMethodIncorporationDate", "Validation failed."));
                }
            }

            if (isKYCPaymentMethodBankTransfer && kYCPaymentMethodAccountHolderType == "MUTUAL_ACCOUNT")
            {
                if (string.IsNullOrEmpty(kYCPaymentMethodAccountHolderRelation) || !ValidatorHelpers.IsTextLengthValid(kYCPaymentMethodAccountHolderRelation))
                {
                    validationResults.Add(new ValidationFailure("KYCPaymentMethodAccountHolderRelation", "Validation failed."));
                }
            }

            if (isKYCPaymentMethodBankTransfer)
            {
                // Account type uses its own two-value list; for example MUTUAL_ACCOUNT is a valid
                // holder type but fails here, while PERSONAL_ACCOUNT passes both lists.
                if (!KYCPaymentMethodAccountTypeValues.Contains(kYCPaymentMethodAccountType))
                {
                    validationResults.Add(new ValidationFailure("KYCPaymentMethodAccountType", "Validation failed."));
                }
            }

            // Not tied to bank transfer: both flags may be set, and then both groups of rules
            // apply together.
            if (isKYCPaymentMethodOther)
            {
                if (string.IsNullOrEmpty(kYCPaymentMethodOtherName) || !ValidatorHelpers.IsTextLengthValid(kYCPaymentMethodOtherName))
                {
                    validationResults.Add(new ValidationFailure("KYCPaymentMethodOtherName", "Validation failed."));
                }
            }

            // At most 11 failures are possible, because the mutual-account rules need a holder
            // type that already passes the holder-type list, so that check and those rules never
            // fail together.
            return new ValidationResult(validationResults);
        }
    }
}
