using FluentValidation.Results;
using Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.TagValidator;
using System.Collections.Generic;

/// <summary>
/// for form Annex I activity
/// </summary>
namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PRIVALIO.AlphaPlusJointValidation
{
    public class AppFormAnnexIActivityTagValidator : ITagSpecificValidator
    {
        /// <summary>
        /// Names of the entity values that get only the general text-length check from
        /// ValidatorHelpers; a failure is reported under the same name.
        /// </summary>
        readonly string[] firstPolicyHolderTextFields = new string[] {"AnnexIpolicyNumber", "AnnexIfullName", "AnnexIuniqueIdentifier", "AnnexIcorporationFullName", "AnnexIcorporationContactPerson", "AnnexIcorporationAddress", "AnnexIcorporationStreet", "AnnexIcorporationPostcode",
                                                    "AnnexIcorporationFax","AnnexIcustodianFullName", "AnnexIcustodianContactPerson", "AnnexIcustodianAddress", "AnnexIcustodianStreet", "AnnexIcustodianPostcode", "AnnexIcustodianFax"};
        readonly string[] emailValidationProperties = new string[] { "AnnexIcustodianEmail", "AnnexIcorporationEmail" };
        readonly string[] numberValidationProperties = new string[] { "AnnexIcustodianPhone", "AnnexIcorporationPhone" };

        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            List<ValidationFailure> errors = new List<ValidationFailure>();

            foreach (string x in firstPolicyHolderTextFields)
            {
                string stringValue = JsonHelpers.GetValue<string>(entity, x);
                // Both conditions must hold, so a null or empty value never reaches the length
                // check and a blank field cannot fail.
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
                    // A 51-character address fails here, and the format check below still runs, so
                    // one value can add two failures.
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
            // An empty list gives a valid result; failures keep the order of the three loops and
            // of each name array.
            return new ValidationResult(errors);
        }
    }
}
