/*
 * Validates the holder section of an application for two policy holders. IsSatisfiedby runs four
 * passes over fixed field lists on the same entity: a generic length check on text fields, a
 * 50-character limit plus a format check on emails, the same limit plus a phone check on phone and
 * mobile numbers, and a past-date check on birth dates. Every pass appends to one shared failure
 * list, so a single field can add more than one failure. The result gathers all of them in pass
 * order.
 */
using System;
using System.Collections.Generic;
using FluentValidation.Results;
using Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PRIVALIO.AlphaPlusJointValidation
{
    public class AppFormInformationActivityTagValidator : Dalsalix.Zalvalor.TagValidator.ITagSpecificValidator
    {
        /// <summary>
        /// Holds 19 fields for the first holder and the same 19 for the second, all held to
        /// ValidatorHelpers.IsTextLengthValid.
        /// </summary>
        private readonly string[] firstPolicyHolderTextFields =
        {
            "PHIfirstPolicyHolderFamilyName",
            "PHIfirstPolicyHolderGivenName",
            "PHIfirstPolicyHolderAliases",
            "PHIfirstPolicyHolderRelationship",
            "PHIfirstPolicyHolderUniqueDocNo",
            "PHIfirstPolicyHolderUniqueDocNo2",
            "PHIfirstPolicyHolderUniqueDocNo3",
            "PHIfirstPolicyHolderUniqueDocOther",
            "PHIfirstPolicyHolderUniqueDocNo4",
            "PHIfirstPolicyHolderTIN",
            "PHIfirstPolicyHolderPlaceofBirth",
            "PHIfirstPolicyHolderOccupation",
            "PHIfirstPolicyHolderAddress",
            "PHIfirstPolicyHolderAddressStreet",
            "PHIfirstPolicyHolderAddressPostcode",
            "PHIfirstPolicyHolderOccupation2",
            "PHIfirstPolicyHolderIndustry",
            "PHIfirstPolicyHolderNameOfTrust",
            "PHIfirstPolicyHolderTrustGoverning",

            "PHIsecondPolicyHolderFamilyName",
            "PHIsecondPolicyHolderGivenName",
            "PHIsecondPolicyHolderAliases",
            "PHIsecondPolicyHolderRelationship",
            "PHIsecondPolicyHolderUniqueDocNo",
            "PHIsecondPolicyHolderUniqueDocNo2",
            "PHIsecondPolicyHolderUniqueDocNo3",
            "PHIsecondPolicyHolderUniqueDocOther",
            "PHIsecondPolicyHolderUniqueDocNo4",
            "PHIsecondPolicyHolderTIN",
            "PHIsecondPolicyHolderPlaceofBirth",
            "PHIsecondPolicyHolderOccupation",
            "PHIsecondPolicyHolderAddress",
            "PHIsecondPolicyHolderAddressStreet",
            "PHIsecondPolicyHolderAddressPostcode",
            "PHIsecondPolicyHolderOccupation2",
            "PHIsecondPolicyHolderIndustry",
            "PHIsecondPolicyHolderNameOfTrust",
            "PHIsecondPolicyHolderTrustGoverning"
        };

        /// <summary>
        /// 50
        /// </summary>
        private readonly string[] emailValidationProperties =
          {

                "PHIfirstPolicyHolderEmail",
                "PHIsecondPolicyHolderEmail"
            };

        /// <summary>
        /// 50
        /// </summary>
        private readonly string[] numberValidationProperties =
          {
                "PHIfirstPolicyHolderPhone",
                "PHIfirstPolicyHolderMobile",
                "PHIsecondPolicyHolderPhone",
                "PHIsecondPolicyHolderMobile"
            };

        /// <summary>
        /// Birth-date fields, read as text and parsed in the last pass.
        /// </summary>
        private readonly string[] DOBValidationProperties =
            {
                "PHIfirstPolicyHolderDateofBirth",
                "PHIsecondPolicyHolderDateofBirth"
            };

        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            var validationResults = new List<ValidationFailure>();
            foreach (var item in firstPolicyHolderTextFields)
            {
                var value = JsonHelpers.GetValue<string>(entity, item);
                // Blank text fields are skipped, so only supplied values can fail the length rule.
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
                    // The 50-character limit and the format check are independent, so a
                    // 60-character address that is also malformed yields two failures for the same
                    // field.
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

            foreach (var item in numberValidationProperties)
            {
                var value = JsonHelpers.GetValue<string>(entity, item);
                if (!string.IsNullOrEmpty(value))
                {
                    // Phone numbers share the same 50-character cap, checked separately from the
                    // phone format.
                    if (value.Length > 50)
                    {
                        validationResults.Add(new ValidationFailure(item, "Maximum character exceeded."));
                    }
                    if (!ValidatorHelpers.IsValidPhoneNumber(value))
                    {
                        validationResults.Add(new ValidationFailure(item, "Invalid Phone Number."));
                    }
                }
            }

            foreach (var item in DOBValidationProperties)
            {
                var dob = JsonHelpers.GetValue<string>(entity, item);
                // A missing birth date is replaced by today's date, which then fails the past-date
                // check below. An empty date therefore counts as invalid rather than as skipped. A
                // text that cannot be parsed adds a failure for the field.
                DateTime date = DateTime.Today;
                // DateTime.TryParse here uses the current culture's formats, so which texts parse
                // depends on the culture settings of the running process.
                if (!string.IsNullOrEmpty(dob) && !DateTime.TryParse(dob, out date))
                {
                    validationResults.Add(new ValidationFailure(item, "Invalid Date."));
                    // A failed parse leaves date at DateTime.MinValue; continue moves to the next
                    // field so the past-date check is not run on that placeholder.
                    continue;
                }
                // Only the date part is compared, and today itself counts as not past: a birth
                // date of yesterday passes, while one of today, or an empty field, fails.
                if (date.Date >= DateTime.Today)
                {
                    // This failure is keyed by the fixed name InvalidDate, not by item, so both
                    // birth-date fields report under the same name.
                    validationResults.Add(new ValidationFailure("InvalidDate", "Date should not be future date"));
                }
            }

            // All four passes run whatever earlier passes found, and every failure is returned
            // together.
            return new ValidationResult(validationResults);
        }

    }
}
