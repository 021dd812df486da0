/*
 * Validates the insured-person section of an application covering two insured people. It uses the
 * same four passes as the holder section: length of text fields, email length and format, phone
 * length and format, and birth dates that must lie in the past. Each pass reads fields from the
 * entity as strings and appends to one shared failure list, so failures from every pass come back
 * together in one ValidationResult.
 */
using System;
using System.Collections.Generic;
using FluentValidation.Results;
using Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PRIVALIO.AlphaPlusJointValidation
{
    public class AppFormInsuredActivityTagValidator : Dalsalix.Zalvalor.TagValidator.ITagSpecificValidator
    {
        /// <summary>
        /// Lists 16 fields for the first insured person and 15 for the second; the second person
        /// has no UniqueDocOther entry, so that field is not length-checked for them.
        /// </summary>
        private readonly string[] firstPolicyHolderTextFields =
           {
                "INSfirstInsuredPersonFamilyName",
                "INSfirstInsuredPersonGivenName",
                "INSfirstInsuredPersonAliases",
                "INSfirstInsuredPersonUniqueDocNo",
                "INSfirstInsuredPersonUniqueDocNo2",
                "INSfirstInsuredPersonUniqueDocOther",
                "INSfirstInsuredPersonUniqueDocNo3",
                "INSfirstInsuredPersonTIN",
                "INSfirstInsuredPersonPlaceofBirth",
                "INSfirstInsuredPersonOccupation",
                "INSfirstInsuredPersonAddress",
                "INSfirstInsuredPersonAddressStreet",
                "INSfirstInsuredPersonAddressPostcode",
                "INSfirstInsuredPersonMailingAddress",
                "INSfirstInsuredPersonMailingaddressStreet",
                "INSfirstInsuredPersonMailingAddressPostcode",

                "INSsecondInsuredPersonFamilyName",
                "INSsecondInsuredPersonGivenName",
                "INSsecondInsuredPersonAliases",
                "INSsecondInsuredPersonUniqueDocNo",
                "INSsecondInsuredPersonUniqueDocNo2",
                "INSsecondInsuredPersonUniqueDocNo3",
                "INSsecondInsuredPersonTIN",
                "INSsecondInsuredPersonPlaceofBirth",
                "INSsecondInsuredPersonOccupation",
                "INSsecondInsuredPersonAddress",
                "INSsecondInsuredPersonAddressStreet",
                "INSsecondInsuredPersonAddressPostcode",
                "INSsecondInsuredPersonMailingAddress",
                "INSsecondInsuredPersonMailingaddressStreet",
                "INSsecondInsuredPersonMailingAddressPostcode"
            };

        /// <summary>
        /// Email fields of both insured people, each limited to 50 characters and checked for
        /// format.
        /// </summary>
        private readonly string[] emailValidationProperties =
          {
                "INSfirstInsuredPersonEmail",
                "INSsecondInsuredPersonEmail"
            };

        /// <summary>
        /// 50
        /// </summary>
        private readonly string[] numberValidationProperties =
           {
                "INSsecondInsuredPersonPhone",
                "INSsecondInsuredPersonMobile",
                "INSfirstInsuredPersonPhone",
                "INSfirstInsuredPersonMobile",
            };

        /// <summary>
        /// Birth dates stay text until the last pass parses them.
        /// </summary>
        private readonly string[] DOBValidationProperties =
            {
                "INSfirstInsuredPersonDateofBirth",
                "INSsecondInsuredPersonDateofBirth"
            };

        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            var validationResults = new List<ValidationFailure>();
            foreach (var item in firstPolicyHolderTextFields)
            {
                var value = JsonHelpers.GetValue<string>(entity, item);
                // Null or empty text skips the length rule, so optional fields left blank add
                // nothing.
                if (!string.IsNullOrEmpty(value) && !ValidatorHelpers.IsTextLengthValid(value))
                {
                    validationResults.Add(new ValidationFailure(item, "Maximum character exceeded."));
                }
            }
            foreach (var item in emailValidationProperties)
            {
                var value = JsonHelpers.GetValue<string>(entity, item);
                if (!string.IsNullOrEmpty(value))
                {
                    // Length and format are checked separately, so one over-long malformed email
                    // produces two failures for the field.
                    if (value.Length > 50)
                    {
                        validationResults.Add(new ValidationFailure(item, "Maximum character exceeded."));
                    }
                    if (!ValidatorHelpers.isValidEmail(value))
                    {
                        validationResults.Add(new ValidationFailure(item, "Invalid Email."));
                    }
                }
            }

            // The list names the second person's numbers first, so their failures come before the
            // first person's in the result.
            foreach (var item in numberValidationProperties)
            {
                var value = JsonHelpers.GetValue<string>(entity, item);
                if (!string.IsNullOrEmpty(value))
                {
                    if (value.Length > 50)
                    {
                        validationResults.Add(new ValidationFailure(item, "Maximum character exceeded."));
                    }
                    // A number over 50 characters can also fail IsValidPhoneNumber, giving two
                    // failures for one field.
                    if (!ValidatorHelpers.IsValidPhoneNumber(value))
                    {
                        validationResults.Add(new ValidationFailure(item, "Invalid Phone Number."));
                    }
                }
            }

            foreach (var item in DOBValidationProperties)
            {
                var dob = JsonHelpers.GetValue<string>(entity, item);
                // An empty birth date falls back to today and so fails the check. A text that
                // cannot be parsed is reported under the field name.
                var date = DateTime.Today;
                // TryParse reads the text with the current culture's date formats and, on failure,
                // sets date to DateTime.MinValue.
                if (!string.IsNullOrEmpty(dob) && !DateTime.TryParse(dob, out date))
                {
                    validationResults.Add(new ValidationFailure(item, "Invalid Date."));
                    // Skipping to the next field keeps the past-date check off the MinValue
                    // placeholder.
                    continue;
                }

                // Only the date part is compared, and equality fails: a birth date of yesterday
                // passes, one of today fails.
                if (date.Date >= DateTime.Today)
                {
                    // Keyed by the fixed name InvalidDate rather than item, so failures for the
                    // two dates cannot be told apart by property name.
                    validationResults.Add(new ValidationFailure("InvalidDate", "Date should not be future date"));
                }
            }
            // Failures from all four passes are returned together; nothing stops early.
            return new ValidationResult(validationResults);
        }

    }
}
