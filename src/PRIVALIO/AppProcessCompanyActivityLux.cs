/*
 * Checks a form entity for one company's legal representatives and its FATCA classification, and
 * returns every rule breach at once rather than stopping at the first. Values are read from the
 * entity by key, then tested by blocks of checks. The representative checks form a chain: each
 * block needs the flags of all earlier blocks to equal "YES", and the third and fourth blocks also
 * need IfLegal to equal "LEGAL_TRUE". The FATCA checks apply whatever the representative flags
 * are, and branch on the classification value.
 */
using FluentValidation.Results;
using Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.TagValidator;
using System;
using System.Collections.Generic;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PRIVALIO
{
    /// <summary>
    /// Tag-specific validator; its only member overrides IsSatisfiedby from the base type. It keeps
    /// no fields, so each call works only on the entity passed in.
    /// </summary>
    public class AppProcessCompanyActivityLux : ITagSpecificValidator
    {
        /// <summary>
        /// The result is built from the full list of failures, so an empty list gives a result with
        /// no errors. Each failure carries the entity key as its property name and the fixed text
        /// "Validation failed.", so the key is the only way a caller can tell failures apart.
        /// </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            // Every check appends here and none returns early, so a single call can report
            // failures for any mix of representative and FATCA keys.
            var validationFailures = new List<ValidationFailure>();

            // All values are fetched up front, even those whose checks may be skipped later, so
            // each key is read once whatever the flags turn out to be.
            var CompanyActivitySurname = JsonHelpers.GetValue<string>(entity, "CompanyActivitySurname");
            var CompanyActivityFirstName = JsonHelpers.GetValue<string>(entity, "CompanyActivityFirstName");
            var CompanyActivityStreetNameAndNumber = JsonHelpers.GetValue<string>(entity, "CompanyActivityStreetNameAndNumber");
            var CompanyActivityPostcodeAndTownCity = JsonHelpers.GetValue<string>(entity, "CompanyActivityPostcodeAndTownCity");
            var CompanyActivityCountry = JsonHelpers.GetValue<string>(entity, "CompanyActivityCountry");
            // Date values are read as DateTime rather than string, and their checks use
            // IsValidDate instead of the empty and length tests.
            var CompanyActivityDateOfBirth = JsonHelpers.GetValue<DateTime>(entity, "CompanyActivityDateOfBirth");
            var CompanyActivityNationality = JsonHelpers.GetValue<string>(entity, "CompanyActivityNationality");
            var CompanyActivityExtentOfPowerOfSignature = JsonHelpers.GetValue<string>(entity, "CompanyActivityExtentOfPowerOfSignature");
            // This flag gates the whole second-representative block below, and through it every
            // later block.
            var CompanyActivityAddAnother = JsonHelpers.GetValue<string>(entity, "CompanyActivityAddAnother");
            // Second-representative keys end in "R2", while the third and fourth use "3rd" and
            // "4th"; a renamed key must match the form exactly or GetValue will read a different
            // entry.
            var CompanyActivitySurnameR2 = JsonHelpers.GetValue<string>(entity, "CompanyActivitySurnameR2");
            var CompanyActivityFirstNameR2 = JsonHelpers.GetValue<string>(entity, "CompanyActivityFirstNameR2");
            var CompanyActivityStreetNameAndNumberR2 = JsonHelpers.GetValue<string>(entity, "CompanyActivityStreetNameAndNumberR2");
            var CompanyActivityPostcodeAndTownCityR2 = JsonHelpers.GetValue<string>(entity, "CompanyActivityPostcodeAndTownCityR2");
            var CompanyActivityCountryR2 = JsonHelpers.GetValue<string>(entity, "CompanyActivityCountryR2");
            var CompanyActivityDateOfBirthR2 = JsonHelpers.GetValue<DateTime>(entity, "CompanyActivityDateOfBirthR2");
            var CompanyActivityNationalityR2 = JsonHelpers.GetValue<string>(entity, "CompanyActivityNationalityR2");
            var CompanyActivityExtentOfPowerOfSignatureR2 = JsonHelpers.GetValue<string>(entity, "CompanyActivityExtentOfPowerOfSignatureR2");
            // This flag, which opens the third block, is itself checked only when the second block
            // is open and IfLegal is "LEGAL_TRUE".
            var CompanyActivityAddAnotherLegalRepresentative2nd = JsonHelpers.GetValue<string>(entity, "CompanyActivityAddAnotherLegalRepresentative2nd");
            var CompanyActivitySurname3rd = JsonHelpers.GetValue<string>(entity, "CompanyActivitySurname3rd");
            var CompanyActivityFirstName3rd = JsonHelpers.GetValue<string>(entity, "CompanyActivityFirstName3rd");
            var CompanyActivityStreetNameAndNumber3rd = JsonHelpers.GetValue<string>(entity, "CompanyActivityStreetNameAndNumber3rd");
            var CompanyActivityPostcodeAndTownCity3rd = JsonHelpers.GetValue<string>(entity, "CompanyActivityPostcodeAndTownCity3rd");
            var CompanyActivityCountry3rd = JsonHelpers.GetValue<string>(entity, "CompanyActivityCountry3rd");
            var CompanyActivityDateOfBirth3rd = JsonHelpers.GetValue<DateTime>(entity, "CompanyActivityDateOfBirth3rd");
            var CompanyActivityNationality3rd = JsonHelpers.GetValue<string>(entity, "CompanyActivityNationality3rd");
            var CompanyActivityExtentOfPowerOfSignature3rd = JsonHelpers.GetValue<string>(entity, "CompanyActivityExtentOfPowerOfSignature3rd");
            var CompanyActivityAddAnotherLegalRepresentative3rd = JsonHelpers.GetValue<string>(entity, "CompanyActivityAddAnotherLegalRepresentative3rd");

            // Fourth-representative values have no add-another flag of their own, so the chain
            // ends with this block.
            var CompanyActivitySurname4th = JsonHelpers.GetValue<string>(entity, "CompanyActivitySurname4th");
            var CompanyActivityFirstName4th = JsonHelpers.GetValue<string>(entity, "CompanyActivityFirstName4th");
            var CompanyActivityStreetNameAndNumber4th = JsonHelpers.GetValue<string>(entity, "CompanyActivityStreetNameAndNumber4th");
            var CompanyActivityPostcodeAndTownCity4th = JsonHelpers.GetValue<string>(entity, "CompanyActivityPostcodeAndTownCity4th");
            var CompanyActivityCountry4th = JsonHelpers.GetValue<string>(entity, "CompanyActivityCountry4th");
            var CompanyActivityDateOfBirth4th = JsonHelpers.GetValue<DateTime>(entity, "CompanyActivityDateOfBirth4th");
            var CompanyActivityNationality4th = JsonHelpers.GetValue<string>(entity, "CompanyActivityNationality4th");
            var CompanyActivityExtentOfPowerOfSignature4th = JsonHelpers.GetValue<string>(entity, "CompanyActivityExtentOfPowerOfSignature4th");
            // FATCA values are read alongside the representative ones, but their checks below
            // depend only on each other.
            var FATCAEntityClassification = JsonHelpers.GetValue<string>(entity, "FATCAEntityClassification");
            var FATCAFinancialInstitutions = JsonHelpers.GetValue<string>(entity, "FATCAFinancialInstitutions");
            var CompanyActivityGiinReporting = JsonHelpers.GetValue<string>(entity, "CompanyActivityGiinReporting");
            var CompanyActivityGiinParticipating = JsonHelpers.GetValue<string>(entity, "CompanyActivityGiinParticipating");
            var CompanyActivityGiinRegistered = JsonHelpers.GetValue<string>(entity, "CompanyActivityGiinRegistered");
            var CompanyActivityGiinSponsored = JsonHelpers.GetValue<string>(entity, "CompanyActivityGiinSponsored");
            var FATCANonFinancialEntity = JsonHelpers.GetValue<string>(entity, "FATCANonFinancialEntity");

            // IfLegal is never validated itself; it only decides whether the chain beyond the
            // second representative is checked.
            var IfLegal = JsonHelpers.GetValue<string>(entity, "IfLegal");
            // Required-text rule used throughout: a null or empty value fails, and a present value
            // fails if IsTextLengthValid rejects it. Because of the short-circuit,
            // IsTextLengthValid is never called with a null or empty string.
            if (string.IsNullOrEmpty(CompanyActivitySurname) || !ValidatorHelpers.IsTextLengthValid(CompanyActivitySurname))
            {
                validationFailures.Add(new ValidationFailure("CompanyActivitySurname", "Validation failed."));
            }
            // First names are optional: an empty or null value passes, and only a present value is
            // length-tested. The same rule is repeated for the R2, 3rd and 4th first names.
            if (!string.IsNullOrEmpty(CompanyActivityFirstName) && !ValidatorHelpers.IsTextLengthValid(CompanyActivityFirstName))
            {
                validationFailures.Add(new ValidationFailure("CompanyActivityFirstName", "Validation failed."));
            }
            if (string.IsNullOrEmpty(CompanyActivityStreetNameAndNumber) || !ValidatorHelpers.IsTextLengthValid(CompanyActivityStreetNameAndNumber))
            {
                validationFailures.Add(new ValidationFailure("CompanyActivityStreetNameAndNumber", "Validation failed."));
            }
            if (string.IsNullOrEmpty(CompanyActivityPostcodeAndTownCity) || !ValidatorHelpers.IsTextLengthValid(CompanyActivityPostcodeAndTownCity))
            {
                validationFailures.Add(new ValidationFailure("CompanyActivityPostcodeAndTownCity", "Validation failed."));
            }
            if (string.IsNullOrEmpty(CompanyActivityCountry) || !ValidatorHelpers.IsTextLengthValid(CompanyActivityCountry))
            {
                validationFailures.Add(new ValidationFailure("CompanyActivityCountry", "Validation failed."));
            }
            // The date is not tested for presence, only through IsValidDate, so whatever GetValue
            // returns for a missing key is judged by that helper alone.
            if (!ValidatorHelpers.IsValidDate(CompanyActivityDateOfBirth))
            {
                validationFailures.Add(new ValidationFailure("CompanyActivityDateOfBirth", "Validation failed."));
            }
            if (string.IsNullOrEmpty(CompanyActivityNationality) || !ValidatorHelpers.IsTextLengthValid(CompanyActivityNationality))
            {
                validationFailures.Add(new ValidationFailure("CompanyActivityNationality", "Validation failed."));
            }
            if (string.IsNullOrEmpty(CompanyActivityExtentOfPowerOfSignature) || !ValidatorHelpers.IsTextLengthValid(CompanyActivityExtentOfPowerOfSignature))
            {
                validationFailures.Add(new ValidationFailure("CompanyActivityExtentOfPowerOfSignature", "Validation failed."));
            }
            // The flag is required in its own right, but any non-empty text of valid length
            // passes. Only the exact string "YES" opens the block below.
            if (string.IsNullOrEmpty(CompanyActivityAddAnother) || !ValidatorHelpers.IsTextLengthValid(CompanyActivityAddAnother))
            {
                validationFailures.Add(new ValidationFailure("CompanyActivityAddAnother", "Validation failed."));
            }
            // String == is an ordinal, case-sensitive comparison, so "yes" or "Yes" pass the check
            // above yet skip every R2 check. Every later block is skipped as well, because each of
            // them also needs this flag to be "YES".
            if (CompanyActivityAddAnother == "YES")
            {
                if (string.IsNullOrEmpty(CompanyActivitySurnameR2) || !ValidatorHelpers.IsTextLengthValid(CompanyActivitySurnameR2))
                {
                    validationFailures.Add(new ValidationFailure("CompanyActivitySurnameR2", "Validation failed."));
                }
            }
            // Each R2 field repeats the same condition in its own if; a change to the gate must be
            // made in each one, or the fields of one representative will be checked under
            // different rules.
            if (CompanyActivityAddAnother == "YES")
            {
                if (!string.IsNullOrEmpty(CompanyActivityFirstNameR2) && !ValidatorHelpers.IsTextLengthValid(CompanyActivityFirstNameR2))
                {
                    validationFailures.Add(new ValidationFailure("CompanyActivityFirstNameR2", "Validation failed."));
                }
            }
            if (CompanyActivityAddAnother == "YES")
            {
                if (string.IsNullOrEmpty(CompanyActivityStreetNameAndNumberR2) || !ValidatorHelpers.IsTextLengthValid(CompanyActivityStreetNameAndNumberR2))
                {
                    validationFailures.Add(new ValidationFailure("CompanyActivityStreetNameAndNumberR2", "Validation failed."));
                }
            }
            if (CompanyActivityAddAnother == "YES")
            {
                if (string.IsNullOrEmpty(CompanyActivityPostcodeAndTownCityR2) || !ValidatorHelpers.IsTextLengthValid(CompanyActivityPostcodeAndTownCityR2))
                {
                    validationFailures.Add(new ValidationFailure("CompanyActivityPostcodeAndTownCityR2", "Validation failed."));
                }
            }
            if (CompanyActivityAddAnother == "YES")
            {
                if (string.IsNullOrEmpty(CompanyActivityCountryR2) || !ValidatorHelpers.IsTextLengthValid(CompanyActivityCountryR2))
                {
                    validationFailures.Add(new ValidationFailure("CompanyActivityCountryR2", "Validation failed."));
                }
            }
            // This is the second representative's date, tested the same way as the first one's.
            if (CompanyActivityAddAnother == "YES")
            {
                if (!ValidatorHelpers.IsValidDate(CompanyActivityDateOfBirthR2))
                {
                    validationFailures.Add(new ValidationFailure("CompanyActivityDateOfBirthR2", "Validation failed."));
                }
            }
            if (CompanyActivityAddAnother == "YES")
            {
                if (string.IsNullOrEmpty(CompanyActivityNationalityR2) || !ValidatorHelpers.IsTextLengthValid(CompanyActivityNationalityR2))
                {
                    validationFailures.Add(new ValidationFailure("CompanyActivityNationalityR2", "Validation failed."));
                }
            }
            if (CompanyActivityAddAnother == "YES")
            {
                if (string.IsNullOrEmpty(CompanyActivityExtentOfPowerOfSignatureR2) || !ValidatorHelpers.IsTextLengthValid(CompanyActivityExtentOfPowerOfSignatureR2))
                {
                    validationFailures.Add(new ValidationFailure("CompanyActivityExtentOfPowerOfSignatureR2", "Validation failed."));
                }
            }
            // This is the first place IfLegal matters. For example, with AddAnother "YES" and
            // IfLegal "LEGAL_FALSE", the eight R2 checks run but this flag is not checked, and the
            // third and fourth blocks are skipped even if the flag holds "YES".
            if (CompanyActivityAddAnother == "YES" && IfLegal == "LEGAL_TRUE")
            {
                if (string.IsNullOrEmpty(CompanyActivityAddAnotherLegalRepresentative2nd) || !ValidatorHelpers.IsTextLengthValid(CompanyActivityAddAnotherLegalRepresentative2nd))
                {
                    validationFailures.Add(new ValidationFailure("CompanyActivityAddAnotherLegalRepresentative2nd", "Validation failed."));
                }
            }
            // The third-representative block needs three conditions at once: AddAnother "YES",
            // IfLegal "LEGAL_TRUE" and the second flag "YES". If any one differs, all nine 3rd
            // checks are skipped.
            if (CompanyActivityAddAnother == "YES" && IfLegal == "LEGAL_TRUE" && CompanyActivityAddAnotherLegalRepresentative2nd == "YES")
            {
                if (string.IsNullOrEmpty(CompanyActivitySurname3rd) || !ValidatorHelpers.IsTextLengthValid(CompanyActivitySurname3rd))
                {
                    validationFailures.Add(new ValidationFailure("CompanyActivitySurname3rd", "Validation failed."));
                }
            }
            // This is the optional first-name rule again, here under the third-representative
            // gate.
            if (CompanyActivityAddAnother == "YES" && IfLegal == "LEGAL_TRUE" && CompanyActivityAddAnotherLegalRepresentative2nd == "YES")
            {
                if (!string.IsNullOrEmpty(CompanyActivityFirstName3rd) && !ValidatorHelpers.IsTextLengthValid(CompanyActivityFirstName3rd))
                {
                    validationFailures.Add(new ValidationFailure("CompanyActivityFirstName3rd", "Validation failed."));
                }
            }
            if (CompanyActivityAddAnother == "YES" && IfLegal == "LEGAL_TRUE" && CompanyActivityAddAnotherLegalRepresentative2nd == "YES")
            {
                if (string.IsNullOrEmpty(CompanyActivityStreetNameAndNumber3rd) || !ValidatorHelpers.IsTextLengthValid(CompanyActivityStreetNameAndNumber3rd))
                {
                    validationFailures.Add(new ValidationFailure("CompanyActivityStreetNameAndNumber3rd", "Validation failed."));
                }
            }
            if (CompanyActivityAddAnother == "YES" && IfLegal == "LEGAL_TRUE" && CompanyActivityAddAnotherLegalRepresentative2nd == "YES")
            {
                if (string.IsNullOrEmpty(CompanyActivityPostcodeAndTownCity3rd) || !ValidatorHelpers.IsTextLengthValid(CompanyActivityPostcodeAndTownCity3rd))
                {
                    validationFailures.Add(new ValidationFailure("CompanyActivityPostcodeAndTownCity3rd", "Validation failed."));
                }
            }
            if (CompanyActivityAddAnother == "YES" && IfLegal == "LEGAL_TRUE" && CompanyActivityAddAnotherLegalRepresentative2nd == "YES")
            {
                if (string.IsNullOrEmpty(CompanyActivityCountry3rd) || !ValidatorHelpers.IsTextLengthValid(CompanyActivityCountry3rd))
                {
                    validationFailures.Add(new ValidationFailure("CompanyActivityCountry3rd", "Validation failed."));
                }
            }
            // The third representative's date, tested only through IsValidDate like the others.
            if (CompanyActivityAddAnother == "YES" && IfLegal == "LEGAL_TRUE" && CompanyActivityAddAnotherLegalRepresentative2nd == "YES")
            {
                if (!ValidatorHelpers.IsValidDate(CompanyActivityDateOfBirth3rd))
                {
                    validationFailures.Add(new ValidationFailure("CompanyActivityDateOfBirth3rd", "Validation failed."));
                }
            }
            if (CompanyActivityAddAnother == "YES" && IfLegal == "LEGAL_TRUE" && CompanyActivityAddAnotherLegalRepresentative2nd == "YES")
            {
                if (string.IsNullOrEmpty(CompanyActivityNationality3rd) || !ValidatorHelpers.IsTextLengthValid(CompanyActivityNationality3rd))
                {
                    validationFailures.Add(new ValidationFailure("CompanyActivityNationality3rd", "Validation failed."));
                }
            }
            if (CompanyActivityAddAnother == "YES" && IfLegal == "LEGAL_TRUE" && CompanyActivityAddAnotherLegalRepresentative2nd == "YES")
            {
                if (string.IsNullOrEmpty(CompanyActivityExtentOfPowerOfSignature3rd) || !ValidatorHelpers.IsTextLengthValid(CompanyActivityExtentOfPowerOfSignature3rd))
                {
                    validationFailures.Add(new ValidationFailure("CompanyActivityExtentOfPowerOfSignature3rd", "Validation failed."));
                }
            }
            // This flag is required whenever the third block is open, and its exact value "YES" is
            // the last condition for the fourth block.
            if (CompanyActivityAddAnother == "YES" && IfLegal == "LEGAL_TRUE" && CompanyActivityAddAnotherLegalRepresentative2nd == "YES")
            {
                if (string.IsNullOrEmpty(CompanyActivityAddAnotherLegalRepresentative3rd) || !ValidatorHelpers.IsTextLengthValid(CompanyActivityAddAnotherLegalRepresentative3rd))
                {
                    validationFailures.Add(new ValidationFailure("CompanyActivityAddAnotherLegalRepresentative3rd", "Validation failed."));
                }
            }
            // The fourth block adds the third flag to the gate. For example, with AddAnother
            // "YES", IfLegal "LEGAL_TRUE", the second flag "YES" and the third flag "NO", the 3rd
            // fields are checked but the 4th fields are not. The fourth block has eight checks and
            // no add-another flag.
            if (CompanyActivityAddAnother == "YES" && IfLegal == "LEGAL_TRUE" && CompanyActivityAddAnotherLegalRepresentative2nd == "YES" && CompanyActivityAddAnotherLegalRepresentative3rd == "YES")
            {
                if (string.IsNullOrEmpty(CompanyActivitySurname4th) || !ValidatorHelpers.IsTextLengthValid(CompanyActivitySurname4th))
                {
                    validationFailures.Add(new ValidationFailure("CompanyActivitySurname4th", "Validation failed."));
                }
            }
            // This is the optional first-name rule again, under the four-part gate.
            if (CompanyActivityAddAnother == "YES" && IfLegal == "LEGAL_TRUE" && CompanyActivityAddAnotherLegalRepresentative2nd == "YES" && CompanyActivityAddAnotherLegalRepresentative3rd == "YES")
            {
                if (!string.IsNullOrEmpty(CompanyActivityFirstName4th) && !ValidatorHelpers.IsTextLengthValid(CompanyActivityFirstName4th))
                {
                    validationFailures.Add(new ValidationFailure("CompanyActivityFirstName4th", "Validation failed."));
                }
            }
            if (CompanyActivityAddAnother == "YES" && IfLegal == "LEGAL_TRUE" && CompanyActivityAddAnotherLegalRepresentative2nd == "YES" && CompanyActivityAddAnotherLegalRepresentative3rd == "YES")
            {
                if (string.IsNullOrEmpty(CompanyActivityStreetNameAndNumber4th) || !ValidatorHelpers.IsTextLengthValid(CompanyActivityStreetNameAndNumber4th))
                {
                    validationFailures.Add(new ValidationFailure("CompanyActivityStreetNameAndNumber4th", "Validation failed."));
                }
            }
            if (CompanyActivityAddAnother == "YES" && IfLegal == "LEGAL_TRUE" && CompanyActivityAddAnotherLegalRepresentative2nd == "YES" && CompanyActivityAddAnotherLegalRepresentative3rd == "YES")
            {
                if (string.IsNullOrEmpty(CompanyActivityPostcodeAndTownCity4th) || !ValidatorHelpers.IsTextLengthValid(CompanyActivityPostcodeAndTownCity4th))
                {
                    validationFailures.Add(new ValidationFailure("CompanyActivityPostcodeAndTownCity4th", "Validation failed."));
                }
            }
            if (CompanyActivityAddAnother == "YES" && IfLegal == "LEGAL_TRUE" && CompanyActivityAddAnotherLegalRepresentative2nd == "YES" && CompanyActivityAddAnotherLegalRepresentative3rd == "YES")
            {
                if (string.IsNullOrEmpty(CompanyActivityCountry4th) || !ValidatorHelpers.IsTextLengthValid(CompanyActivityCountry4th))
                {
                    validationFailures.Add(new ValidationFailure("CompanyActivityCountry4th", "Validation failed."));
                }
            }
            if (CompanyActivityAddAnother == "YES" && IfLegal == "LEGAL_TRUE" && CompanyActivityAddAnotherLegalRepresentative2nd == "YES" && CompanyActivityAddAnotherLegalRepresentative3rd == "YES")
            {
                if (!ValidatorHelpers.IsValidDate(CompanyActivityDateOfBirth4th))
                {
                    validationFailures.Add(new ValidationFailure("CompanyActivityDateOfBirth4th", "Validation failed."));
                }
            }
            if (CompanyActivityAddAnother == "YES" && IfLegal == "LEGAL_TRUE" && CompanyActivityAddAnotherLegalRepresentative2nd == "YES" && CompanyActivityAddAnotherLegalRepresentative3rd == "YES")
            {
                if (string.IsNullOrEmpty(CompanyActivityNationality4th) || !ValidatorHelpers.IsTextLengthValid(CompanyActivityNationality4th))
                {
                    validationFailures.Add(new ValidationFailure("CompanyActivityNationality4th", "Validation failed."));
                }
            }
            if (CompanyActivityAddAnother == "YES" && IfLegal == "LEGAL_TRUE" && CompanyActivityAddAnotherLegalRepresentative2nd == "YES" && CompanyActivityAddAnotherLegalRepresentative3rd == "YES")
            {
                if (string.IsNullOrEmpty(CompanyActivityExtentOfPowerOfSignature4th) || !ValidatorHelpers.IsTextLengthValid(CompanyActivityExtentOfPowerOfSignature4th))
                {
                    validationFailures.Add(new ValidationFailure("CompanyActivityExtentOfPowerOfSignature4th", "Validation failed."));
                }
            }
            // The classification is always required. A missing value adds this failure, and since
            // null matches neither branch value below, none of the dependent FATCA checks run.
            if (string.IsNullOrEmpty(FATCAEntityClassification) || !ValidatorHelpers.IsTextLengthValid(FATCAEntityClassification))
            {
                validationFailures.Add(new ValidationFailure("FATCAEntityClassification", "Validation failed."));
            }
            // The institution type is required only for this exact classification; any other
            // value, including lower-case spelling, leaves it unchecked.
            if (FATCAEntityClassification == "FINANCIAL_INSTITUTION")
            {
                if (string.IsNullOrEmpty(FATCAFinancialInstitutions) || !ValidatorHelpers.IsTextLengthValid(FATCAFinancialInstitutions))
                {
                    validationFailures.Add(new ValidationFailure("FATCAFinancialInstitutions", "Validation failed."));
                }
            }
            // Only one GIIN value is required, the one matching the institution type. For example,
            // "PARTICIPATING" requires only CompanyActivityGiinParticipating, while a type not
            // among the four listed requires no GIIN at all.
            if (FATCAEntityClassification == "FINANCIAL_INSTITUTION" && FATCAFinancialInstitutions == "REPORTING")
            {
                if (string.IsNullOrEmpty(CompanyActivityGiinReporting) || !ValidatorHelpers.IsTextLengthValid(CompanyActivityGiinReporting))
                {
                    validationFailures.Add(new ValidationFailure("CompanyActivityGiinReporting", "Validation failed."));
                }
            }
            if (FATCAEntityClassification == "FINANCIAL_INSTITUTION" && FATCAFinancialInstitutions == "PARTICIPATING")
            {
                if (string.IsNullOrEmpty(CompanyActivityGiinParticipating) || !ValidatorHelpers.IsTextLengthValid(CompanyActivityGiinParticipating))
                {
                    validationFailures.Add(new ValidationFailure("CompanyActivityGiinParticipating", "Validation failed."));
                }
            }
            if (FATCAEntityClassification == "FINANCIAL_INSTITUTION" && FATCAFinancialInstitutions == "REGISTERED")
            {
                if (string.IsNullOrEmpty(CompanyActivityGiinRegistered) || !ValidatorHelpers.IsTextLengthValid(CompanyActivityGiinRegistered))
                {
                    validationFailures.Add(new ValidationFailure("CompanyActivityGiinRegistered", "Validation failed."));
                }
            }
            if (FATCAEntityClassification == "FINANCIAL_INSTITUTION" && FATCAFinancialInstitutions == "SPONSORED")
            {
                if (string.IsNullOrEmpty(CompanyActivityGiinSponsored) || !ValidatorHelpers.IsTextLengthValid(CompanyActivityGiinSponsored))
                {
                    validationFailures.Add(new ValidationFailure("CompanyActivityGiinSponsored", "Validation failed."));
                }
            }
            // A non-financial classification requires its own sub-value instead of an institution
            // type or GIIN, so the two branches never both apply.
            if (FATCAEntityClassification == "NON_FINANCIAL_ENTITY")
            {
                if (string.IsNullOrEmpty(FATCANonFinancialEntity) || !ValidatorHelpers.IsTextLengthValid(FATCANonFinancialEntity))
                {
                    validationFailures.Add(new ValidationFailure("FATCANonFinancialEntity", "Validation failed."));
                }
            }
            // The failures are wrapped in the same order the checks ran: the first representative,
            // then the later blocks in turn, then FATCA.
            return new ValidationResult(validationFailures);
        }
    }
}
