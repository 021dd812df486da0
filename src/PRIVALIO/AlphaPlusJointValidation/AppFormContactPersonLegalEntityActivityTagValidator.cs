/*
 * Checks the legal-entity contact person section: text fields for length, email and phone fields
 * for a 50-character limit and format, and the date of birth for lying strictly before today. All
 * failures are gathered into one result. Unlike the text, email and phone checks, the date check
 * treats a blank value as an error, so the date of birth is in effect required.
 */
using FluentValidation.Results;
using Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.TagValidator;
using System;
using System.Collections.Generic;

/// <summary>
/// for form contact person legal entity activity
/// </summary>
namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PRIVALIO.AlphaPlusJointValidation
{
    public class AppFormContactPersonLegalEntityActivityTagValidator : ITagSpecificValidator
    {
        readonly string[] firstPolicyHolderTextFields = new string[] {"CPLEfirstContactPersonFamilyName", "CPLEfirstContactPersonGivenName", "CPLEfirstContactPersonAliases", "CPLEfirstContactPersonUniqueDocNo",
                                                    "CPLEfirstContactPersonUniqueDocNo2", "CPLEfirstContactPersonUniqueDocNo3", "CPLEfirstContactPersonNationality", "CPLEfirstContactPersonAddress", "CPLEfirstContactPersonAddressStreet","CPLEfirstContactPersonAddressPostcode"};
        readonly string[] emailValidationProperties = new string[] { "CPLEfirstContactPersonEmail"};
        readonly string[] numberValidationProperties = new string[] { "CPLEfirstContactPersonPhone", "CPLEfirstContactPersonMobile"};
        /// <summary>
        /// Each name here is read as a date string; only one field is listed.
        /// </summary>
        readonly string[] DOBValidationProperties = new string[] { "CPLEfirstContactPersonDateofBirth"};

        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            List<ValidationFailure> errors = new List<ValidationFailure>();

            foreach (string x in firstPolicyHolderTextFields)
            {
                string stringValue = JsonHelpers.GetValue<string>(entity, x);
                // Blank text fields are skipped, so only a value that is present can exceed the
                // shared length rule.
                if (!string.IsNullOrEmpty(stringValue) && !ValidatorHelpers.IsTextLengthValid(stringValue))
                {
                    errors.Add(new ValidationFailure(x, "Maximum character exceeded."));
                }
            }
            foreach (string x in emailValidationProperties)
            {
                string stringValue = JsonHelpers.GetValue<string>(entity, x);
                if (!string.IsNullOrEmpty(stringValue))
                {
                    if (stringValue.Length > 50)
                    {
                        errors.Add(new ValidationFailure(x, "Maximum character exceeded."));
                    }
                    if (!ValidatorHelpers.isValidEmail(stringValue))
                    {
                        errors.Add(new ValidationFailure(x, "Invalid Email."));
                    }
                }
            }
            foreach (string x in numberValidationProperties)
            {
                string stringValue = JsonHelpers.GetValue<string>(entity, x);
                // Phone and mobile are optional, so a blank value adds nothing.
                if (!string.IsNullOrEmpty(stringValue))
                {
                    if (stringValue.Length > 50)
                    {
                        errors.Add(new ValidationFailure(x, "Maximum character exceeded."));
                    }
                    if (!ValidatorHelpers.IsValidPhoneNumber(stringValue))
                    {
                        errors.Add(new ValidationFailure(x, "Invalid Phone Number."));
                    }
                }
            }
            foreach (string x in DOBValidationProperties)
            {
                string stringValue = JsonHelpers.GetValue<string>(entity, x);
                // A null, empty or unparseable value is replaced by today and so fails the next
                // check.
                DateTime parsedValue;
                // Parsing follows the current culture's date rules, and only the date part is
                // kept, so a time of day in the input does not matter. For example, "1990-03-15"
                // parses to 15 March 1990, which is before today and passes.
                DateTime dtValue = stringValue != null && DateTime.TryParse(stringValue, out parsedValue) ? parsedValue.Date : DateTime.Today;
                // The comparison is >=, so today's date fails as well as any future date.
                if (dtValue >= DateTime.Today)
                {
                    // The failure is recorded under the name "InvalidDate", not under the field
                    // name, so it is not tied to the date field the way the other failures are
                    // tied to theirs.
                    errors.Add(new ValidationFailure("InvalidDate", "Date should not be future date"));
                }
            }
            return new ValidationResult(errors);
        }
    }
}
