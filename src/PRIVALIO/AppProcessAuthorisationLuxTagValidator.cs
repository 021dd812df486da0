/*
 * Validates a set of PHA-prefixed values read by key from an entity through JsonHelpers,
 * collecting failures into a list that becomes the ValidationResult. PHAthirdPartyDesignated is
 * always checked. When it equals "Yes", a first group of third-party fields is checked. When
 * PHAaddThirdParty also equals "yes", a matching group with the 2nd suffix is checked the same
 * way. Required fields fail when null, empty or rejected by IsTextLengthValid, while mobile and
 * e-mail fields fail only when present and rejected. Every check runs, so all problems are
 * reported together, each keyed by the value's name with the message "Validation failed.".
 */
using FluentValidation.Results;
using Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.TagValidator;
using System.Collections.Generic;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PRIVALIO
{

    public class AppProcessAuthorisationLuxTagValidator : ITagSpecificValidator
    {
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            
            // Failures accumulate here in check order. If no check adds one, the returned
            // ValidationResult holds no errors.
            List<ValidationFailure> errorMessages = new List<ValidationFailure>();
            // The key strings passed to GetValue match the names written into the failures below,
            // so a renamed key must be changed in both places to keep failures pointing at the
            // right field.
            string PHAthirdPartyDesignated = JsonHelpers.GetValue<string>(entity, "PHAthirdPartyDesignated");
            string PHAperson = JsonHelpers.GetValue<string>(entity, "PHAperson");
            string PHAthirdPartyName = JsonHelpers.GetValue<string>(entity, "PHAthirdPartyName");
            string PHAfirstName = JsonHelpers.GetValue<string>(entity, "PHAfirstName");
            string PHAstreetName = JsonHelpers.GetValue<string>(entity, "PHAstreetName");
            string PHApostcode = JsonHelpers.GetValue<string>(entity, "PHApostcode");
            string PHACountry = JsonHelpers.GetValue<string>(entity, "PHACountry");
            string PHAtelephone = JsonHelpers.GetValue<string>(entity, "PHAtelephone");
            string PHAMobile = JsonHelpers.GetValue<string>(entity, "PHAMobile");	
            string PHAeMail = JsonHelpers.GetValue<string>(entity, "PHAeMail");
            string PHAintermediaryNo = JsonHelpers.GetValue<string>(entity, "PHAintermediaryNo");
            string PHAaddThirdParty = JsonHelpers.GetValue<string>(entity, "PHAaddThirdParty");
            string PHAperson2nd = JsonHelpers.GetValue<string>(entity, "PHAperson2nd");
            string PHAthirdPartyName2nd = JsonHelpers.GetValue<string>(entity, "PHAthirdPartyName2nd");
            string PHAfirstName2nd = JsonHelpers.GetValue<string>(entity, "PHAfirstName2nd");
            string PHAstreetName2nd = JsonHelpers.GetValue<string>(entity, "PHAstreetName2nd");
            string PHApostcode2nd = JsonHelpers.GetValue<string>(entity, "PHApostcode2nd");
            string PHACountry2nd = JsonHelpers.GetValue<string>(entity, "PHACountry2nd");
            string PHAtelephone2nd = JsonHelpers.GetValue<string>(entity, "PHAtelephone2nd");
            string PHAMobile2nd = JsonHelpers.GetValue<string>(entity, "PHAMobile2nd");
            string PHAeMail2nd = JsonHelpers.GetValue<string>(entity, "PHAeMail2nd");
            string PHAintermediaryNo2nd = JsonHelpers.GetValue<string>(entity, "PHAintermediaryNo2nd");
            bool PHAThePolicyholder = JsonHelpers.GetValue<bool>(entity, "PHAThePolicyholder");
            bool PHAThePolicyholderProvision = JsonHelpers.GetValue<bool>(entity, "PHAThePolicyholderProvision");

            // This gate field is checked unconditionally, and null, empty or length-rejected text
            // fails. A missing value also makes every "Yes" comparison below false, so the result
            // then holds only this one failure.
            if (string.IsNullOrEmpty(PHAthirdPartyDesignated) || !ValidatorHelpers.IsTextLengthValid(PHAthirdPartyDesignated))
            {
                errorMessages.Add(new ValidationFailure("PHAthirdPartyDesignated", "Validation failed."));
            }

            // The comparison is ordinal and case-sensitive, so "yes" or "YES" here skips every
            // first-party check while still passing the gate above. Example:
            // PHAthirdPartyDesignated = "No" passes the gate if its length is accepted, nothing
            // else is checked, and the result is empty.
            if (PHAthirdPartyDesignated == "Yes")
            {
                if (string.IsNullOrEmpty(PHAperson) || !ValidatorHelpers.IsTextLengthValid(PHAperson))
                {
                    errorMessages.Add(new ValidationFailure("PHAperson", "Validation failed."));
                }
            }

            if (PHAthirdPartyDesignated == "Yes")
            {
                if (string.IsNullOrEmpty(PHAthirdPartyName) || !ValidatorHelpers.IsTextLengthValid(PHAthirdPartyName))
                {
                    errorMessages.Add(new ValidationFailure("PHAthirdPartyName", "Validation failed."));
                }
            }

            if (PHAthirdPartyDesignated == "Yes")
            {
                if (string.IsNullOrEmpty(PHAfirstName) || !ValidatorHelpers.IsTextLengthValid(PHAfirstName))
                {
                    errorMessages.Add(new ValidationFailure("PHAfirstName", "Validation failed."));
                }
            }

            if (PHAthirdPartyDesignated == "Yes")
            {
                if (string.IsNullOrEmpty(PHAstreetName) || !ValidatorHelpers.IsTextLengthValid(PHAstreetName))
                {
                    errorMessages.Add(new ValidationFailure("PHAstreetName", "Validation failed."));
                }
            }

            if (PHAthirdPartyDesignated == "Yes")
            {
                if (string.IsNullOrEmpty(PHApostcode) || !ValidatorHelpers.IsTextLengthValid(PHApostcode))
                {
                    errorMessages.Add(new ValidationFailure("PHApostcode", "Validation failed."));
                }
            }

            if (PHAthirdPartyDesignated == "Yes")
            {
                if (string.IsNullOrEmpty(PHACountry) || !ValidatorHelpers.IsTextLengthValid(PHACountry))
                {
                    errorMessages.Add(new ValidationFailure("PHACountry", "Validation failed."));
                }
            }

            if (PHAthirdPartyDesignated == "Yes")
            {
                if (string.IsNullOrEmpty(PHAtelephone) || !ValidatorHelpers.IsTextLengthValid(PHAtelephone))
                {
                    errorMessages.Add(new ValidationFailure("PHAtelephone", "Validation failed."));
                }
            }

            // Mobile is optional. Because of the &&, null or empty passes, and only a non-empty
            // value that IsTextLengthValid rejects fails, unlike the required fields above that
            // use ||.
            if (PHAthirdPartyDesignated == "Yes")
            {
                if (!string.IsNullOrEmpty(PHAMobile) && !ValidatorHelpers.IsTextLengthValid(PHAMobile))
                {
                    errorMessages.Add(new ValidationFailure("PHAMobile", "Validation failed."));
                }
            }

            if (PHAthirdPartyDesignated == "Yes")
            {
                // E-mail follows the same optional pattern as mobile, and only its length is
                // checked, not its format.
                if (!string.IsNullOrEmpty(PHAeMail) && !ValidatorHelpers.IsTextLengthValid(PHAeMail))
                {
                    errorMessages.Add(new ValidationFailure("PHAeMail", "Validation failed."));
                }
            }

            if (PHAthirdPartyDesignated == "Yes")
            {
                if (string.IsNullOrEmpty(PHAintermediaryNo) || !ValidatorHelpers.IsTextLengthValid(PHAintermediaryNo))
                {
                    errorMessages.Add(new ValidationFailure("PHAintermediaryNo", "Validation failed."));
                }
            }

            // PHAaddThirdParty is required once a third party is designated, and its value decides
            // whether the second-party block below runs at all.
            if (PHAthirdPartyDesignated == "Yes")
            {
                if (string.IsNullOrEmpty(PHAaddThirdParty) || !ValidatorHelpers.IsTextLengthValid(PHAaddThirdParty))
                {
                    errorMessages.Add(new ValidationFailure("PHAaddThirdParty", "Validation failed."));
                }
            }

            //Add Third Parties
            if (PHAthirdPartyDesignated == "Yes" && PHAaddThirdParty == "yes")
            {
                // The surrounding condition compares PHAaddThirdParty with lowercase "yes", while
                // the designation uses "Yes". So PHAaddThirdParty = "Yes" passes its own check
                // above but leaves every second-party field unchecked. Example: designated "Yes",
                // addThirdParty "yes" and PHAperson2nd empty give a failure keyed "PHAperson2nd".
                if (string.IsNullOrEmpty(PHAperson2nd) || !ValidatorHelpers.IsTextLengthValid(PHAperson2nd))
                {
                    errorMessages.Add(new ValidationFailure("PHAperson2nd", "Validation failed."));
                }
            }

            if (PHAthirdPartyDesignated == "Yes" && PHAaddThirdParty == "yes")
            {
                if (string.IsNullOrEmpty(PHAthirdPartyName2nd) || !ValidatorHelpers.IsTextLengthValid(PHAthirdPartyName2nd))
                {
                    errorMessages.Add(new ValidationFailure("PHAthirdPartyName2nd", "Validation failed."));
                }
            }

            if (PHAthirdPartyDesignated == "Yes" && PHAaddThirdParty == "yes")
            {
                if (string.IsNullOrEmpty(PHAfirstName2nd) || !ValidatorHelpers.IsTextLengthValid(PHAfirstName2nd))
                {
                    errorMessages.Add(new ValidationFailure("PHAfirstName2nd", "Validation failed."));
                }
            }

            if (PHAthirdPartyDesignated == "Yes" && PHAaddThirdParty == "yes")
            {
                if (string.IsNullOrEmpty(PHAstreetName2nd) || !ValidatorHelpers.IsTextLengthValid(PHAstreetName2nd))
                {
                    errorMessages.Add(new ValidationFailure("PHAstreetName2nd", "Validation failed."));
                }
            }

            if (PHAthirdPartyDesignated == "Yes" && PHAaddThirdParty == "yes")
            {
                if (string.IsNullOrEmpty(PHApostcode2nd) || !ValidatorHelpers.IsTextLengthValid(PHApostcode2nd))
                {
                    errorMessages.Add(new ValidationFailure("PHApostcode2nd", "Validation failed."));
                }
            }

            if (PHAthirdPartyDesignated == "Yes" && PHAaddThirdParty == "yes")
            {
                if (string.IsNullOrEmpty(PHACountry2nd) || !ValidatorHelpers.IsTextLengthValid(PHACountry2nd))
                {
                    errorMessages.Add(new ValidationFailure("PHACountry2nd", "Validation failed."));
                }
            }

            if (PHAthirdPartyDesignated == "Yes" && PHAaddThirdParty == "yes")
            {
                if (string.IsNullOrEmpty(PHAtelephone2nd) || !ValidatorHelpers.IsTextLengthValid(PHAtelephone2nd))
                {
                    errorMessages.Add(new ValidationFailure("PHAtelephone2nd", "Validation failed."));
                }
            }

            // The second party's mobile and e-mail use the same optional pattern as the first
            // party's: absent values pass, and only present values rejected by IsTextLengthValid
            // fail.
            if (PHAthirdPartyDesignated == "Yes" && PHAaddThirdParty == "yes")
            {
                if (!string.IsNullOrEmpty(PHAMobile2nd) && !ValidatorHelpers.IsTextLengthValid(PHAMobile2nd))
                {
                    errorMessages.Add(new ValidationFailure("PHAMobile2nd", "Validation failed."));
                }
            }

            if (PHAthirdPartyDesignated == "Yes" && PHAaddThirdParty == "yes")
            {
                if (!string.IsNullOrEmpty(PHAeMail2nd) && !ValidatorHelpers.IsTextLengthValid(PHAeMail2nd))
                {
                    errorMessages.Add(new ValidationFailure("PHAeMail2nd", "Validation failed."));
                }
            }

            if (PHAthirdPartyDesignated == "Yes" && PHAaddThirdParty == "yes")
            {
                // The intermediary number is required for the second party just as for the first.
                if (string.IsNullOrEmpty(PHAintermediaryNo2nd) || !ValidatorHelpers.IsTextLengthValid(PHAintermediaryNo2nd))
                {
                    errorMessages.Add(new ValidationFailure("PHAintermediaryNo2nd", "Validation failed."));
                }
            }

            // Example: designated "Yes", addThirdParty "yes", both accepted by IsTextLengthValid,
            // and every other value null or empty. That gives 8 first-party and 8 second-party
            // required failures, so 16 in all, with no mobile or e-mail failures.
            return new ValidationResult(errorMessages);
        }
    }
}
