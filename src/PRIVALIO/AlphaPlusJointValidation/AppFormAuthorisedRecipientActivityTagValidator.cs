/*
 * Validates the authorised recipient section of a form and collects failures for all fields
 * instead of stopping early. Text fields get the shared length rule. The email field gets a
 * 50-character limit plus an email format check, and the phone and mobile fields get a
 * 50-character limit plus a phone format check. Blank values are skipped in every group.
 */
using FluentValidation.Results;
using Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.TagValidator;
using System.Collections.Generic;

/// <summary>
/// for form authorised recipient activity
/// </summary>
namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PRIVALIO.AlphaPlusJointValidation
{
    public class AppFormAuthorisedRecipientActivityTagValidator : ITagSpecificValidator
    {
        /// <summary>
        /// Name, address, street and postcode of the recipient; these are checked only for length.
        /// </summary>
        readonly string[] firstPolicyHolderTextFields = new string[] {"AUauthorisedRecepientFullName", "AUauthorisedRecepientForthe", "AUauthorisedRecepientAddress",
                                                    "AUauthorisedRecepientAddressStreet", "AUauthorisedRecepientAddressPostcode"};

        readonly string[] emailValidationProperties = new string[] { "AUauthorisedRecepientEmail" };
        readonly string[] numberValidationProperties = new string[] { "AUauthorisedRecepientPhone", "AUauthorisedRecepientMobile" };

        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            List<ValidationFailure> errors = new List<ValidationFailure>();

            foreach (string x in firstPolicyHolderTextFields)
            {
                string stringValue = JsonHelpers.GetValue<string>(entity, x);
                if (!string.IsNullOrEmpty(stringValue) && !ValidatorHelpers.IsTextLengthValid(stringValue))
                {
                    errors.Add(new ValidationFailure(x, "Maximum character exceeded."));
                }
            }
            foreach (string x in emailValidationProperties)
            {
                string stringValue = JsonHelpers.GetValue<string>(entity, x);
                // Only a non-empty email is checked, so leaving it out is allowed.
                if (!string.IsNullOrEmpty(stringValue))
                {
                    // The limit here is a literal 50 rather than the shared text rule; for
                    // example, a 60-character email fails this check even if it is well formed.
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
                if (!string.IsNullOrEmpty(stringValue))
                {
                    // Length and format are judged separately, so a 55-digit number adds a length
                    // failure and, if the helper rejects it, a format failure too.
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
            return new ValidationResult(errors);
        }
    }
}
