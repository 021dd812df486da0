/*
 * Checks an entity's correspondence-address answers and returns all failing fields together as a
 * FluentValidation result. IsSatisfiedby reads each answer from the entity by key through
 * JsonHelpers.GetValue. It then runs each text answer through a presence and length check, and the
 * date through a date check, adding a failure named by the field key with a generic message. The
 * six name-and-address fields are checked only when the CorrespondenceAddress answer is exactly
 * "Other_Address"; the date, place, marital status, occupation and identity number are checked in
 * every case.
 */
using FluentValidation.Results;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow;
using Dalsalix.Zalvalor.TagValidator;
using System;
using System.Collections.Generic;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PRIVALIO
{
    public class AppProcessCorrespondenceAddressLux : ITagSpecificValidator
    {
        /// <summary>
        /// Never stops at the first error: every check runs and its failure is appended, so the
        /// caller sees all problems at once.
        /// </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            // Shared by all checks below; an empty list at the end yields a ValidationResult with
            // no errors.
            List<ValidationFailure> validationFailures = new List<ValidationFailure>();

            // The key strings here must match the keys used as property names in the failures
            // below, so renaming one means changing both places.
            var answerParamAppprocess = JsonHelpers.GetValue<string>(entity, "CorrespondenceAddress");
            var answerParamAppprocess1 = JsonHelpers.GetValue<string>(entity, "CorrespondenceAddressSalutation");
            var answerParamAppprocess2 = JsonHelpers.GetValue<string>(entity, "CorrespondenceAddressSurnameCorporateName");
            var answerParamAppprocess3 = JsonHelpers.GetValue<string>(entity, "CorrespondenceAddressFirstName");
            var answerParamAppprocess4 = JsonHelpers.GetValue<string>(entity, "CorrespondenceAddressStreetNameAndNumber");
            var answerParamAppprocess5 = JsonHelpers.GetValue<string>(entity, "CorrespondenceAddressPostcodeAndTownCity");
            var answerParamAppprocess6 = JsonHelpers.GetValue<string>(entity, "CorrespondenceAddressCountry");
            // Read as DateTime, not string, so IsValidDate gets a date value rather than text.
            var answerParamAppprocess7 = JsonHelpers.GetValue<DateTime>(entity, "CorrespondenceAddressDateOfBirthIncorporation");
            var answerParamAppprocess8 = JsonHelpers.GetValue<string>(entity, "CorrespondenceAddressPlaceOfBirthIncorporation");
            var answerParamAppprocess9 = JsonHelpers.GetValue<string>(entity, "CorrespondenceAddressMaritalStatus");
            var answerParamAppprocess10 = JsonHelpers.GetValue<string>(entity, "CorrespondenceAddressOccupation");
            var answerParamAppprocess11 = JsonHelpers.GetValue<string>(entity, "CorrespondenceAddressPassportNationalIdentityNumber");


            // The selector answer is always required. Because || short-circuits, a null or empty
            // value fails here without IsTextLengthValid ever being called on it.
            if (string.IsNullOrEmpty(answerParamAppprocess) || !ValidatorHelpers.IsTextLengthValid(answerParamAppprocess))
                validationFailures.Add(new ValidationFailure("CorrespondenceAddress", "Validation failed."));
            // This is an ordinal, case-sensitive match. For example, "Other_Address" with a blank
            // salutation adds a CorrespondenceAddressSalutation failure, while "other_address" or
            // any other value skips all six dependent checks even when they are blank.
            if (answerParamAppprocess == "Other_Address")
            {
                if (string.IsNullOrEmpty(answerParamAppprocess1) || !ValidatorHelpers.IsTextLengthValid(answerParamAppprocess1))
                    validationFailures.Add(new ValidationFailure("CorrespondenceAddressSalutation", "Validation failed."));
            }
            if (answerParamAppprocess == "Other_Address")
            {
                if (string.IsNullOrEmpty(answerParamAppprocess2) || !ValidatorHelpers.IsTextLengthValid(answerParamAppprocess2))
                    validationFailures.Add(new ValidationFailure("CorrespondenceAddressSurnameCorporateName", "Validation failed."));
            }
            if (answerParamAppprocess == "Other_Address")
            {
                if (string.IsNullOrEmpty(answerParamAppprocess3) || !ValidatorHelpers.IsTextLengthValid(answerParamAppprocess3))
                    validationFailures.Add(new ValidationFailure("CorrespondenceAddressFirstName", "Validation failed."));
            }
            if (answerParamAppprocess == "Other_Address")
            {
                if (string.IsNullOrEmpty(answerParamAppprocess4) || !ValidatorHelpers.IsTextLengthValid(answerParamAppprocess4))
                    validationFailures.Add(new ValidationFailure("CorrespondenceAddressStreetNameAndNumber", "Validation failed."));
            }
            if (answerParamAppprocess == "Other_Address")
            {
                if (string.IsNullOrEmpty(answerParamAppprocess5) || !ValidatorHelpers.IsTextLengthValid(answerParamAppprocess5))
                    validationFailures.Add(new ValidationFailure("CorrespondenceAddressPostcodeAndTownCity", "Validation failed."));
            }
            if (answerParamAppprocess == "Other_Address")
            {
                if (string.IsNullOrEmpty(answerParamAppprocess6) || !ValidatorHelpers.IsTextLengthValid(answerParamAppprocess6))
                    validationFailures.Add(new ValidationFailure("CorrespondenceAddressCountry", "Validation failed."));
            }
            // This check is not tied to the selector, so the date is validated whatever
            // CorrespondenceAddress holds.
            if (!ValidatorHelpers.IsValidDate(answerParamAppprocess7))
                validationFailures.Add(new ValidationFailure("CorrespondenceAddressDateOfBirthIncorporation", "Validation failed."));
            // Place, marital status, occupation and identity number are also outside the
            // "Other_Address" condition and are required in every case.
            if (string.IsNullOrEmpty(answerParamAppprocess8) || !ValidatorHelpers.IsTextLengthValid(answerParamAppprocess8))
                validationFailures.Add(new ValidationFailure("CorrespondenceAddressPlaceOfBirthIncorporation", "Validation failed."));
            if (string.IsNullOrEmpty(answerParamAppprocess9) || !ValidatorHelpers.IsTextLengthValid(answerParamAppprocess9))
                validationFailures.Add(new ValidationFailure("CorrespondenceAddressMaritalStatus", "Validation failed."));
            if (string.IsNullOrEmpty(answerParamAppprocess10) || !ValidatorHelpers.IsTextLengthValid(answerParamAppprocess10))
                validationFailures.Add(new ValidationFailure("CorrespondenceAddressOccupation", "Validation failed."));
            if (string.IsNullOrEmpty(answerParamAppprocess11) || !ValidatorHelpers.IsTextLengthValid(answerParamAppprocess11))
                validationFailures.Add(new ValidationFailure("CorrespondenceAddressPassportNationalIdentityNumber", "Validation failed."));
            if (string.IsNullOrEmpty(answerParamAppprocess11) || !ValidatorHelpers.IsTextLengthValid(answerParamAppprocess11))
                validationFailures.Add(new ValidationFailure("CorrespondenceAddressPassportNationalIdentityNumber", "Validation failed."));

            // Failures keep the order the checks ran in, and each one carries its field key as the
            // property name that callers can use to locate the field.
            return new ValidationResult(validationFailures);

        }
    }
}
