/*
 * Validates two sections of an entity read from its JSON: a legal representative block and a
 * correspondence address block. Each section has a selector field that is always checked, and the
 * selector's value decides whether the section's detail fields are required. All checks add to one
 * failure list and none stops early. Failures from both sections come back together in a single
 * ValidationResult, each tagged with the name of the field it concerns.
 */
using FluentValidation.Results;
using Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow;
using Dalsalix.Zalvalor.TagValidator;
using System;
using System.Collections.Generic;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PRIVALIO
{
    public class SwAppProcessCorrespondenceAddressTagValidator : ITagSpecificValidator
    {
        public override ValidationResult IsSatisfiedby(Entity.EntityBase entity)
        {
            List<ValidationFailure> validationFailures = new List<ValidationFailure>();

            //legal representative start 

            string AddLegalRepresentative = JsonHelpers.GetValue<string>(entity, "AddLegalRepresentative");
            // The detail fields are read whatever the selector holds but inspected only when it
            // asks for them, so for a representative who is not added their values are ignored.
            string LegalRepresentativeTitle = JsonHelpers.GetValue<string>(entity, "LegalRepresentativeTitle");
            string LegalRepresentativeSurname = JsonHelpers.GetValue<string>(entity, "LegalRepresentativeSurname");
            string LegalRepresentativeFirstName = JsonHelpers.GetValue<string>(entity, "LegalRepresentativeFirstName");
            string LegalRepresentativeStreetName = JsonHelpers.GetValue<string>(entity, "LegalRepresentativeStreetName");
            string LegalRepresentativePostCode = JsonHelpers.GetValue<string>(entity, "LegalRepresentativePostCode");
            string LegalRepresentativeCountry = JsonHelpers.GetValue<string>(entity, "LegalRepresentativeCountry");
            // The birth date is read as a non-nullable DateTime, not a string, so it gets no
            // null-or-empty test. Only IsValidDateOfBirth judges it, and only inside the YES
            // branch.
            DateTime LegalRepresentativeBirthDate = JsonHelpers.GetValue<DateTime>(entity, "LegalRepresentativeBirthDate");

            // The selector itself must be present and pass the text-length helper. This failure is
            // recorded on its own, apart from the branch below.
            if (string.IsNullOrEmpty(AddLegalRepresentative) || !ValidatorHelpers.IsTextLengthValid(AddLegalRepresentative))
            {
                validationFailures.Add(new ValidationFailure(nameof(AddLegalRepresentative), "Validation failed."));
            }
            // The comparison is exact and case-sensitive. "YES" turns on the detail checks, while
            // "Yes", "NO" or any other text that passed the check above adds no failure and leaves
            // the details unchecked. A null selector fails above and also skips this branch, so it
            // produces just one failure.
            if (AddLegalRepresentative == "YES")
            {
                // Each of the six text fields follows one rule: a null or empty value fails, and
                // otherwise the text-length helper decides. If all six are missing, that gives six
                // separate failures, plus one for the birth date if IsValidDateOfBirth rejects its
                // value.
                if (string.IsNullOrEmpty(LegalRepresentativeTitle) || !ValidatorHelpers.IsTextLengthValid(LegalRepresentativeTitle))
                {
                    validationFailures.Add(new ValidationFailure(nameof(LegalRepresentativeTitle), "Validation failed."));
                }
                if (string.IsNullOrEmpty(LegalRepresentativeSurname) || !ValidatorHelpers.IsTextLengthValid(LegalRepresentativeSurname))
                {
                    validationFailures.Add(new ValidationFailure(nameof(LegalRepresentativeSurname), "Validation failed."));
                }
                if (string.IsNullOrEmpty(LegalRepresentativeFirstName) || !ValidatorHelpers.IsTextLengthValid(LegalRepresentativeFirstName))
                {
                    validationFailures.Add(new ValidationFailure(nameof(LegalRepresentativeFirstName), "Validation failed."));
                }
                if (string.IsNullOrEmpty(LegalRepresentativeStreetName) || !ValidatorHelpers.IsTextLengthValid(LegalRepresentativeStreetName))
                {
                    validationFailures.Add(new ValidationFailure(nameof(LegalRepresentativeStreetName), "Validation failed."));
                }
                if (string.IsNullOrEmpty(LegalRepresentativePostCode) || !ValidatorHelpers.IsTextLengthValid(LegalRepresentativePostCode))
                {
                    validationFailures.Add(new ValidationFailure(nameof(LegalRepresentativePostCode), "Validation failed."));
                }
                if (string.IsNullOrEmpty(LegalRepresentativeCountry) || !ValidatorHelpers.IsTextLengthValid(LegalRepresentativeCountry))
                {
                    validationFailures.Add(new ValidationFailure(nameof(LegalRepresentativeCountry), "Validation failed."));
                }
                if (!ValidatorHelpers.IsValidDateOfBirth(LegalRepresentativeBirthDate))
                {
                    validationFailures.Add(new ValidationFailure(nameof(LegalRepresentativeBirthDate), "Validation failed."));
                }
            }
            //legal representative end

            //correspondence address start
            string CorrespondenceAddress = JsonHelpers.GetValue<string>(entity, "CorrespondenceAddress");
            string CorrespondenceAddressSalutation = JsonHelpers.GetValue<string>(entity, "CorrespondenceAddressSalutation");
            string CorrespondenceAddressSurnameCorporateName = JsonHelpers.GetValue<string>(entity, "CorrespondenceAddressSurnameCorporateName");
            string CorrespondenceAddressStreetNameAndNumber = JsonHelpers.GetValue<string>(entity, "CorrespondenceAddressStreetNameAndNumber");
            string CorrespondenceAddressPostcodeAndTownCity = JsonHelpers.GetValue<string>(entity, "CorrespondenceAddressPostcodeAndTownCity");
            string CorrespondenceAddressCountry = JsonHelpers.GetValue<string>(entity, "CorrespondenceAddressCountry");
            string CorrespondenceAddressEmail = JsonHelpers.GetValue<string>(entity, "CorrespondenceAddressEmail");
            bool CorrespondenceAddressEmailNotApplicable = JsonHelpers.GetValue<bool>(entity, "CorrespondenceAddressEmailNotApplicable");

            // Like the representative selector, this field is checked for presence and length
            // whatever its value. A missing address choice therefore gives one failure here and no
            // detail failures.
            if (string.IsNullOrEmpty(CorrespondenceAddress) || !ValidatorHelpers.IsTextLengthValid(CorrespondenceAddress))
            {
                validationFailures.Add(new ValidationFailure(nameof(CorrespondenceAddress), "Validation failed."));
            }
            // The equality comparison alone already rules out null and empty, so this branch runs
            // exactly when the value is "Other_Address". Any other accepted choice leaves the
            // address lines unchecked.
            if (!string.IsNullOrEmpty(CorrespondenceAddress) && CorrespondenceAddress == "Other_Address")
            {
                // Each address line needs a non-empty value that passes the text-length helper.
                // When every line is missing, five failures are added, plus the email one below
                // unless its flag is set.
                if (string.IsNullOrEmpty(CorrespondenceAddressSalutation) || !ValidatorHelpers.IsTextLengthValid(CorrespondenceAddressSalutation))
                {
                    validationFailures.Add(new ValidationFailure(nameof(CorrespondenceAddressSalutation), "Validation failed."));
                }
                if (string.IsNullOrEmpty(CorrespondenceAddressSurnameCorporateName) || !ValidatorHelpers.IsTextLengthValid(CorrespondenceAddressSurnameCorporateName))
                {
                    validationFailures.Add(new ValidationFailure(nameof(CorrespondenceAddressSurnameCorporateName), "Validation failed."));
                }
                if (string.IsNullOrEmpty(CorrespondenceAddressStreetNameAndNumber) || !ValidatorHelpers.IsTextLengthValid(CorrespondenceAddressStreetNameAndNumber))
                {
                    validationFailures.Add(new ValidationFailure(nameof(CorrespondenceAddressStreetNameAndNumber), "Validation failed."));
                }
                if (string.IsNullOrEmpty(CorrespondenceAddressPostcodeAndTownCity) || !ValidatorHelpers.IsTextLengthValid(CorrespondenceAddressPostcodeAndTownCity))
                {
                    validationFailures.Add(new ValidationFailure(nameof(CorrespondenceAddressPostcodeAndTownCity), "Validation failed."));
                }
                if (string.IsNullOrEmpty(CorrespondenceAddressCountry) || !ValidatorHelpers.IsTextLengthValid(CorrespondenceAddressCountry))
                {
                    validationFailures.Add(new ValidationFailure(nameof(CorrespondenceAddressCountry), "Validation failed."));
                }
                // The email is required only when this flag is false and the address is
                // "Other_Address"; when the flag is true the email is not checked at all, even if
                // present.
                if (!CorrespondenceAddressEmailNotApplicable)
                {
                    // The email gets only the presence and text-length checks here. No
                    // IsValidEmail call is made, unlike the email checks for the custodian bank
                    // and the investment manager.
                    if (string.IsNullOrEmpty(CorrespondenceAddressEmail) || !ValidatorHelpers.IsTextLengthValid(CorrespondenceAddressEmail))
                    {
                        validationFailures.Add(new ValidationFailure(nameof(CorrespondenceAddressEmail), "Validation failed."));
                    }
                }
            }
            //correspondence address end

            return new ValidationResult(validationFailures);
        }
    }
}
