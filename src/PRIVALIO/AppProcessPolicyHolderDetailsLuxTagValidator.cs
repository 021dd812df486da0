/*
 * Validates the policyholder details section of an entity. IsSatisfiedby reads each field by its
 * JSON key, checks it for presence and IsTextLengthValid, and returns a ValidationResult holding
 * one failure per failing key with a generic message. Most fields are required unconditionally.
 * The first name, the other-country text and the request email address are checked only when a
 * flag or selector value allows or asks for them. Every check runs, so a single call reports every
 * problem in check order.
 */
using System.Collections.Generic;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.TagValidator;
using Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow;
using FluentValidation.Results;


namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PRIVALIO
{
    public class AppProcessPolicyHolderDetailsLuxTagValidator : ITagSpecificValidator
    {
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            List<ValidationFailure> errors = new List<ValidationFailure>();

            string ContractNumber = JsonHelpers.GetValue<string>(entity, "ContractNumber");
            string AppPHDSalutation = JsonHelpers.GetValue<string>(entity, "AppPHDSalutation");
            string SurnameCorporateName = JsonHelpers.GetValue<string>(entity, "SurnameCorporateName");
            // This value is read as a bool rather than a string, and it decides whether FirstName
            // is checked at all.
            bool IsFirstNameNotApplicable = JsonHelpers.GetValue<bool>(entity, "IsFirstNameNotApplicable");
            string FirstName = JsonHelpers.GetValue<string>(entity, "FirstName");
            string StreetNameAndNumber = JsonHelpers.GetValue<string>(entity, "StreetNameAndNumber");
            string PostcodeAndTownCity = JsonHelpers.GetValue<string>(entity, "PostcodeAndTownCity");
            string CountryOfResidenceRegisteredOffice = JsonHelpers.GetValue<string>(entity, "CountryOfResidenceRegisteredOffice");
            string OtherCountryOfResidenceRegisteredOffice = JsonHelpers.GetValue<string>(entity, "OtherCountryOfResidenceRegisteredOffice");
            string Nationality = JsonHelpers.GetValue<string>(entity,"Nationality");
            string Telephone = JsonHelpers.GetValue<string>(entity, "Telephone");
            string Mobile = JsonHelpers.GetValue<string>(entity, "Mobile");
            string Email = JsonHelpers.GetValue<string>(entity, "Email");
            string RequestsByEmailOrFax =JsonHelpers.GetValue<string>(entity,"RequestsByEmailOrFax");
            string RequestByEmailAddress = JsonHelpers.GetValue<string>(entity, "RequestByEmailAddress");

            // Each field check below fails on null, on "" or when IsTextLengthValid returns false,
            // and its failure names the JSON key. For example, an empty ContractNumber adds a
            // failure named "ContractNumber".
            if (string.IsNullOrEmpty(ContractNumber) || !ValidatorHelpers.IsTextLengthValid(ContractNumber))
            {
                errors.Add(new ValidationFailure(propertyName: "ContractNumber", errorMessage: "Validation failed."));
            }

            if (string.IsNullOrEmpty(AppPHDSalutation) || !ValidatorHelpers.IsTextLengthValid(AppPHDSalutation))
            {
                errors.Add(new ValidationFailure(propertyName: "AppPHDSalutation", errorMessage: "Validation failed."));
            }

            if (string.IsNullOrEmpty(SurnameCorporateName) || !ValidatorHelpers.IsTextLengthValid(SurnameCorporateName))
            {
                errors.Add(new ValidationFailure(propertyName: "SurnameCorporateName", errorMessage: "Validation failed."));
            }

            // FirstName is checked only when IsFirstNameNotApplicable is false. When the flag is
            // true, FirstName is not validated at all.
            if (!IsFirstNameNotApplicable)
            {
                if (string.IsNullOrEmpty(FirstName) || !ValidatorHelpers.IsTextLengthValid(FirstName))
                {
                    errors.Add(new ValidationFailure(propertyName: "FirstName", errorMessage: "Validation failed."));
                }
            }

            if (string.IsNullOrEmpty(StreetNameAndNumber) || !ValidatorHelpers.IsTextLengthValid(StreetNameAndNumber))
            {
                errors.Add(new ValidationFailure(propertyName: "StreetNameAndNumber", errorMessage: "Validation failed."));
            }

            if (string.IsNullOrEmpty(PostcodeAndTownCity) || !ValidatorHelpers.IsTextLengthValid(PostcodeAndTownCity))
            {
                errors.Add(new ValidationFailure(propertyName: "PostcodeAndTownCity", errorMessage: "Validation failed."));
            }

            if (string.IsNullOrEmpty(CountryOfResidenceRegisteredOffice) || !ValidatorHelpers.IsTextLengthValid(CountryOfResidenceRegisteredOffice))
            {
                errors.Add(new ValidationFailure(propertyName: "CountryOfResidenceRegisteredOffice", errorMessage: "Validation failed."));
            }

            // The match on "Other" is exact and case-sensitive, so "OTHER" would not make the
            // other-country text required here. A null country was already reported by the check
            // above and skips this block.
            if (CountryOfResidenceRegisteredOffice == "Other")
            {
                if (string.IsNullOrEmpty(OtherCountryOfResidenceRegisteredOffice) || !ValidatorHelpers.IsTextLengthValid(OtherCountryOfResidenceRegisteredOffice))
                {
                    errors.Add(new ValidationFailure(propertyName: "OtherCountryOfResidenceRegisteredOffice", errorMessage: "Validation failed."));
                }
            }

            if (string.IsNullOrEmpty(Nationality) || !ValidatorHelpers.IsTextLengthValid(Nationality))
            {
                errors.Add(new ValidationFailure(propertyName: "Nationality", errorMessage: "Validation failed."));
            }

            // Telephone and Mobile are each required on their own, so filling in one does not
            // excuse the other.
            if (string.IsNullOrEmpty(Telephone) || !ValidatorHelpers.IsTextLengthValid(Telephone))
            {
                errors.Add(new ValidationFailure(propertyName: "Telephone", errorMessage: "Validation failed."));
            }

            if (string.IsNullOrEmpty(Mobile) || !ValidatorHelpers.IsTextLengthValid(Mobile))
            {
                errors.Add(new ValidationFailure(propertyName: "Mobile", errorMessage: "Validation failed."));
            }

            // Email gets only the emptiness and IsTextLengthValid checks; this method does no
            // format check of its own.
            if (string.IsNullOrEmpty(Email) || !ValidatorHelpers.IsTextLengthValid(Email))
            {
                errors.Add(new ValidationFailure(propertyName: "Email", errorMessage: "Validation failed."));
            }

            // RequestsByEmailOrFax is validated itself and also used as a selector in the next
            // block.
            if (string.IsNullOrEmpty(RequestsByEmailOrFax) || !ValidatorHelpers.IsTextLengthValid(RequestsByEmailOrFax))
            {
                errors.Add(new ValidationFailure(propertyName: "RequestsByEmailOrFax", errorMessage: "Validation failed."));
            }

            // Only exactly "YES" requires RequestByEmailAddress. Any other value, including "NO",
            // leaves the address unchecked even if it is filled in.
            if (RequestsByEmailOrFax == "YES")
            {
                if (string.IsNullOrEmpty(RequestByEmailAddress) || !ValidatorHelpers.IsTextLengthValid(RequestByEmailAddress))
                {
                    errors.Add(new ValidationFailure(propertyName: "RequestByEmailAddress", errorMessage: "Validation failed."));
                }
            }
            
            // An empty failure list means the whole section passed.
            return new ValidationResult(errors);
        }
    }
}
