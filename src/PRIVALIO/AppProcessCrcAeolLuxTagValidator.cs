/*
 * Checks a single entity's CRS/AEOI answers and collects a failure for each required field that is
 * missing or rejected, then returns them all together. Every value is read from the entity by key
 * at the start. A chain of independent if-blocks then tests these values. The IfLegal value splits
 * the rules into a legal-entity branch and a non-legal branch. In the legal branch, each further
 * controlling-person section opens only when the previous section's add-flag is exactly "YES",
 * which gives four nested tiers. No rule stops early, so one call can report many failures.
 */
using System.Collections.Generic;
using FluentValidation.Results;
using Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.TagValidator;
using System;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PRIVALIO
{
    /// <summary>
    /// Plugs into the tag validation framework through ITagSpecificValidator. It has no fields, so
    /// each call works only on the entity passed in and keeps no state between calls.
    /// </summary>
    public class AppProcessCrcAeolLuxTagValidator : ITagSpecificValidator
    {
        /// <summary>
        /// Builds its result by running every rule block in order against locals read from the
        /// entity, adding one ValidationFailure per failed field. The property name on each failure
        /// is the same key used to read the value, so a caller can map failures back to fields.
        /// Every message is the same fixed text, so the key is the only thing that tells failures
        /// apart.
        /// </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {

            // Collects failures from all blocks. It is never cleared or returned early, so the
            // final result holds every failure found, in the order the blocks appear below.
            var validationResult = new List<ValidationFailure>();
            // Every key is read here, before any rule runs. The reads happen even for sections
            // whose gates end up closed, such as the fourth controlling person when IfLegal is
            // "LEGAL_FALSE".
            var crSAEOIStandardsEntity = JsonHelpers.GetValue<string>(entity, "CRSAEOIStandardsEntity"); 
            var crcAeolTaxCrsFinancial = JsonHelpers.GetValue<string>(entity, "CrcAeolTaxCrsFinancial"); 
            var crcAeolNonFinancialEntityType = JsonHelpers.GetValue<string>(entity, "CrcAeolNonFinancialEntityType"); 
            var crcAeolCp1FirstName = JsonHelpers.GetValue<string>(entity, "CrcAeolCp1FirstName"); 
            var crcAeolCp1FamilyName = JsonHelpers.GetValue<string>(entity, "CrcAeolCp1FamilyName"); 
            // Read as DateTime rather than string, so the birth-date rules below go through
            // ValidatorHelpers.IsValidDate instead of the empty and length checks used for text.
            var crcAeolDateOfBirth = JsonHelpers.GetValue<DateTime>(entity, "CrcAeolDateOfBirth"); 
            var crcAeolCp1PlaceOfBirth = JsonHelpers.GetValue<string>(entity, "CrcAeolCp1PlaceOfBirth"); 
            var crcAeolCp1Address = JsonHelpers.GetValue<string>(entity, "CrcAeolCp1Address"); 
            var crcAeolCp1CityTown = JsonHelpers.GetValue<string>(entity, "CrcAeolCp1CityTown"); 
            var crcAeolCp1PostalCode = JsonHelpers.GetValue<string>(entity, "CrcAeolCp1PostalCode"); 
            var crcAeolCp1Country = JsonHelpers.GetValue<string>(entity, "CrcAeolCp1Country"); 
            var crcAeolLegalPerson = JsonHelpers.GetValue<string>(entity, "CrcAeolLegalPerson"); 
            var crcAeoLegalArrangementTrust = JsonHelpers.GetValue<string>(entity, "CrcAeoLegalArrangementTrust"); 
            var crcAeoLegalArrangementOther = JsonHelpers.GetValue<string>(entity, "CrcAeoLegalArrangementOther"); 
            var crcAeolAddAnotherControllingPerson = JsonHelpers.GetValue<string>(entity, "CrcAeolAddAnotherControllingPerson"); 
            // The second controlling person's keys mostly reuse the "Cp1" prefix with a "C2"
            // suffix. Place of birth is the exception: it uses "Cp2PlaceOfBirth". Keep each key
            // exactly as written, because the failure property names below repeat these same
            // strings.
            var crcAeolCp1FirstNameC2 = JsonHelpers.GetValue<string>(entity, "CrcAeolCp1FirstNameC2"); 
            var crcAeolCp1FamilyNameC2 = JsonHelpers.GetValue<string>(entity, "CrcAeolCp1FamilyNameC2"); 
            var crcAeolDateOfBirthC2 = JsonHelpers.GetValue<DateTime>(entity, "CrcAeolDateOfBirthC2"); 
            var crcAeolCp2PlaceOfBirth = JsonHelpers.GetValue<string>(entity, "CrcAeolCp2PlaceOfBirth"); 
            var crcAeolCp1AddressC2 = JsonHelpers.GetValue<string>(entity, "CrcAeolCp1AddressC2"); 
            var crcAeolCp1CityTownC2 = JsonHelpers.GetValue<string>(entity, "CrcAeolCp1CityTownC2"); 
            var crcAeolCp1PostalCodeC2 = JsonHelpers.GetValue<string>(entity, "CrcAeolCp1PostalCodeC2"); 
            var crcAeolCp1CountryC2 = JsonHelpers.GetValue<string>(entity, "CrcAeolCp1CountryC2"); 
            var crcAeolLegalPersonC2 = JsonHelpers.GetValue<string>(entity, "CrcAeolLegalPersonC2"); 
            var crcAeoLegalArrangementTrustC2 = JsonHelpers.GetValue<string>(entity, "CrcAeoLegalArrangementTrustC2"); 
            var crcAeoLegalArrangementOtherC2 = JsonHelpers.GetValue<string>(entity, "CrcAeoLegalArrangementOtherC2"); 
            var crcAeolAddThirdControllingPerson = JsonHelpers.GetValue<string>(entity, "CrcAeolAddThirdControllingPerson"); 
            // Third and fourth person keys use an uppercase "CP3"/"CP4" prefix while the locals
            // use "Cp3"/"Cp4". The failures report the uppercase key form, so anything matching on
            // property names must use that casing.
            var crcAeolCp3FirstName = JsonHelpers.GetValue<string>(entity, "CrcAeolCP3FirstName"); 
            var crcAeolCp3FamilyName = JsonHelpers.GetValue<string>(entity, "CrcAeolCP3FamilyName"); 
            var crcAeolCP3DateOfBirth = JsonHelpers.GetValue<DateTime>(entity, "CrcAeolCP3DateOfBirth"); 
            var crcAeolCp3PlaceOfBirth = JsonHelpers.GetValue<string>(entity, "CrcAeolCP3PlaceOfBirth"); 
            var crcAeolCp3Address = JsonHelpers.GetValue<string>(entity, "CrcAeolCP3Address"); 
            var crcAeolCp3CityTown = JsonHelpers.GetValue<string>(entity, "CrcAeolCP3CityTown"); 
            var crcAeolCp3PostalCode = JsonHelpers.GetValue<string>(entity, "CrcAeolCP3PostalCode"); 
            var crcAeolCp3Country = JsonHelpers.GetValue<string>(entity, "CrcAeolCP3Country"); 
            var crcAeolCp3LegalPerson = JsonHelpers.GetValue<string>(entity, "CrcAeolCP3LegalPerson"); 
            var crcAeolCp3LegalArrangementTrust = JsonHelpers.GetValue<string>(entity, "CrcAeolCP3LegalArrangementTrust"); 
            var crcAeolCp3LegalArrangementOther = JsonHelpers.GetValue<string>(entity, "CrcAeolCP3LegalArrangementOther"); 
            var crcAeolAddFourthControllingPerson = JsonHelpers.GetValue<string>(entity, "CrcAeolAddFourthControllingPerson"); 
            var crcAeolCp4FirstName = JsonHelpers.GetValue<string>(entity, "CrcAeolCP4FirstName"); 
            var crcAeolCp4FamilyName = JsonHelpers.GetValue<string>(entity, "CrcAeolCP4FamilyName"); 
            var crcAeolCp4DateOfBirth = JsonHelpers.GetValue<DateTime>(entity, "CrcAeolCP4DateOfBirth"); 
            var crcAeolCp4PlaceOfBirth = JsonHelpers.GetValue<string>(entity, "CrcAeolCP4PlaceOfBirth"); 
            var crcAeolCp4Address = JsonHelpers.GetValue<string>(entity, "CrcAeolCP4Address"); 
            var crcAeolCp4CityTown = JsonHelpers.GetValue<string>(entity, "CrcAeolCP4CityTown"); 
            var crcAeolCp4PostalCode = JsonHelpers.GetValue<string>(entity, "CrcAeolCP4PostalCode"); 
            var crcAeolCp4Country = JsonHelpers.GetValue<string>(entity, "CrcAeolCP4Country"); 
            var crcAeolCp4LegalPerson = JsonHelpers.GetValue<string>(entity, "CrcAeolCP4LegalPerson"); 
            var crcAeolCp4LegalArrangementTrust = JsonHelpers.GetValue<string>(entity, "CrcAeolCP4LegalArrangementTrust"); 
            var crcAeolCp4LegalArrangementOther = JsonHelpers.GetValue<string>(entity, "CrcAeolCP4LegalArrangementOther"); 
            // These two keys are used only in the "LEGAL_FALSE" branch at the end. The legal
            // branch never looks at them.
            var crcAeolAddAnotherPolicyHolder = JsonHelpers.GetValue<string>(entity, "CrcAeolAddAnotherPolicyHolder"); 
            var crcAeolRelationshipToOther = JsonHelpers.GetValue<string>(entity, "CrcAeolRelationshipToOther"); 
            // IfLegal picks the branch. Only the exact strings "LEGAL_TRUE" and "LEGAL_FALSE"
            // match, because C# string == is ordinal and case-sensitive. A null, empty or
            // differently cased value opens no block, and the method returns a result with no
            // failures.
            var ifLegal = JsonHelpers.GetValue<string>(entity, "IfLegal"); 
            if(ifLegal == "LEGAL_TRUE")
            {
                // In the legal branch the CRS standards entity is always required. If it is
                // missing or neither "FINANCIAL" nor "NON_FINANCIAL", only this failure can be
                // reported, because every later legal block compares against one of those two
                // exact values.
                if (string.IsNullOrEmpty(crSAEOIStandardsEntity) || 
                !ValidatorHelpers.IsTextLengthValid(crSAEOIStandardsEntity)){
                    validationResult.Add(new ValidationFailure("CRSAEOIStandardsEntity", "Validation failed."));
                }
            }

            // Applies only to financial entities. "FINANCIAL" and "NON_FINANCIAL" exclude each
            // other, so at most one of this block and the next runs.
            if(ifLegal == "LEGAL_TRUE" &&
            crSAEOIStandardsEntity == "FINANCIAL")
            {
                // Required once the entity is financial. An empty string and a length rejected by
                // IsTextLengthValid both produce the same failure.
                if (string.IsNullOrEmpty(crcAeolTaxCrsFinancial) || 
                !ValidatorHelpers.IsTextLengthValid(crcAeolTaxCrsFinancial)){
                    validationResult.Add(new ValidationFailure("CrcAeolTaxCrsFinancial", "Validation failed."));
                }
            }

            // The non-financial path requires an entity type. Only the exact values "Passive" and
            // "Passive_Investment" go on to the controlling-person rules.
            if(ifLegal == "LEGAL_TRUE" &&
            crSAEOIStandardsEntity == "NON_FINANCIAL")
            {
                // For example, "NON_FINANCIAL" with an empty type adds this failure, and because
                // the type then matches neither passive value, all controlling-person blocks below
                // are skipped as well.
                if (string.IsNullOrEmpty(crcAeolNonFinancialEntityType) || 
                !ValidatorHelpers.IsTextLengthValid(crcAeolNonFinancialEntityType)){
                    validationResult.Add(new ValidationFailure("CrcAeolNonFinancialEntityType", "Validation failed."));
                }
            }

            // The first controlling-person section opens when IfLegal is "LEGAL_TRUE", the
            // standards entity is "NON_FINANCIAL" and the type is one of the two passive values.
            // Each of the following blocks repeats this whole condition instead of sharing one if,
            // so every block can be moved or removed on its own.
            if(ifLegal == "LEGAL_TRUE" && 
            crSAEOIStandardsEntity == "NON_FINANCIAL" &&
            (crcAeolNonFinancialEntityType == "Passive" ||
             crcAeolNonFinancialEntityType == "Passive_Investment"))
            {
                // First name is optional. The test is reversed compared with the other fields: an
                // empty value passes, and only a non-empty value failing the length check is
                // reported.
                if (!string.IsNullOrEmpty(crcAeolCp1FirstName) && 
                !ValidatorHelpers.IsTextLengthValid(crcAeolCp1FirstName)){
                    validationResult.Add(new ValidationFailure("CrcAeolCp1FirstName", "Validation failed."));
                }
            }

            if(ifLegal == "LEGAL_TRUE" && 
            crSAEOIStandardsEntity == "NON_FINANCIAL" &&
            (crcAeolNonFinancialEntityType == "Passive" ||
             crcAeolNonFinancialEntityType == "Passive_Investment"))
            {
                // Family name is required. Empty, null or too long all add a failure. This is the
                // usual "missing or invalid" pattern followed by every other text field in the
                // section.
                if (string.IsNullOrEmpty(crcAeolCp1FamilyName) || 
                !ValidatorHelpers.IsTextLengthValid(crcAeolCp1FamilyName)){
                    validationResult.Add(new ValidationFailure("CrcAeolCp1FamilyName", "Validation failed."));
                }
            }

            if(ifLegal == "LEGAL_TRUE" && 
            crSAEOIStandardsEntity == "NON_FINANCIAL" &&
            (crcAeolNonFinancialEntityType == "Passive" ||
             crcAeolNonFinancialEntityType == "Passive_Investment"))
            {
                // Birth date goes through IsValidDate alone. There is no separate presence check,
                // so whatever GetValue<DateTime> produced for a missing key is judged entirely by
                // that helper.
                if (!ValidatorHelpers.IsValidDate(crcAeolDateOfBirth)){
                    validationResult.Add(new ValidationFailure("CrcAeolDateOfBirth", "Validation failed."));
                }
            }

            if(ifLegal == "LEGAL_TRUE" && 
            crSAEOIStandardsEntity == "NON_FINANCIAL" &&
            (crcAeolNonFinancialEntityType == "Passive" ||
             crcAeolNonFinancialEntityType == "Passive_Investment"))
            {
                // Required place of birth for the first controlling person, using the same
                // empty-or-length rule.
                if (string.IsNullOrEmpty(crcAeolCp1PlaceOfBirth) || 
                !ValidatorHelpers.IsTextLengthValid(crcAeolCp1PlaceOfBirth)){
                    validationResult.Add(new ValidationFailure("CrcAeolCp1PlaceOfBirth", "Validation failed."));
                }
            }

            if(ifLegal == "LEGAL_TRUE" && 
            crSAEOIStandardsEntity == "NON_FINANCIAL" &&
            (crcAeolNonFinancialEntityType == "Passive" ||
             crcAeolNonFinancialEntityType == "Passive_Investment"))
            {
                // The first person's address fields (address, city, postal code, country) are each
                // checked separately, so a blank address block yields up to four failures, one per
                // key.
                if (string.IsNullOrEmpty(crcAeolCp1Address) || 
                !ValidatorHelpers.IsTextLengthValid(crcAeolCp1Address)){
                    validationResult.Add(new ValidationFailure("CrcAeolCp1Address", "Validation failed."));
                }
            }

            if(ifLegal == "LEGAL_TRUE" && 
            crSAEOIStandardsEntity == "NON_FINANCIAL" &&
            (crcAeolNonFinancialEntityType == "Passive" ||
             crcAeolNonFinancialEntityType == "Passive_Investment"))
            {
                // City or town, required under the same passive non-financial gate.
                if (string.IsNullOrEmpty(crcAeolCp1CityTown) || 
                !ValidatorHelpers.IsTextLengthValid(crcAeolCp1CityTown)){
                    validationResult.Add(new ValidationFailure("CrcAeolCp1CityTown", "Validation failed."));
                }
            }

            if(ifLegal == "LEGAL_TRUE" && 
            crSAEOIStandardsEntity == "NON_FINANCIAL" &&
            (crcAeolNonFinancialEntityType == "Passive" ||
             crcAeolNonFinancialEntityType == "Passive_Investment"))
            {
                // Postal code is treated as free text: only emptiness and IsTextLengthValid are
                // checked here.
                if (string.IsNullOrEmpty(crcAeolCp1PostalCode) || 
                !ValidatorHelpers.IsTextLengthValid(crcAeolCp1PostalCode)){
                    validationResult.Add(new ValidationFailure("CrcAeolCp1PostalCode", "Validation failed."));
                }
            }

            if(ifLegal == "LEGAL_TRUE" && 
            crSAEOIStandardsEntity == "NON_FINANCIAL" &&
            (crcAeolNonFinancialEntityType == "Passive" ||
             crcAeolNonFinancialEntityType == "Passive_Investment"))
            {
                // Country is required. Only presence and length are tested, against no list of
                // allowed values.
                if (string.IsNullOrEmpty(crcAeolCp1Country) || 
                !ValidatorHelpers.IsTextLengthValid(crcAeolCp1Country)){
                    validationResult.Add(new ValidationFailure("CrcAeolCp1Country", "Validation failed."));
                }
            }

            if(ifLegal == "LEGAL_TRUE" && 
            crSAEOIStandardsEntity == "NON_FINANCIAL" &&
            (crcAeolNonFinancialEntityType == "Passive" ||
             crcAeolNonFinancialEntityType == "Passive_Investment"))
            {
                // Legal person, trust and other arrangement are each required on their own, so all
                // three must be filled for the section to pass, not just one of them.
                if (string.IsNullOrEmpty(crcAeolLegalPerson) || 
                !ValidatorHelpers.IsTextLengthValid(crcAeolLegalPerson)){
                    validationResult.Add(new ValidationFailure("CrcAeolLegalPerson", "Validation failed."));
                }
            }

            if(ifLegal == "LEGAL_TRUE" && 
            crSAEOIStandardsEntity == "NON_FINANCIAL" &&
            (crcAeolNonFinancialEntityType == "Passive" ||
             crcAeolNonFinancialEntityType == "Passive_Investment"))
            {
                // Trust arrangement field for the first person, required independently of the
                // legal person field above.
                if (string.IsNullOrEmpty(crcAeoLegalArrangementTrust) || 
                !ValidatorHelpers.IsTextLengthValid(crcAeoLegalArrangementTrust)){
                    validationResult.Add(new ValidationFailure("CrcAeoLegalArrangementTrust", "Validation failed."));
                }
            }

            if(ifLegal == "LEGAL_TRUE" && 
            crSAEOIStandardsEntity == "NON_FINANCIAL" &&
            (crcAeolNonFinancialEntityType == "Passive" ||
             crcAeolNonFinancialEntityType == "Passive_Investment"))
            {
                // Other arrangement field, also required whatever the two fields before it hold.
                if (string.IsNullOrEmpty(crcAeoLegalArrangementOther) || 
                !ValidatorHelpers.IsTextLengthValid(crcAeoLegalArrangementOther)){
                    validationResult.Add(new ValidationFailure("CrcAeoLegalArrangementOther", "Validation failed."));
                }
            }

            if(ifLegal == "LEGAL_TRUE" && 
            crSAEOIStandardsEntity == "NON_FINANCIAL" &&
            (crcAeolNonFinancialEntityType == "Passive" ||
             crcAeolNonFinancialEntityType == "Passive_Investment"))
            {
                // The add-another flag must be present whenever the first section is open, even if
                // the answer is no. Only the exact value "YES" opens the second section. "Yes" or
                // "NO" pass this check but keep the next section closed.
                if (string.IsNullOrEmpty(crcAeolAddAnotherControllingPerson) || 
                !ValidatorHelpers.IsTextLengthValid(crcAeolAddAnotherControllingPerson)){
                    validationResult.Add(new ValidationFailure("CrcAeolAddAnotherControllingPerson", "Validation failed."));
                }
            }

            // The second section adds AddAnotherControllingPerson == "YES" to the first section's
            // gate. Example: passive non-financial with the flag "NO" runs the first section's
            // twelve checks and none of the twelve below.
            if(ifLegal == "LEGAL_TRUE" && 
            crSAEOIStandardsEntity == "NON_FINANCIAL" &&
            (crcAeolNonFinancialEntityType == "Passive" ||
             crcAeolNonFinancialEntityType == "Passive_Investment") &&
             crcAeolAddAnotherControllingPerson == "YES")
            {
                // Optional first name again: it is validated only when a value is present, like
                // the first person's.
                if (!string.IsNullOrEmpty(crcAeolCp1FirstNameC2) && 
                !ValidatorHelpers.IsTextLengthValid(crcAeolCp1FirstNameC2)){
                    validationResult.Add(new ValidationFailure("CrcAeolCp1FirstNameC2", "Validation failed."));
                }
            }

            if(ifLegal == "LEGAL_TRUE" && 
            crSAEOIStandardsEntity == "NON_FINANCIAL" &&
            (crcAeolNonFinancialEntityType == "Passive" ||
             crcAeolNonFinancialEntityType == "Passive_Investment") &&
             crcAeolAddAnotherControllingPerson == "YES")
            {
                // Family name of the second person is required once the section is open.
                if (string.IsNullOrEmpty(crcAeolCp1FamilyNameC2) || 
                !ValidatorHelpers.IsTextLengthValid(crcAeolCp1FamilyNameC2)){
                    validationResult.Add(new ValidationFailure("CrcAeolCp1FamilyNameC2", "Validation failed."));
                }
            }

            if(ifLegal == "LEGAL_TRUE" && 
            crSAEOIStandardsEntity == "NON_FINANCIAL" &&
            (crcAeolNonFinancialEntityType == "Passive" ||
             crcAeolNonFinancialEntityType == "Passive_Investment") &&
             crcAeolAddAnotherControllingPerson == "YES")
            {
                // Second person's birth date, judged only by IsValidDate.
                if (!ValidatorHelpers.IsValidDate(crcAeolDateOfBirthC2)){
                    validationResult.Add(new ValidationFailure("CrcAeolDateOfBirthC2", "Validation failed."));
                }
            }

            if(ifLegal == "LEGAL_TRUE" && 
            crSAEOIStandardsEntity == "NON_FINANCIAL" &&
            (crcAeolNonFinancialEntityType == "Passive" ||
             crcAeolNonFinancialEntityType == "Passive_Investment") &&
             crcAeolAddAnotherControllingPerson == "YES")
            {
                // The value and failure key are "CrcAeolCp2PlaceOfBirth", not a "C2"-suffixed
                // name. Use this exact key when matching this failure.
                if (string.IsNullOrEmpty(crcAeolCp2PlaceOfBirth) || 
                !ValidatorHelpers.IsTextLengthValid(crcAeolCp2PlaceOfBirth)){
                    validationResult.Add(new ValidationFailure("CrcAeolCp2PlaceOfBirth", "Validation failed."));
                }
            }

            if(ifLegal == "LEGAL_TRUE" && 
            crSAEOIStandardsEntity == "NON_FINANCIAL" &&
            (crcAeolNonFinancialEntityType == "Passive" ||
             crcAeolNonFinancialEntityType == "Passive_Investment") &&
             crcAeolAddAnotherControllingPerson == "YES")
            {
                // Second person's address, required under the second section's gate.
                if (string.IsNullOrEmpty(crcAeolCp1AddressC2) || 
                !ValidatorHelpers.IsTextLengthValid(crcAeolCp1AddressC2)){
                    validationResult.Add(new ValidationFailure("CrcAeolCp1AddressC2", "Validation failed."));
                }
            }

            if(ifLegal == "LEGAL_TRUE" && 
            crSAEOIStandardsEntity == "NON_FINANCIAL" &&
            (crcAeolNonFinancialEntityType == "Passive" ||
             crcAeolNonFinancialEntityType == "Passive_Investment") &&
             crcAeolAddAnotherControllingPerson == "YES")
            {
                // City or town of the second person.
                if (string.IsNullOrEmpty(crcAeolCp1CityTownC2) || 
                !ValidatorHelpers.IsTextLengthValid(crcAeolCp1CityTownC2)){
                    validationResult.Add(new ValidationFailure("CrcAeolCp1CityTownC2", "Validation failed."));
                }
            }

            if(ifLegal == "LEGAL_TRUE" && 
            crSAEOIStandardsEntity == "NON_FINANCIAL" &&
            (crcAeolNonFinancialEntityType == "Passive" ||
             crcAeolNonFinancialEntityType == "Passive_Investment") &&
             crcAeolAddAnotherControllingPerson == "YES")
            {
                // Postal code of the second person, presence and length only.
                if (string.IsNullOrEmpty(crcAeolCp1PostalCodeC2) || 
                !ValidatorHelpers.IsTextLengthValid(crcAeolCp1PostalCodeC2)){
                    validationResult.Add(new ValidationFailure("CrcAeolCp1PostalCodeC2", "Validation failed."));
                }
            }

            // The condition repeats the standards, type and flag terms twice. Repeating a conjunct
            // does not change its value, so this gate opens in exactly the same cases as the other
            // second-section blocks.
            if(ifLegal == "LEGAL_TRUE" && 
            crSAEOIStandardsEntity == "NON_FINANCIAL" &&
            (crcAeolNonFinancialEntityType == "Passive" ||
             crcAeolNonFinancialEntityType == "Passive_Investment") &&
            crSAEOIStandardsEntity == "NON_FINANCIAL" &&
            (crcAeolNonFinancialEntityType == "Passive" ||
             crcAeolNonFinancialEntityType == "Passive_Investment") &&
             crcAeolAddAnotherControllingPerson == "YES" &&
             crcAeolAddAnotherControllingPerson == "YES")
            {
                // Country of the second person, required whenever that combined gate is true.
                if (string.IsNullOrEmpty(crcAeolCp1CountryC2) || 
                !ValidatorHelpers.IsTextLengthValid(crcAeolCp1CountryC2)){
                    validationResult.Add(new ValidationFailure("CrcAeolCp1CountryC2", "Validation failed."));
                }
            }

            if(ifLegal == "LEGAL_TRUE" && 
            crSAEOIStandardsEntity == "NON_FINANCIAL" &&
            (crcAeolNonFinancialEntityType == "Passive" ||
             crcAeolNonFinancialEntityType == "Passive_Investment") &&
             crcAeolAddAnotherControllingPerson == "YES")
            {
                // Legal person for the second person. As in the first section, this and both
                // arrangement fields are each required.
                if (string.IsNullOrEmpty(crcAeolLegalPersonC2) || 
                !ValidatorHelpers.IsTextLengthValid(crcAeolLegalPersonC2)){
                    validationResult.Add(new ValidationFailure("CrcAeolLegalPersonC2", "Validation failed."));
                }
            }

            if(ifLegal == "LEGAL_TRUE" && 
            crSAEOIStandardsEntity == "NON_FINANCIAL" &&
            (crcAeolNonFinancialEntityType == "Passive" ||
             crcAeolNonFinancialEntityType == "Passive_Investment") &&
             crcAeolAddAnotherControllingPerson == "YES")
            {
                // Trust arrangement for the second person.
                if (string.IsNullOrEmpty(crcAeoLegalArrangementTrustC2) || 
                !ValidatorHelpers.IsTextLengthValid(crcAeoLegalArrangementTrustC2)){
                    validationResult.Add(new ValidationFailure("CrcAeoLegalArrangementTrustC2", "Validation failed."));
                }
            }

            if(ifLegal == "LEGAL_TRUE" && 
            crSAEOIStandardsEntity == "NON_FINANCIAL" &&
            (crcAeolNonFinancialEntityType == "Passive" ||
             crcAeolNonFinancialEntityType == "Passive_Investment") &&
             crcAeolAddAnotherControllingPerson == "YES")
            {
                // Other arrangement for the second person.
                if (string.IsNullOrEmpty(crcAeoLegalArrangementOtherC2) || 
                !ValidatorHelpers.IsTextLengthValid(crcAeoLegalArrangementOtherC2)){
                    validationResult.Add(new ValidationFailure("CrcAeoLegalArrangementOtherC2", "Validation failed."));
                }
            }

            if(ifLegal == "LEGAL_TRUE" && 
            crSAEOIStandardsEntity == "NON_FINANCIAL" &&
            (crcAeolNonFinancialEntityType == "Passive" ||
             crcAeolNonFinancialEntityType == "Passive_Investment") &&
             crcAeolAddAnotherControllingPerson == "YES")
            {
                // The third-person flag is required once the second section is open. Its exact
                // value "YES" opens the third section, and it is never read unless
                // AddAnotherControllingPerson is also "YES".
                if (string.IsNullOrEmpty(crcAeolAddThirdControllingPerson) || 
                !ValidatorHelpers.IsTextLengthValid(crcAeolAddThirdControllingPerson)){
                    validationResult.Add(new ValidationFailure("CrcAeolAddThirdControllingPerson", "Validation failed."));
                }
            }

            // The third section needs both earlier flags set to "YES". If the third flag is "YES"
            // but the second is not, this section stays closed and the third flag is not even
            // checked for presence.
            if(ifLegal == "LEGAL_TRUE" && 
            crSAEOIStandardsEntity == "NON_FINANCIAL" &&
            (crcAeolNonFinancialEntityType == "Passive" ||
             crcAeolNonFinancialEntityType == "Passive_Investment") &&
             crcAeolAddAnotherControllingPerson == "YES" &&
             crcAeolAddThirdControllingPerson == "YES")
            {
                // Optional third-person first name: checked only when present, and reported under
                // the uppercase "CP3" key.
                if (!string.IsNullOrEmpty(crcAeolCp3FirstName) && 
                !ValidatorHelpers.IsTextLengthValid(crcAeolCp3FirstName)){
                    validationResult.Add(new ValidationFailure("CrcAeolCP3FirstName", "Validation failed."));
                }
            }

            if(ifLegal == "LEGAL_TRUE" && 
            crSAEOIStandardsEntity == "NON_FINANCIAL" &&
            (crcAeolNonFinancialEntityType == "Passive" ||
             crcAeolNonFinancialEntityType == "Passive_Investment") &&
             crcAeolAddAnotherControllingPerson == "YES" &&
             crcAeolAddThirdControllingPerson == "YES")
            {
                // Third person's family name, required under the three-tier gate.
                if (string.IsNullOrEmpty(crcAeolCp3FamilyName) || 
                !ValidatorHelpers.IsTextLengthValid(crcAeolCp3FamilyName)){
                    validationResult.Add(new ValidationFailure("CrcAeolCP3FamilyName", "Validation failed."));
                }
            }

            if(ifLegal == "LEGAL_TRUE" && 
            crSAEOIStandardsEntity == "NON_FINANCIAL" &&
            (crcAeolNonFinancialEntityType == "Passive" ||
             crcAeolNonFinancialEntityType == "Passive_Investment") &&
             crcAeolAddAnotherControllingPerson == "YES" &&
             crcAeolAddThirdControllingPerson == "YES")
            {
                // Third person's birth date, decided entirely by IsValidDate.
                if (!ValidatorHelpers.IsValidDate(crcAeolCP3DateOfBirth)){
                    validationResult.Add(new ValidationFailure("CrcAeolCP3DateOfBirth", "Validation failed."));
                }
            }

            if(ifLegal == "LEGAL_TRUE" && 
            crSAEOIStandardsEntity == "NON_FINANCIAL" &&
            (crcAeolNonFinancialEntityType == "Passive" ||
             crcAeolNonFinancialEntityType == "Passive_Investment") &&
             crcAeolAddAnotherControllingPerson == "YES" &&
             crcAeolAddThirdControllingPerson == "YES")
            {
                // Place of birth for the third person.
                if (string.IsNullOrEmpty(crcAeolCp3PlaceOfBirth) || 
                !ValidatorHelpers.IsTextLengthValid(crcAeolCp3PlaceOfBirth)){
                    validationResult.Add(new ValidationFailure("CrcAeolCP3PlaceOfBirth", "Validation failed."));
                }
            }

            if(ifLegal == "LEGAL_TRUE" && 
            crSAEOIStandardsEntity == "NON_FINANCIAL" &&
            (crcAeolNonFinancialEntityType == "Passive" ||
             crcAeolNonFinancialEntityType == "Passive_Investment") &&
             crcAeolAddAnotherControllingPerson == "YES" &&
             crcAeolAddThirdControllingPerson == "YES")
            {
                // Address for the third person.
                if (string.IsNullOrEmpty(crcAeolCp3Address) || 
                !ValidatorHelpers.IsTextLengthValid(crcAeolCp3Address)){
                    validationResult.Add(new ValidationFailure("CrcAeolCP3Address", "Validation failed."));
                }
            }

            if(ifLegal == "LEGAL_TRUE" && 
            crSAEOIStandardsEntity == "NON_FINANCIAL" &&
            (crcAeolNonFinancialEntityType == "Passive" ||
             crcAeolNonFinancialEntityType == "Passive_Investment") &&
             crcAeolAddAnotherControllingPerson == "YES" &&
             crcAeolAddThirdControllingPerson == "YES")
            {
                // City or town for the third person.
                if (string.IsNullOrEmpty(crcAeolCp3CityTown) || 
                !ValidatorHelpers.IsTextLengthValid(crcAeolCp3CityTown)){
                    validationResult.Add(new ValidationFailure("CrcAeolCP3CityTown", "Validation failed."));
                }
            }

            if(ifLegal == "LEGAL_TRUE" && 
            crSAEOIStandardsEntity == "NON_FINANCIAL" &&
            (crcAeolNonFinancialEntityType == "Passive" ||
             crcAeolNonFinancialEntityType == "Passive_Investment") &&
             crcAeolAddAnotherControllingPerson == "YES" &&
             crcAeolAddThirdControllingPerson == "YES")
            {
                // Postal code for the third person.
                if (string.IsNullOrEmpty(crcAeolCp3PostalCode) || 
                !ValidatorHelpers.IsTextLengthValid(crcAeolCp3PostalCode)){
                    validationResult.Add(new ValidationFailure("CrcAeolCP3PostalCode", "Validation failed."));
                }
            }

            // This gate also repeats every term. Duplicated && terms have no effect, so it is the
            // same condition as the other third-section blocks.
            if(ifLegal == "LEGAL_TRUE" && 
            crSAEOIStandardsEntity == "NON_FINANCIAL" &&
            (crcAeolNonFinancialEntityType == "Passive" ||
             crcAeolNonFinancialEntityType == "Passive_Investment") &&
            crSAEOIStandardsEntity == "NON_FINANCIAL" &&
            (crcAeolNonFinancialEntityType == "Passive" ||
             crcAeolNonFinancialEntityType == "Passive_Investment") &&
             crcAeolAddAnotherControllingPerson == "YES" &&
             crcAeolAddAnotherControllingPerson == "YES" &&
             crcAeolAddThirdControllingPerson == "YES" &&
             crcAeolAddThirdControllingPerson == "YES")
            {
                // Country for the third person.
                if (string.IsNullOrEmpty(crcAeolCp3Country) || 
                !ValidatorHelpers.IsTextLengthValid(crcAeolCp3Country)){
                    validationResult.Add(new ValidationFailure("CrcAeolCP3Country", "Validation failed."));
                }
            }

            if(ifLegal == "LEGAL_TRUE" && 
            crSAEOIStandardsEntity == "NON_FINANCIAL" &&
            (crcAeolNonFinancialEntityType == "Passive" ||
             crcAeolNonFinancialEntityType == "Passive_Investment") &&
             crcAeolAddAnotherControllingPerson == "YES" &&
             crcAeolAddThirdControllingPerson == "YES")
            {
                // Legal person for the third person. Both arrangement fields after it are also
                // required on their own.
                if (string.IsNullOrEmpty(crcAeolCp3LegalPerson) || 
                !ValidatorHelpers.IsTextLengthValid(crcAeolCp3LegalPerson)){
                    validationResult.Add(new ValidationFailure("CrcAeolCP3LegalPerson", "Validation failed."));
                }
            }

            if(ifLegal == "LEGAL_TRUE" && 
            crSAEOIStandardsEntity == "NON_FINANCIAL" &&
            (crcAeolNonFinancialEntityType == "Passive" ||
             crcAeolNonFinancialEntityType == "Passive_Investment") &&
             crcAeolAddAnotherControllingPerson == "YES" &&
             crcAeolAddThirdControllingPerson == "YES")
            {
                // Trust arrangement for the third person.
                if (string.IsNullOrEmpty(crcAeolCp3LegalArrangementTrust) || 
                !ValidatorHelpers.IsTextLengthValid(crcAeolCp3LegalArrangementTrust)){
                    validationResult.Add(new ValidationFailure("CrcAeolCP3LegalArrangementTrust", "Validation failed."));
                }
            }

            if(ifLegal == "LEGAL_TRUE" && 
            crSAEOIStandardsEntity == "NON_FINANCIAL" &&
            (crcAeolNonFinancialEntityType == "Passive" ||
             crcAeolNonFinancialEntityType == "Passive_Investment") &&
             crcAeolAddAnotherControllingPerson == "YES" &&
             crcAeolAddThirdControllingPerson == "YES")
            {
                // Other arrangement for the third person.
                if (string.IsNullOrEmpty(crcAeolCp3LegalArrangementOther) || 
                !ValidatorHelpers.IsTextLengthValid(crcAeolCp3LegalArrangementOther)){
                    validationResult.Add(new ValidationFailure("CrcAeolCP3LegalArrangementOther", "Validation failed."));
                }
            }

            if(ifLegal == "LEGAL_TRUE" && 
            crSAEOIStandardsEntity == "NON_FINANCIAL" &&
            (crcAeolNonFinancialEntityType == "Passive" ||
             crcAeolNonFinancialEntityType == "Passive_Investment") &&
             crcAeolAddAnotherControllingPerson == "YES" &&
             crcAeolAddThirdControllingPerson == "YES")
            {
                // Fourth-person flag is required in the third section. "YES" is the only value
                // that opens the fourth section.
                if (string.IsNullOrEmpty(crcAeolAddFourthControllingPerson) || 
                !ValidatorHelpers.IsTextLengthValid(crcAeolAddFourthControllingPerson)){
                    validationResult.Add(new ValidationFailure("CrcAeolAddFourthControllingPerson", "Validation failed."));
                }
            }

            // The fourth and last section needs all three add flags to be exactly "YES" on top of
            // the passive non-financial legal gate. No fifth-person flag exists, so the nesting
            // ends here.
            if(ifLegal == "LEGAL_TRUE" && 
            crSAEOIStandardsEntity == "NON_FINANCIAL" &&
            (crcAeolNonFinancialEntityType == "Passive" ||
             crcAeolNonFinancialEntityType == "Passive_Investment") &&
             crcAeolAddAnotherControllingPerson == "YES" &&
             crcAeolAddThirdControllingPerson == "YES" &&
             crcAeolAddFourthControllingPerson == "YES")
            {
                // Optional fourth-person first name, tested only when a value is given.
                if (!string.IsNullOrEmpty(crcAeolCp4FirstName) && 
                !ValidatorHelpers.IsTextLengthValid(crcAeolCp4FirstName)){
                    validationResult.Add(new ValidationFailure("CrcAeolCP4FirstName", "Validation failed."));
                }
            }

            if(ifLegal == "LEGAL_TRUE" && 
            crSAEOIStandardsEntity == "NON_FINANCIAL" &&
            (crcAeolNonFinancialEntityType == "Passive" ||
             crcAeolNonFinancialEntityType == "Passive_Investment") &&
             crcAeolAddAnotherControllingPerson == "YES" &&
             crcAeolAddThirdControllingPerson == "YES" &&
             crcAeolAddFourthControllingPerson == "YES")
            {
                // Family name of the fourth person is required.
                if (string.IsNullOrEmpty(crcAeolCp4FamilyName) || 
                !ValidatorHelpers.IsTextLengthValid(crcAeolCp4FamilyName)){
                    validationResult.Add(new ValidationFailure("CrcAeolCP4FamilyName", "Validation failed."));
                }
            }

            if(ifLegal == "LEGAL_TRUE" && 
            crSAEOIStandardsEntity == "NON_FINANCIAL" &&
            (crcAeolNonFinancialEntityType == "Passive" ||
             crcAeolNonFinancialEntityType == "Passive_Investment") &&
             crcAeolAddAnotherControllingPerson == "YES" &&
             crcAeolAddThirdControllingPerson == "YES" &&
             crcAeolAddFourthControllingPerson == "YES")
            {
                // Fourth person's birth date, checked with IsValidDate only.
                if (!ValidatorHelpers.IsValidDate(crcAeolCp4DateOfBirth)){
                    validationResult.Add(new ValidationFailure("CrcAeolCP4DateOfBirth", "Validation failed."));
                }
            }

            if(ifLegal == "LEGAL_TRUE" && 
            crSAEOIStandardsEntity == "NON_FINANCIAL" &&
            (crcAeolNonFinancialEntityType == "Passive" ||
             crcAeolNonFinancialEntityType == "Passive_Investment") &&
             crcAeolAddAnotherControllingPerson == "YES" &&
             crcAeolAddThirdControllingPerson == "YES" &&
             crcAeolAddFourthControllingPerson == "YES")
            {
                // Place of birth for the fourth person.
                if (string.IsNullOrEmpty(crcAeolCp4PlaceOfBirth) || 
                !ValidatorHelpers.IsTextLengthValid(crcAeolCp4PlaceOfBirth)){
                    validationResult.Add(new ValidationFailure("CrcAeolCP4PlaceOfBirth", "Validation failed."));
                }
            }

            if(ifLegal == "LEGAL_TRUE" && 
            crSAEOIStandardsEntity == "NON_FINANCIAL" &&
            (crcAeolNonFinancialEntityType == "Passive" ||
             crcAeolNonFinancialEntityType == "Passive_Investment") &&
             crcAeolAddAnotherControllingPerson == "YES" &&
             crcAeolAddThirdControllingPerson == "YES" &&
             crcAeolAddFourthControllingPerson == "YES")
            {
                // Address for the fourth person.
                if (string.IsNullOrEmpty(crcAeolCp4Address) || 
                !ValidatorHelpers.IsTextLengthValid(crcAeolCp4Address)){
                    validationResult.Add(new ValidationFailure("CrcAeolCP4Address", "Validation failed."));
                }
            }

            if(ifLegal == "LEGAL_TRUE" && 
            crSAEOIStandardsEntity == "NON_FINANCIAL" &&
            (crcAeolNonFinancialEntityType == "Passive" ||
             crcAeolNonFinancialEntityType == "Passive_Investment") &&
             crcAeolAddAnotherControllingPerson == "YES" &&
             crcAeolAddThirdControllingPerson == "YES" &&
             crcAeolAddFourthControllingPerson == "YES")
            {
                // City or town for the fourth person.
                if (string.IsNullOrEmpty(crcAeolCp4CityTown) || 
                !ValidatorHelpers.IsTextLengthValid(crcAeolCp4CityTown)){
                    validationResult.Add(new ValidationFailure("CrcAeolCP4CityTown", "Validation failed."));
                }
            }

            if(ifLegal == "LEGAL_TRUE" && 
            crSAEOIStandardsEntity == "NON_FINANCIAL" &&
            (crcAeolNonFinancialEntityType == "Passive" ||
             crcAeolNonFinancialEntityType == "Passive_Investment") &&
             crcAeolAddAnotherControllingPerson == "YES" &&
             crcAeolAddThirdControllingPerson == "YES" &&
             crcAeolAddFourthControllingPerson == "YES")
            {
                // Postal code for the fourth person.
                if (string.IsNullOrEmpty(crcAeolCp4PostalCode) || 
                !ValidatorHelpers.IsTextLengthValid(crcAeolCp4PostalCode)){
                    validationResult.Add(new ValidationFailure("CrcAeolCP4PostalCode", "Validation failed."));
                }
            }

            // Every term here appears twice, which leaves the condition the same as the other
            // fourth-section gates.
            if(ifLegal == "LEGAL_TRUE" && 
            crSAEOIStandardsEntity == "NON_FINANCIAL" &&
            (crcAeolNonFinancialEntityType == "Passive" ||
             crcAeolNonFinancialEntityType == "Passive_Investment") &&
            crSAEOIStandardsEntity == "NON_FINANCIAL" &&
            (crcAeolNonFinancialEntityType == "Passive" ||
             crcAeolNonFinancialEntityType == "Passive_Investment") &&
             crcAeolAddAnotherControllingPerson == "YES" &&
             crcAeolAddAnotherControllingPerson == "YES" &&
             crcAeolAddThirdControllingPerson == "YES" &&
             crcAeolAddThirdControllingPerson == "YES" &&
             crcAeolAddFourthControllingPerson == "YES" &&
             crcAeolAddFourthControllingPerson == "YES")
            {
                // Country for the fourth person.
                if (string.IsNullOrEmpty(crcAeolCp4Country) || 
                !ValidatorHelpers.IsTextLengthValid(crcAeolCp4Country)){
                    validationResult.Add(new ValidationFailure("CrcAeolCP4Country", "Validation failed."));
                }
            }

            if(ifLegal == "LEGAL_TRUE" && 
            crSAEOIStandardsEntity == "NON_FINANCIAL" &&
            (crcAeolNonFinancialEntityType == "Passive" ||
             crcAeolNonFinancialEntityType == "Passive_Investment") &&
             crcAeolAddAnotherControllingPerson == "YES" &&
             crcAeolAddThirdControllingPerson == "YES" &&
             crcAeolAddFourthControllingPerson == "YES")
            {
                // Legal person for the fourth person. The two arrangement fields below are
                // required as well.
                if (string.IsNullOrEmpty(crcAeolCp4LegalPerson) || 
                !ValidatorHelpers.IsTextLengthValid(crcAeolCp4LegalPerson)){
                    validationResult.Add(new ValidationFailure("CrcAeolCP4LegalPerson", "Validation failed."));
                }
            }

            if(ifLegal == "LEGAL_TRUE" && 
            crSAEOIStandardsEntity == "NON_FINANCIAL" &&
            (crcAeolNonFinancialEntityType == "Passive" ||
             crcAeolNonFinancialEntityType == "Passive_Investment") &&
             crcAeolAddAnotherControllingPerson == "YES" &&
             crcAeolAddThirdControllingPerson == "YES" &&
             crcAeolAddFourthControllingPerson == "YES")
            {
                // Trust arrangement for the fourth person.
                if (string.IsNullOrEmpty(crcAeolCp4LegalArrangementTrust) || 
                !ValidatorHelpers.IsTextLengthValid(crcAeolCp4LegalArrangementTrust)){
                    validationResult.Add(new ValidationFailure("CrcAeolCP4LegalArrangementTrust", "Validation failed."));
                }
            }

            if(ifLegal == "LEGAL_TRUE" && 
            crSAEOIStandardsEntity == "NON_FINANCIAL" &&
            (crcAeolNonFinancialEntityType == "Passive" ||
             crcAeolNonFinancialEntityType == "Passive_Investment") &&
             crcAeolAddAnotherControllingPerson == "YES" &&
             crcAeolAddThirdControllingPerson == "YES" &&
             crcAeolAddFourthControllingPerson == "YES")
            {
                // Other arrangement for the fourth person. Unlike the earlier sections, no further
                // add flag is required after it.
                if (string.IsNullOrEmpty(crcAeolCp4LegalArrangementOther) || 
                !ValidatorHelpers.IsTextLengthValid(crcAeolCp4LegalArrangementOther)){
                    validationResult.Add(new ValidationFailure("CrcAeolCP4LegalArrangementOther", "Validation failed."));
                }
            }

            // The non-legal branch checks only the policy-holder fields. It never looks at the
            // standards entity or any controlling-person value, even when those keys hold data.
            if(ifLegal == "LEGAL_FALSE")
            {
                // The add-policy-holder answer must be present for non-legal entities, whatever
                // the answer is.
                if (string.IsNullOrEmpty(crcAeolAddAnotherPolicyHolder) || 
                !ValidatorHelpers.IsTextLengthValid(crcAeolAddAnotherPolicyHolder)){
                    validationResult.Add(new ValidationFailure("CrcAeolAddAnotherPolicyHolder", "Validation failed."));
                }
            }

            // The relationship is required only when the add-policy-holder answer is exactly
            // "YES". Any other value, including an empty one that already failed above, skips this
            // block.
            if(ifLegal == "LEGAL_FALSE" &&
            crcAeolAddAnotherPolicyHolder == "YES")
            {
                // For example, "LEGAL_FALSE" with "YES" and an empty relationship gives one
                // failure, keyed "CrcAeolRelationshipToOther".
                if (string.IsNullOrEmpty(crcAeolRelationshipToOther) || 
                !ValidatorHelpers.IsTextLengthValid(crcAeolRelationshipToOther)){
                    validationResult.Add(new ValidationFailure("CrcAeolRelationshipToOther", "Validation failed."));
                }
            }

            // Wraps the collected failures in a FluentValidation ValidationResult. With an empty
            // list, IsValid is true, which includes the case where IfLegal matched neither branch.
            return new ValidationResult(validationResult);
        }
    }
}
