/*
 * Checks an entity's standards and controlling-person answers against a chain of conditional
 * required-field rules and returns every broken rule as a FluentValidation result. Every key is
 * read from the entity up front. Then a flat run of independent if-blocks executes in order, each
 * gated on earlier answers. IfLegal picks between the legal-entity branch and the policy-holder
 * branch. The standards value and the non-financial entity type open the first controlling-person
 * block, and each "add another" answer opens the next of up to four such blocks. No block returns
 * early, so failures pile up in one shared list and the caller gets all of them from a single
 * call.
 */
using System.Collections.Generic;
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow;
using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PRIVALIO
{
    /// <summary>
    /// Holds no fields or state, so one instance can be reused for any number of entities. All of
    /// its behavior lives in the single override below, which the tag-validation machinery calls
    /// through the base type.
    /// </summary>
    internal class AppProcessCrcAeol2ndLuxTagValidator : ITagSpecificValidator
    {
        /// <summary>
        /// Returns a result built from every failure found; an empty failure list means the entity
        /// passed. The method never throws on its own for missing answers: a rule that isn't met
        /// simply adds a failure. Rules are not ordered by dependency, so a gate value that itself
        /// failed its own check can still open or close later blocks. For example, an
        /// AddAnotherControllingPerson of "YES" that fails the length check still enables the
        /// second-person checks.
        /// </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            // Shared accumulator for all the checks below. Each check appends at most one failure,
            // and no two checks use the same key, so a key appears in the result at most once per
            // call.
            List<ValidationFailure> validationErrors = new List<ValidationFailure>();
            // The key read here is CRSAEOIStandardsEntity, spelled differently from the local
            // variable's name. The failure added for it uses that same key, so any rename must
            // change both string literals together.
            string crsAeolStandardsEntityValue = entity.GetValue<string>("CRSAEOIStandardsEntity");
            string crcAeolTaxCrsFinancialValue = entity.GetValue<string>("CrcAeolTaxCrsFinancial");
            string crcAeolNonFinancialEntityTypeValue = entity.GetValue<string>("CrcAeolNonFinancialEntityType");
            string crcAeolCp1FirstNameValue = entity.GetValue<string>("CrcAeolCp1FirstName");
            string crcAeolCp1FamilyNameValue = entity.GetValue<string>("CrcAeolCp1FamilyName");
            // Dates are read as non-nullable DateTime values, so they are never null-checked.
            // Whether a date is acceptable is decided entirely by ValidatorHelpers.IsValidDate in
            // the blocks below; the text fields, by contrast, get an explicit presence test first.
            var crcAeolDateOfBirthValue = entity.GetValue<System.DateTime>("CrcAeolDateOfBirth");
            string crcAeolCp1PlaceOfBirthValue = entity.GetValue<string>("CrcAeolCp1PlaceOfBirth");
            string crcAeolCp1AddressValue = entity.GetValue<string>("CrcAeolCp1Address");
            string crcAeolCp1CityTownValue = entity.GetValue<string>("CrcAeolCp1CityTown");
            string crcAeolCp1PostalCodeValue = entity.GetValue<string>("CrcAeolCp1PostalCode");
            string crcAeolCp1CountryValue = entity.GetValue<string>("CrcAeolCp1Country");
            string crcAeolLegalPersonValue = entity.GetValue<string>("CrcAeolLegalPerson");
            string crcAeoLegalArrangementTrustValue = entity.GetValue<string>("CrcAeoLegalArrangementTrust");
            string crcAeoLegalArrangementOtherValue = entity.GetValue<string>("CrcAeoLegalArrangementOther");
            // This answer is a gate as well as a field. It must be present under the Passive
            // branch, and only the exact string "YES" opens the second-person block that starts
            // with the C2 keys.
            string crcAeolAddAnotherControllingPersonValue = entity.GetValue<string>("CrcAeolAddAnotherControllingPerson");
            string crcAeolCp1FirstNameC2Value = entity.GetValue<string>("CrcAeolCp1FirstNameC2");
            string crcAeolCp1FamilyNameC2Value = entity.GetValue<string>("CrcAeolCp1FamilyNameC2");
            var crcAeolDateOfBirthC2Value = entity.GetValue<System.DateTime>("CrcAeolDateOfBirthC2");
            string crcAeolCp2PlaceOfBirthValue = entity.GetValue<string>("CrcAeolCp2PlaceOfBirth");
            string crcAeolCp1AddressC2Value = entity.GetValue<string>("CrcAeolCp1AddressC2");
            string crcAeolCp1CityTownC2Value = entity.GetValue<string>("CrcAeolCp1CityTownC2");
            string crcAeolCp1PostalCodeC2Value = entity.GetValue<string>("CrcAeolCp1PostalCodeC2");
            string crcAeolCp1CountryC2Value = entity.GetValue<string>("CrcAeolCp1CountryC2");
            string crcAeolLegalPersonC2Value = entity.GetValue<string>("CrcAeolLegalPersonC2");
            string crcAeoLegalArrangementTrustC2Value = entity.GetValue<string>("CrcAeoLegalArrangementTrustC2");
            string crcAeoLegalArrangementOtherC2Value = entity.GetValue<string>("CrcAeoLegalArrangementOtherC2");
            // Gate for the third-person block. It is itself checked only inside the second-person
            // block, so it is ignored unless the second person was requested.
            string crcAeolAddThirdControllingPersonValue = entity.GetValue<string>("CrcAeolAddThirdControllingPerson");
            string crcAeolCP3FirstNameValue = entity.GetValue<string>("CrcAeolCP3FirstName");
            string crcAeolCP3FamilyNameValue = entity.GetValue<string>("CrcAeolCP3FamilyName");
            var crcAeolCP3DateOfBirthValue = entity.GetValue<System.DateTime>("CrcAeolCP3DateOfBirth");
            string crcAeolCP3PlaceOfBirthValue = entity.GetValue<string>("CrcAeolCP3PlaceOfBirth");
            string crcAeolCP3AddressValue = entity.GetValue<string>("CrcAeolCP3Address");
            string crcAeolCP3CityTownValue = entity.GetValue<string>("CrcAeolCP3CityTown");
            string crcAeolCP3PostalCodeValue = entity.GetValue<string>("CrcAeolCP3PostalCode");
            string crcAeolCP3CountryValue = entity.GetValue<string>("CrcAeolCP3Country");
            string crcAeolCP3LegalPersonValue = entity.GetValue<string>("CrcAeolCP3LegalPerson");
            string crcAeolCP3LegalArrangementTrustValue = entity.GetValue<string>("CrcAeolCP3LegalArrangementTrust");
            string crcAeolCP3LegalArrangementOtherValue = entity.GetValue<string>("CrcAeolCP3LegalArrangementOther");
            // Gate for the fourth-person block. It is required only when the first three gates are
            // all open.
            string crcAeolAddFourthControllingPersonValue = entity.GetValue<string>("CrcAeolAddFourthControllingPerson");
            string crcAeolCP4FirstNameValue = entity.GetValue<string>("CrcAeolCP4FirstName");
            string crcAeolCP4FamilyNameValue = entity.GetValue<string>("CrcAeolCP4FamilyName");
            var crcAeolCP4DateOfBirthValue = entity.GetValue<System.DateTime>("CrcAeolCP4DateOfBirth");
            string crcAeolCP4PlaceOfBirthValue = entity.GetValue<string>("CrcAeolCP4PlaceOfBirth");
            string crcAeolCP4AddressValue = entity.GetValue<string>("CrcAeolCP4Address");
            string crcAeolCP4CityTownValue = entity.GetValue<string>("CrcAeolCP4CityTown");
            string crcAeolCP4PostalCodeValue = entity.GetValue<string>("CrcAeolCP4PostalCode");
            string crcAeolCP4CountryValue = entity.GetValue<string>("CrcAeolCP4Country");
            string crcAeolCP4LegalPersonValue = entity.GetValue<string>("CrcAeolCP4LegalPerson");
            string crcAeolCP4LegalArrangementTrustValue = entity.GetValue<string>("CrcAeolCP4LegalArrangementTrust");
            string crcAeolCP4LegalArrangementOtherValue = entity.GetValue<string>("CrcAeolCP4LegalArrangementOther");
            // These last two keys belong to the LEGAL_FALSE branch only; none of the
            // controlling-person keys above are checked on that path.
            string crcAeolAddAnotherPolicyHolderValue = entity.GetValue<string>("CrcAeolAddAnotherPolicyHolder");
            string crcAeolRelationshipToOtherValue = entity.GetValue<string>("CrcAeolRelationshipToOther");
            // Every gate below compares this value with case-sensitive string equality. A null
            // value, or any value other than exactly "LEGAL_TRUE" or "LEGAL_FALSE", runs no check
            // at all and yields an empty, passing result.
            string iflegalValue = entity.GetValue<string>("IfLegal");
            // Under the legal branch the standards value is always required. The length rule is
            // delegated to ValidatorHelpers.IsTextLengthValid, and an empty or null value fails
            // before that helper is reached.
            if (iflegalValue == "LEGAL_TRUE")
            {
                // The null/empty test comes first because || short-circuits, so IsTextLengthValid
                // is only ever called with a non-empty string here and in the other required-field
                // checks.
                if (string.IsNullOrEmpty(crsAeolStandardsEntityValue) || !ValidatorHelpers.IsTextLengthValid(crsAeolStandardsEntityValue))
                {
                    validationErrors.Add(new ValidationFailure("CRSAEOIStandardsEntity", "Validation failed."));

                }
            }
            // "FINANCIAL" and "NON_FINANCIAL" are mutually exclusive exact matches, so at most one
            // of this block and the next runs. Example: an empty standards value fails the check
            // above and matches neither, so it adds exactly one failure in total for this part of
            // the form.
            if (iflegalValue == "LEGAL_TRUE" && crsAeolStandardsEntityValue == "FINANCIAL")
            {
                if (string.IsNullOrEmpty(crcAeolTaxCrsFinancialValue) || !ValidatorHelpers.IsTextLengthValid(crcAeolTaxCrsFinancialValue))
                {
                    validationErrors.Add(new ValidationFailure("CrcAeolTaxCrsFinancial", "Validation failed."));

                }
            }
            // The entity type is required only for "NON_FINANCIAL". Its value then decides whether
            // the controlling-person checks run at all.
            if (iflegalValue == "LEGAL_TRUE" && crsAeolStandardsEntityValue == "NON_FINANCIAL")
            {
                if (string.IsNullOrEmpty(crcAeolNonFinancialEntityTypeValue) || !ValidatorHelpers.IsTextLengthValid(crcAeolNonFinancialEntityTypeValue))
                {
                    validationErrors.Add(new ValidationFailure("CrcAeolNonFinancialEntityType", "Validation failed."));

                }
            }
            // Only "Passive" and "Passive_Investment", compared case-sensitively, open the first
            // controlling-person block. Any other type passes with no person data required.
            // Example: LEGAL_TRUE, NON_FINANCIAL, Active checks three keys and stops.
            if (iflegalValue == "LEGAL_TRUE" && crsAeolStandardsEntityValue == "NON_FINANCIAL" && (crcAeolNonFinancialEntityTypeValue == "Passive" || crcAeolNonFinancialEntityTypeValue == "Passive_Investment"))
            {
                // First names are optional. The check uses && instead of ||, so an empty or null
                // first name passes and only a non-empty name that fails the length rule is
                // reported. The same pattern applies to the first-name keys of the second, third
                // and fourth persons.
                if (!string.IsNullOrEmpty(crcAeolCp1FirstNameValue) && !ValidatorHelpers.IsTextLengthValid(crcAeolCp1FirstNameValue))
                {
                    validationErrors.Add(new ValidationFailure("CrcAeolCp1FirstName", "Validation failed."));

                }
            }
            // Unlike the first name, the family name is required: null or empty fails just like an
            // overlong value.
            if (iflegalValue == "LEGAL_TRUE" && crsAeolStandardsEntityValue == "NON_FINANCIAL" && (crcAeolNonFinancialEntityTypeValue == "Passive" || crcAeolNonFinancialEntityTypeValue == "Passive_Investment"))
            {
                if (string.IsNullOrEmpty(crcAeolCp1FamilyNameValue) || !ValidatorHelpers.IsTextLengthValid(crcAeolCp1FamilyNameValue))
                {
                    validationErrors.Add(new ValidationFailure("CrcAeolCp1FamilyName", "Validation failed."));

                }
            }
            // Same gate as the neighbouring first-person checks; only the field under test
            // differs.
            if (iflegalValue == "LEGAL_TRUE" && crsAeolStandardsEntityValue == "NON_FINANCIAL" && (crcAeolNonFinancialEntityTypeValue == "Passive" || crcAeolNonFinancialEntityTypeValue == "Passive_Investment"))
            {
                // The date's validity comes solely from IsValidDate; whatever value GetValue
                // returned for a missing date is passed to it unchanged.
                if (!ValidatorHelpers.IsValidDate(crcAeolDateOfBirthValue))
                {
                    validationErrors.Add(new ValidationFailure("CrcAeolDateOfBirth", "Validation failed."));

                }
            }
            if (iflegalValue == "LEGAL_TRUE" && crsAeolStandardsEntityValue == "NON_FINANCIAL" && (crcAeolNonFinancialEntityTypeValue == "Passive" || crcAeolNonFinancialEntityTypeValue == "Passive_Investment"))
            {
                if (string.IsNullOrEmpty(crcAeolCp1PlaceOfBirthValue) || !ValidatorHelpers.IsTextLengthValid(crcAeolCp1PlaceOfBirthValue))
                {
                    validationErrors.Add(new ValidationFailure("CrcAeolCp1PlaceOfBirth", "Validation failed."));

                }
            }
            if (iflegalValue == "LEGAL_TRUE" && crsAeolStandardsEntityValue == "NON_FINANCIAL" && (crcAeolNonFinancialEntityTypeValue == "Passive" || crcAeolNonFinancialEntityTypeValue == "Passive_Investment"))
            {
                if (string.IsNullOrEmpty(crcAeolCp1AddressValue) || !ValidatorHelpers.IsTextLengthValid(crcAeolCp1AddressValue))
                {
                    validationErrors.Add(new ValidationFailure("CrcAeolCp1Address", "Validation failed."));

                }
            }
            if (iflegalValue == "LEGAL_TRUE" && crsAeolStandardsEntityValue == "NON_FINANCIAL" && (crcAeolNonFinancialEntityTypeValue == "Passive" || crcAeolNonFinancialEntityTypeValue == "Passive_Investment"))
            {
                if (string.IsNullOrEmpty(crcAeolCp1CityTownValue) || !ValidatorHelpers.IsTextLengthValid(crcAeolCp1CityTownValue))
                {
                    validationErrors.Add(new ValidationFailure("CrcAeolCp1CityTown", "Validation failed."));

                }
            }
            if (iflegalValue == "LEGAL_TRUE" && crsAeolStandardsEntityValue == "NON_FINANCIAL" && (crcAeolNonFinancialEntityTypeValue == "Passive" || crcAeolNonFinancialEntityTypeValue == "Passive_Investment"))
            {
                if (string.IsNullOrEmpty(crcAeolCp1PostalCodeValue) || !ValidatorHelpers.IsTextLengthValid(crcAeolCp1PostalCodeValue))
                {
                    validationErrors.Add(new ValidationFailure("CrcAeolCp1PostalCode", "Validation failed."));

                }
            }
            // Despite its length, this condition repeats identical terms and so evaluates exactly
            // like the shorter first-person gate used by the checks around it.
            if (iflegalValue == "LEGAL_TRUE" && iflegalValue == "LEGAL_TRUE" && crsAeolStandardsEntityValue == "NON_FINANCIAL" && (crcAeolNonFinancialEntityTypeValue == "Passive" || crcAeolNonFinancialEntityTypeValue == "Passive_Investment") && crsAeolStandardsEntityValue == "NON_FINANCIAL" && (crcAeolNonFinancialEntityTypeValue == "Passive" || crcAeolNonFinancialEntityTypeValue == "Passive_Investment"))
            {
                if (string.IsNullOrEmpty(crcAeolCp1CountryValue) || !ValidatorHelpers.IsTextLengthValid(crcAeolCp1CountryValue))
                {
                    validationErrors.Add(new ValidationFailure("CrcAeolCp1Country", "Validation failed."));

                }
            }
            // Legal person, trust arrangement and other arrangement are each required separately.
            // All three must be non-empty and pass the length rule for the first person to produce
            // no failures here.
            if (iflegalValue == "LEGAL_TRUE" && crsAeolStandardsEntityValue == "NON_FINANCIAL" && (crcAeolNonFinancialEntityTypeValue == "Passive" || crcAeolNonFinancialEntityTypeValue == "Passive_Investment"))
            {
                if (string.IsNullOrEmpty(crcAeolLegalPersonValue) || !ValidatorHelpers.IsTextLengthValid(crcAeolLegalPersonValue))
                {
                    validationErrors.Add(new ValidationFailure("CrcAeolLegalPerson", "Validation failed."));

                }
            }
            if (iflegalValue == "LEGAL_TRUE" && crsAeolStandardsEntityValue == "NON_FINANCIAL" && (crcAeolNonFinancialEntityTypeValue == "Passive" || crcAeolNonFinancialEntityTypeValue == "Passive_Investment"))
            {
                if (string.IsNullOrEmpty(crcAeoLegalArrangementTrustValue) || !ValidatorHelpers.IsTextLengthValid(crcAeoLegalArrangementTrustValue))
                {
                    validationErrors.Add(new ValidationFailure("CrcAeoLegalArrangementTrust", "Validation failed."));

                }
            }
            if (iflegalValue == "LEGAL_TRUE" && crsAeolStandardsEntityValue == "NON_FINANCIAL" && (crcAeolNonFinancialEntityTypeValue == "Passive" || crcAeolNonFinancialEntityTypeValue == "Passive_Investment"))
            {
                if (string.IsNullOrEmpty(crcAeoLegalArrangementOtherValue) || !ValidatorHelpers.IsTextLengthValid(crcAeoLegalArrangementOtherValue))
                {
                    validationErrors.Add(new ValidationFailure("CrcAeoLegalArrangementOther", "Validation failed."));

                }
            }
            // The answer to "add another controlling person" is required whenever the first-person
            // block is open, whatever its value. Only an exact "YES" opens the next block, so
            // "yes" or "Y" passes this check but leaves the second person unchecked.
            if (iflegalValue == "LEGAL_TRUE" && crsAeolStandardsEntityValue == "NON_FINANCIAL" && (crcAeolNonFinancialEntityTypeValue == "Passive" || crcAeolNonFinancialEntityTypeValue == "Passive_Investment"))
            {
                if (string.IsNullOrEmpty(crcAeolAddAnotherControllingPersonValue) || !ValidatorHelpers.IsTextLengthValid(crcAeolAddAnotherControllingPersonValue))
                {
                    validationErrors.Add(new ValidationFailure("CrcAeolAddAnotherControllingPerson", "Validation failed."));

                }
            }
            // Second-person gate: the first-person conditions plus AddAnotherControllingPerson ==
            // "YES". Example: LEGAL_TRUE, NON_FINANCIAL, Passive with the answer "NO" checks the
            // first person and skips every C2 key and the third-person gate.
            if (iflegalValue == "LEGAL_TRUE" && crsAeolStandardsEntityValue == "NON_FINANCIAL" && (crcAeolNonFinancialEntityTypeValue == "Passive" || crcAeolNonFinancialEntityTypeValue == "Passive_Investment") && crcAeolAddAnotherControllingPersonValue == "YES")
            {
                // Optional as for the first person: only a non-empty name that fails the length
                // rule is reported.
                if (!string.IsNullOrEmpty(crcAeolCp1FirstNameC2Value) && !ValidatorHelpers.IsTextLengthValid(crcAeolCp1FirstNameC2Value))
                {
                    validationErrors.Add(new ValidationFailure("CrcAeolCp1FirstNameC2", "Validation failed."));

                }
            }
            if (iflegalValue == "LEGAL_TRUE" && crsAeolStandardsEntityValue == "NON_FINANCIAL" && (crcAeolNonFinancialEntityTypeValue == "Passive" || crcAeolNonFinancialEntityTypeValue == "Passive_Investment") && crcAeolAddAnotherControllingPersonValue == "YES")
            {
                if (string.IsNullOrEmpty(crcAeolCp1FamilyNameC2Value) || !ValidatorHelpers.IsTextLengthValid(crcAeolCp1FamilyNameC2Value))
                {
                    validationErrors.Add(new ValidationFailure("CrcAeolCp1FamilyNameC2", "Validation failed."));

                }
            }
            // The second person's date goes through the same IsValidDate rule as the first
            // person's, with no separate presence test.
            if (iflegalValue == "LEGAL_TRUE" && crsAeolStandardsEntityValue == "NON_FINANCIAL" && (crcAeolNonFinancialEntityTypeValue == "Passive" || crcAeolNonFinancialEntityTypeValue == "Passive_Investment") && crcAeolAddAnotherControllingPersonValue == "YES")
            {
                if (!ValidatorHelpers.IsValidDate(crcAeolDateOfBirthC2Value))
                {
                    validationErrors.Add(new ValidationFailure("CrcAeolDateOfBirthC2", "Validation failed."));

                }
            }
            if (iflegalValue == "LEGAL_TRUE" && crsAeolStandardsEntityValue == "NON_FINANCIAL" && (crcAeolNonFinancialEntityTypeValue == "Passive" || crcAeolNonFinancialEntityTypeValue == "Passive_Investment") && crcAeolAddAnotherControllingPersonValue == "YES")
            {
                if (string.IsNullOrEmpty(crcAeolCp2PlaceOfBirthValue) || !ValidatorHelpers.IsTextLengthValid(crcAeolCp2PlaceOfBirthValue))
                {
                    validationErrors.Add(new ValidationFailure("CrcAeolCp2PlaceOfBirth", "Validation failed."));

                }
            }
            if (iflegalValue == "LEGAL_TRUE" && crsAeolStandardsEntityValue == "NON_FINANCIAL" && (crcAeolNonFinancialEntityTypeValue == "Passive" || crcAeolNonFinancialEntityTypeValue == "Passive_Investment") && crcAeolAddAnotherControllingPersonValue == "YES")
            {
                if (string.IsNullOrEmpty(crcAeolCp1AddressC2Value) || !ValidatorHelpers.IsTextLengthValid(crcAeolCp1AddressC2Value))
                {
                    validationErrors.Add(new ValidationFailure("CrcAeolCp1AddressC2", "Validation failed."));

                }
            }
            if (iflegalValue == "LEGAL_TRUE" && crsAeolStandardsEntityValue == "NON_FINANCIAL" && (crcAeolNonFinancialEntityTypeValue == "Passive" || crcAeolNonFinancialEntityTypeValue == "Passive_Investment") && crcAeolAddAnotherControllingPersonValue == "YES")
            {
                if (string.IsNullOrEmpty(crcAeolCp1CityTownC2Value) || !ValidatorHelpers.IsTextLengthValid(crcAeolCp1CityTownC2Value))
                {
                    validationErrors.Add(new ValidationFailure("CrcAeolCp1CityTownC2", "Validation failed."));

                }
            }
            if (iflegalValue == "LEGAL_TRUE" && crsAeolStandardsEntityValue == "NON_FINANCIAL" && (crcAeolNonFinancialEntityTypeValue == "Passive" || crcAeolNonFinancialEntityTypeValue == "Passive_Investment") && crcAeolAddAnotherControllingPersonValue == "YES")
            {
                if (string.IsNullOrEmpty(crcAeolCp1PostalCodeC2Value) || !ValidatorHelpers.IsTextLengthValid(crcAeolCp1PostalCodeC2Value))
                {
                    validationErrors.Add(new ValidationFailure("CrcAeolCp1PostalCodeC2", "Validation failed."));

                }
            }
            // The repeated terms make this condition equal to the plain second-person gate used by
            // the surrounding checks.
            if (iflegalValue == "LEGAL_TRUE" && iflegalValue == "LEGAL_TRUE" && crsAeolStandardsEntityValue == "NON_FINANCIAL" && (crcAeolNonFinancialEntityTypeValue == "Passive" || crcAeolNonFinancialEntityTypeValue == "Passive_Investment") && crsAeolStandardsEntityValue == "NON_FINANCIAL" && (crcAeolNonFinancialEntityTypeValue == "Passive" || crcAeolNonFinancialEntityTypeValue == "Passive_Investment") && crcAeolAddAnotherControllingPersonValue == "YES" && crcAeolAddAnotherControllingPersonValue == "YES")
            {
                if (string.IsNullOrEmpty(crcAeolCp1CountryC2Value) || !ValidatorHelpers.IsTextLengthValid(crcAeolCp1CountryC2Value))
                {
                    validationErrors.Add(new ValidationFailure("CrcAeolCp1CountryC2", "Validation failed."));

                }
            }
            if (iflegalValue == "LEGAL_TRUE" && crsAeolStandardsEntityValue == "NON_FINANCIAL" && (crcAeolNonFinancialEntityTypeValue == "Passive" || crcAeolNonFinancialEntityTypeValue == "Passive_Investment") && crcAeolAddAnotherControllingPersonValue == "YES")
            {
                if (string.IsNullOrEmpty(crcAeolLegalPersonC2Value) || !ValidatorHelpers.IsTextLengthValid(crcAeolLegalPersonC2Value))
                {
                    validationErrors.Add(new ValidationFailure("CrcAeolLegalPersonC2", "Validation failed."));

                }
            }
            if (iflegalValue == "LEGAL_TRUE" && crsAeolStandardsEntityValue == "NON_FINANCIAL" && (crcAeolNonFinancialEntityTypeValue == "Passive" || crcAeolNonFinancialEntityTypeValue == "Passive_Investment") && crcAeolAddAnotherControllingPersonValue == "YES")
            {
                if (string.IsNullOrEmpty(crcAeoLegalArrangementTrustC2Value) || !ValidatorHelpers.IsTextLengthValid(crcAeoLegalArrangementTrustC2Value))
                {
                    validationErrors.Add(new ValidationFailure("CrcAeoLegalArrangementTrustC2", "Validation failed."));

                }
            }
            if (iflegalValue == "LEGAL_TRUE" && crsAeolStandardsEntityValue == "NON_FINANCIAL" && (crcAeolNonFinancialEntityTypeValue == "Passive" || crcAeolNonFinancialEntityTypeValue == "Passive_Investment") && crcAeolAddAnotherControllingPersonValue == "YES")
            {
                if (string.IsNullOrEmpty(crcAeoLegalArrangementOtherC2Value) || !ValidatorHelpers.IsTextLengthValid(crcAeoLegalArrangementOtherC2Value))
                {
                    validationErrors.Add(new ValidationFailure("CrcAeoLegalArrangementOtherC2", "Validation failed."));

                }
            }
            // The third-person answer is required only inside the second-person block. Only an
            // exact "YES" opens the third-person checks below.
            if (iflegalValue == "LEGAL_TRUE" && crsAeolStandardsEntityValue == "NON_FINANCIAL" && (crcAeolNonFinancialEntityTypeValue == "Passive" || crcAeolNonFinancialEntityTypeValue == "Passive_Investment") && crcAeolAddAnotherControllingPersonValue == "YES")
            {
                if (string.IsNullOrEmpty(crcAeolAddThirdControllingPersonValue) || !ValidatorHelpers.IsTextLengthValid(crcAeolAddThirdControllingPersonValue))
                {
                    validationErrors.Add(new ValidationFailure("CrcAeolAddThirdControllingPerson", "Validation failed."));

                }
            }
            // Third-person gate: the second-person conditions plus AddThirdControllingPerson ==
            // "YES". Every earlier gate must still hold, so a "YES" here has no effect if the
            // second-person answer is not "YES".
            if (iflegalValue == "LEGAL_TRUE" && crsAeolStandardsEntityValue == "NON_FINANCIAL" && (crcAeolNonFinancialEntityTypeValue == "Passive" || crcAeolNonFinancialEntityTypeValue == "Passive_Investment") && crcAeolAddAnotherControllingPersonValue == "YES" && crcAeolAddThirdControllingPersonValue == "YES")
            {
                // The third person's first name is optional in the same way as the first and
                // second persons' first names.
                if (!string.IsNullOrEmpty(crcAeolCP3FirstNameValue) && !ValidatorHelpers.IsTextLengthValid(crcAeolCP3FirstNameValue))
                {
                    validationErrors.Add(new ValidationFailure("CrcAeolCP3FirstName", "Validation failed."));

                }
            }
            if (iflegalValue == "LEGAL_TRUE" && crsAeolStandardsEntityValue == "NON_FINANCIAL" && (crcAeolNonFinancialEntityTypeValue == "Passive" || crcAeolNonFinancialEntityTypeValue == "Passive_Investment") && crcAeolAddAnotherControllingPersonValue == "YES" && crcAeolAddThirdControllingPersonValue == "YES")
            {
                if (string.IsNullOrEmpty(crcAeolCP3FamilyNameValue) || !ValidatorHelpers.IsTextLengthValid(crcAeolCP3FamilyNameValue))
                {
                    validationErrors.Add(new ValidationFailure("CrcAeolCP3FamilyName", "Validation failed."));

                }
            }
            if (iflegalValue == "LEGAL_TRUE" && crsAeolStandardsEntityValue == "NON_FINANCIAL" && (crcAeolNonFinancialEntityTypeValue == "Passive" || crcAeolNonFinancialEntityTypeValue == "Passive_Investment") && crcAeolAddAnotherControllingPersonValue == "YES" && crcAeolAddThirdControllingPersonValue == "YES")
            {
                if (!ValidatorHelpers.IsValidDate(crcAeolCP3DateOfBirthValue))
                {
                    validationErrors.Add(new ValidationFailure("CrcAeolCP3DateOfBirth", "Validation failed."));

                }
            }
            if (iflegalValue == "LEGAL_TRUE" && crsAeolStandardsEntityValue == "NON_FINANCIAL" && (crcAeolNonFinancialEntityTypeValue == "Passive" || crcAeolNonFinancialEntityTypeValue == "Passive_Investment") && crcAeolAddAnotherControllingPersonValue == "YES" && crcAeolAddThirdControllingPersonValue == "YES")
            {
                if (string.IsNullOrEmpty(crcAeolCP3PlaceOfBirthValue) || !ValidatorHelpers.IsTextLengthValid(crcAeolCP3PlaceOfBirthValue))
                {
                    validationErrors.Add(new ValidationFailure("CrcAeolCP3PlaceOfBirth", "Validation failed."));

                }
            }
            if (iflegalValue == "LEGAL_TRUE" && crsAeolStandardsEntityValue == "NON_FINANCIAL" && (crcAeolNonFinancialEntityTypeValue == "Passive" || crcAeolNonFinancialEntityTypeValue == "Passive_Investment") && crcAeolAddAnotherControllingPersonValue == "YES" && crcAeolAddThirdControllingPersonValue == "YES")
            {
                if (string.IsNullOrEmpty(crcAeolCP3AddressValue) || !ValidatorHelpers.IsTextLengthValid(crcAeolCP3AddressValue))
                {
                    validationErrors.Add(new ValidationFailure("CrcAeolCP3Address", "Validation failed."));

                }
            }
            if (iflegalValue == "LEGAL_TRUE" && crsAeolStandardsEntityValue == "NON_FINANCIAL" && (crcAeolNonFinancialEntityTypeValue == "Passive" || crcAeolNonFinancialEntityTypeValue == "Passive_Investment") && crcAeolAddAnotherControllingPersonValue == "YES" && crcAeolAddThirdControllingPersonValue == "YES")
            {
                if (string.IsNullOrEmpty(crcAeolCP3CityTownValue) || !ValidatorHelpers.IsTextLengthValid(crcAeolCP3CityTownValue))
                {
                    validationErrors.Add(new ValidationFailure("CrcAeolCP3CityTown", "Validation failed."));

                }
            }
            if (iflegalValue == "LEGAL_TRUE" && crsAeolStandardsEntityValue == "NON_FINANCIAL" && (crcAeolNonFinancialEntityTypeValue == "Passive" || crcAeolNonFinancialEntityTypeValue == "Passive_Investment") && crcAeolAddAnotherControllingPersonValue == "YES" && crcAeolAddThirdControllingPersonValue == "YES")
            {
                if (string.IsNullOrEmpty(crcAeolCP3PostalCodeValue) || !ValidatorHelpers.IsTextLengthValid(crcAeolCP3PostalCodeValue))
                {
                    validationErrors.Add(new ValidationFailure("CrcAeolCP3PostalCode", "Validation failed."));

                }
            }
            // Duplicated terms aside, this is the same third-person gate as the surrounding
            // checks.
            if (iflegalValue == "LEGAL_TRUE" && iflegalValue == "LEGAL_TRUE" && crsAeolStandardsEntityValue == "NON_FINANCIAL" && (crcAeolNonFinancialEntityTypeValue == "Passive" || crcAeolNonFinancialEntityTypeValue == "Passive_Investment") && crsAeolStandardsEntityValue == "NON_FINANCIAL" && (crcAeolNonFinancialEntityTypeValue == "Passive" || crcAeolNonFinancialEntityTypeValue == "Passive_Investment") && crcAeolAddAnotherControllingPersonValue == "YES" && crcAeolAddAnotherControllingPersonValue == "YES" && crcAeolAddThirdControllingPersonValue == "YES" && crcAeolAddThirdControllingPersonValue == "YES")
            {
                if (string.IsNullOrEmpty(crcAeolCP3CountryValue) || !ValidatorHelpers.IsTextLengthValid(crcAeolCP3CountryValue))
                {
                    validationErrors.Add(new ValidationFailure("CrcAeolCP3Country", "Validation failed."));

                }
            }
            if (iflegalValue == "LEGAL_TRUE" && crsAeolStandardsEntityValue == "NON_FINANCIAL" && (crcAeolNonFinancialEntityTypeValue == "Passive" || crcAeolNonFinancialEntityTypeValue == "Passive_Investment") && crcAeolAddAnotherControllingPersonValue == "YES" && crcAeolAddThirdControllingPersonValue == "YES")
            {
                if (string.IsNullOrEmpty(crcAeolCP3LegalPersonValue) || !ValidatorHelpers.IsTextLengthValid(crcAeolCP3LegalPersonValue))
                {
                    validationErrors.Add(new ValidationFailure("CrcAeolCP3LegalPerson", "Validation failed."));

                }
            }
            if (iflegalValue == "LEGAL_TRUE" && crsAeolStandardsEntityValue == "NON_FINANCIAL" && (crcAeolNonFinancialEntityTypeValue == "Passive" || crcAeolNonFinancialEntityTypeValue == "Passive_Investment") && crcAeolAddAnotherControllingPersonValue == "YES" && crcAeolAddThirdControllingPersonValue == "YES")
            {
                if (string.IsNullOrEmpty(crcAeolCP3LegalArrangementTrustValue) || !ValidatorHelpers.IsTextLengthValid(crcAeolCP3LegalArrangementTrustValue))
                {
                    validationErrors.Add(new ValidationFailure("CrcAeolCP3LegalArrangementTrust", "Validation failed."));

                }
            }
            if (iflegalValue == "LEGAL_TRUE" && crsAeolStandardsEntityValue == "NON_FINANCIAL" && (crcAeolNonFinancialEntityTypeValue == "Passive" || crcAeolNonFinancialEntityTypeValue == "Passive_Investment") && crcAeolAddAnotherControllingPersonValue == "YES" && crcAeolAddThirdControllingPersonValue == "YES")
            {
                if (string.IsNullOrEmpty(crcAeolCP3LegalArrangementOtherValue) || !ValidatorHelpers.IsTextLengthValid(crcAeolCP3LegalArrangementOtherValue))
                {
                    validationErrors.Add(new ValidationFailure("CrcAeolCP3LegalArrangementOther", "Validation failed."));

                }
            }
            // The fourth-person answer is required once the third-person block is open; an exact
            // "YES" opens the final block.
            if (iflegalValue == "LEGAL_TRUE" && crsAeolStandardsEntityValue == "NON_FINANCIAL" && (crcAeolNonFinancialEntityTypeValue == "Passive" || crcAeolNonFinancialEntityTypeValue == "Passive_Investment") && crcAeolAddAnotherControllingPersonValue == "YES" && crcAeolAddThirdControllingPersonValue == "YES")
            {
                if (string.IsNullOrEmpty(crcAeolAddFourthControllingPersonValue) || !ValidatorHelpers.IsTextLengthValid(crcAeolAddFourthControllingPersonValue))
                {
                    validationErrors.Add(new ValidationFailure("CrcAeolAddFourthControllingPerson", "Validation failed."));

                }
            }
            // Fourth-person gate: every earlier gate plus AddFourthControllingPerson == "YES".
            // This is the deepest nesting level, and no fifth-person answer is read or checked.
            if (iflegalValue == "LEGAL_TRUE" && crsAeolStandardsEntityValue == "NON_FINANCIAL" && (crcAeolNonFinancialEntityTypeValue == "Passive" || crcAeolNonFinancialEntityTypeValue == "Passive_Investment") && crcAeolAddAnotherControllingPersonValue == "YES" && crcAeolAddThirdControllingPersonValue == "YES" && crcAeolAddFourthControllingPersonValue == "YES")
            {
                // The fourth person's first name is optional like the others.
                if (!string.IsNullOrEmpty(crcAeolCP4FirstNameValue) && !ValidatorHelpers.IsTextLengthValid(crcAeolCP4FirstNameValue))
                {
                    validationErrors.Add(new ValidationFailure("CrcAeolCP4FirstName", "Validation failed."));

                }
            }
            if (iflegalValue == "LEGAL_TRUE" && crsAeolStandardsEntityValue == "NON_FINANCIAL" && (crcAeolNonFinancialEntityTypeValue == "Passive" || crcAeolNonFinancialEntityTypeValue == "Passive_Investment") && crcAeolAddAnotherControllingPersonValue == "YES" && crcAeolAddThirdControllingPersonValue == "YES" && crcAeolAddFourthControllingPersonValue == "YES")
            {
                if (string.IsNullOrEmpty(crcAeolCP4FamilyNameValue) || !ValidatorHelpers.IsTextLengthValid(crcAeolCP4FamilyNameValue))
                {
                    validationErrors.Add(new ValidationFailure("CrcAeolCP4FamilyName", "Validation failed."));

                }
            }
            if (iflegalValue == "LEGAL_TRUE" && crsAeolStandardsEntityValue == "NON_FINANCIAL" && (crcAeolNonFinancialEntityTypeValue == "Passive" || crcAeolNonFinancialEntityTypeValue == "Passive_Investment") && crcAeolAddAnotherControllingPersonValue == "YES" && crcAeolAddThirdControllingPersonValue == "YES" && crcAeolAddFourthControllingPersonValue == "YES")
            {
                if (!ValidatorHelpers.IsValidDate(crcAeolCP4DateOfBirthValue))
                {
                    validationErrors.Add(new ValidationFailure("CrcAeolCP4DateOfBirth", "Validation failed."));

                }
            }
            if (iflegalValue == "LEGAL_TRUE" && crsAeolStandardsEntityValue == "NON_FINANCIAL" && (crcAeolNonFinancialEntityTypeValue == "Passive" || crcAeolNonFinancialEntityTypeValue == "Passive_Investment") && crcAeolAddAnotherControllingPersonValue == "YES" && crcAeolAddThirdControllingPersonValue == "YES" && crcAeolAddFourthControllingPersonValue == "YES")
            {
                if (string.IsNullOrEmpty(crcAeolCP4PlaceOfBirthValue) || !ValidatorHelpers.IsTextLengthValid(crcAeolCP4PlaceOfBirthValue))
                {
                    validationErrors.Add(new ValidationFailure("CrcAeolCP4PlaceOfBirth", "Validation failed."));

                }
            }
            if (iflegalValue == "LEGAL_TRUE" && crsAeolStandardsEntityValue == "NON_FINANCIAL" && (crcAeolNonFinancialEntityTypeValue == "Passive" || crcAeolNonFinancialEntityTypeValue == "Passive_Investment") && crcAeolAddAnotherControllingPersonValue == "YES" && crcAeolAddThirdControllingPersonValue == "YES" && crcAeolAddFourthControllingPersonValue == "YES")
            {
                if (string.IsNullOrEmpty(crcAeolCP4AddressValue) || !ValidatorHelpers.IsTextLengthValid(crcAeolCP4AddressValue))
                {
                    validationErrors.Add(new ValidationFailure("CrcAeolCP4Address", "Validation failed."));

                }
            }
            if (iflegalValue == "LEGAL_TRUE" && crsAeolStandardsEntityValue == "NON_FINANCIAL" && (crcAeolNonFinancialEntityTypeValue == "Passive" || crcAeolNonFinancialEntityTypeValue == "Passive_Investment") && crcAeolAddAnotherControllingPersonValue == "YES" && crcAeolAddThirdControllingPersonValue == "YES" && crcAeolAddFourthControllingPersonValue == "YES")
            {
                if (string.IsNullOrEmpty(crcAeolCP4CityTownValue) || !ValidatorHelpers.IsTextLengthValid(crcAeolCP4CityTownValue))
                {
                    validationErrors.Add(new ValidationFailure("CrcAeolCP4CityTown", "Validation failed."));

                }
            }
            if (iflegalValue == "LEGAL_TRUE" && crsAeolStandardsEntityValue == "NON_FINANCIAL" && (crcAeolNonFinancialEntityTypeValue == "Passive" || crcAeolNonFinancialEntityTypeValue == "Passive_Investment") && crcAeolAddAnotherControllingPersonValue == "YES" && crcAeolAddThirdControllingPersonValue == "YES" && crcAeolAddFourthControllingPersonValue == "YES")
            {
                if (string.IsNullOrEmpty(crcAeolCP4PostalCodeValue) || !ValidatorHelpers.IsTextLengthValid(crcAeolCP4PostalCodeValue))
                {
                    validationErrors.Add(new ValidationFailure("CrcAeolCP4PostalCode", "Validation failed."));

                }
            }
            // Its repeated comparisons make this condition equal to the plain fourth-person gate
            // used by its neighbours.
            if (iflegalValue == "LEGAL_TRUE" && iflegalValue == "LEGAL_TRUE" && crsAeolStandardsEntityValue == "NON_FINANCIAL" && (crcAeolNonFinancialEntityTypeValue == "Passive" || crcAeolNonFinancialEntityTypeValue == "Passive_Investment") && crsAeolStandardsEntityValue == "NON_FINANCIAL" && (crcAeolNonFinancialEntityTypeValue == "Passive" || crcAeolNonFinancialEntityTypeValue == "Passive_Investment") && crcAeolAddAnotherControllingPersonValue == "YES" && crcAeolAddAnotherControllingPersonValue == "YES" && crcAeolAddThirdControllingPersonValue == "YES" && crcAeolAddThirdControllingPersonValue == "YES" && crcAeolAddFourthControllingPersonValue == "YES" && crcAeolAddFourthControllingPersonValue == "YES")
            {
                if (string.IsNullOrEmpty(crcAeolCP4CountryValue) || !ValidatorHelpers.IsTextLengthValid(crcAeolCP4CountryValue))
                {
                    validationErrors.Add(new ValidationFailure("CrcAeolCP4Country", "Validation failed."));

                }
            }
            // The last three fourth-person checks follow the same required-field pattern as the
            // earlier persons' legal-person and arrangement keys.
            if (iflegalValue == "LEGAL_TRUE" && crsAeolStandardsEntityValue == "NON_FINANCIAL" && (crcAeolNonFinancialEntityTypeValue == "Passive" || crcAeolNonFinancialEntityTypeValue == "Passive_Investment") && crcAeolAddAnotherControllingPersonValue == "YES" && crcAeolAddThirdControllingPersonValue == "YES" && crcAeolAddFourthControllingPersonValue == "YES")
            {
                if (string.IsNullOrEmpty(crcAeolCP4LegalPersonValue) || !ValidatorHelpers.IsTextLengthValid(crcAeolCP4LegalPersonValue))
                {
                    validationErrors.Add(new ValidationFailure("CrcAeolCP4LegalPerson", "Validation failed."));

                }
            }
            if (iflegalValue == "LEGAL_TRUE" && crsAeolStandardsEntityValue == "NON_FINANCIAL" && (crcAeolNonFinancialEntityTypeValue == "Passive" || crcAeolNonFinancialEntityTypeValue == "Passive_Investment") && crcAeolAddAnotherControllingPersonValue == "YES" && crcAeolAddThirdControllingPersonValue == "YES" && crcAeolAddFourthControllingPersonValue == "YES")
            {
                if (string.IsNullOrEmpty(crcAeolCP4LegalArrangementTrustValue) || !ValidatorHelpers.IsTextLengthValid(crcAeolCP4LegalArrangementTrustValue))
                {
                    validationErrors.Add(new ValidationFailure("CrcAeolCP4LegalArrangementTrust", "Validation failed."));

                }
            }
            // This is the final check of the legal branch. The policy-holder checks below can't
            // both run with any check above, because IfLegal can't equal two strings at once.
            if (iflegalValue == "LEGAL_TRUE" && crsAeolStandardsEntityValue == "NON_FINANCIAL" && (crcAeolNonFinancialEntityTypeValue == "Passive" || crcAeolNonFinancialEntityTypeValue == "Passive_Investment") && crcAeolAddAnotherControllingPersonValue == "YES" && crcAeolAddThirdControllingPersonValue == "YES" && crcAeolAddFourthControllingPersonValue == "YES")
            {
                if (string.IsNullOrEmpty(crcAeolCP4LegalArrangementOtherValue) || !ValidatorHelpers.IsTextLengthValid(crcAeolCP4LegalArrangementOtherValue))
                {
                    validationErrors.Add(new ValidationFailure("CrcAeolCP4LegalArrangementOther", "Validation failed."));

                }
            }
            // The policy-holder branch: with IfLegal exactly "LEGAL_FALSE", only this answer and
            // possibly the relationship below are checked.
            if (iflegalValue == "LEGAL_FALSE")
            {
                if (string.IsNullOrEmpty(crcAeolAddAnotherPolicyHolderValue) || !ValidatorHelpers.IsTextLengthValid(crcAeolAddAnotherPolicyHolderValue))
                {
                    validationErrors.Add(new ValidationFailure("CrcAeolAddAnotherPolicyHolder", "Validation failed."));

                }
            }
            // The relationship is required only for an exact "YES". Example: LEGAL_FALSE with an
            // empty AddAnotherPolicyHolder adds one failure here and skips the relationship check,
            // since "" is not "YES".
            if (iflegalValue == "LEGAL_FALSE" && crcAeolAddAnotherPolicyHolderValue == "YES")
            {
                if (string.IsNullOrEmpty(crcAeolRelationshipToOtherValue) || !ValidatorHelpers.IsTextLengthValid(crcAeolRelationshipToOtherValue))
                {
                    validationErrors.Add(new ValidationFailure("CrcAeolRelationshipToOther", "Validation failed."));

                }
            }
            // Wraps the accumulated list, which may be empty, in a FluentValidation result. Every
            // failure carries the same fixed message, so callers tell failures apart only by the
            // key on each one.
            return new ValidationResult(validationErrors);
        }
    }
}
