/*
 * Validates the life-insured part of an application entity, for up to four insured persons, and
 * returns all failures together as one FluentValidation result. The single method first reads
 * every field it needs from the entity by JSON key. It then runs a fixed series of independent
 * checks, each guarded by the IfInsurance value or by a chain of "YES" flags:
 * LIAddLifeInsuredDifferent opens the first person's block, LIAddAnotherLifeInsured the second,
 * LIAddAnotherLifeInsured2nd the third and LIAddAnotherLifeInsured3rd the fourth. No check stops
 * the run early, so one call reports every broken rule, each keyed by its JSON field name with the
 * same message. Nothing is stored between calls.
 */
using System;
using System.Collections.Generic;

using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PRIVALIO
{
    /// <summary>
    /// Tag-specific validator with no fields of its own, so each call's outcome depends only on the
    /// entity passed in and the helper methods it calls.
    /// </summary>
    public class AppProcessLifeInsuredLux : ITagSpecificValidator
    {
        /// <summary>
        /// Builds the result in two phases: read all values up front, then apply each rule and
        /// append a failure whenever one is broken. Person blocks are gated in sequence, but each
        /// gate reads only its own flag. For example, LIAddAnotherLifeInsured = "YES" opens the
        /// second person's checks even when LIAddLifeInsuredDifferent is not "YES". Adding a rule
        /// means reading its key here and appending a guarded check in the matching block.
        /// </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            // Collects failures in the order the checks run; an empty list yields a
            // ValidationResult whose IsValid is true, a non-empty one yields IsValid false.
            List<ValidationFailure> ValidationFailureList = new List<ValidationFailure>();

            // lifeInsured1PersonIsTheMunicipalityOfTheProposerString holds the
            // LIAddLifeInsuredDifferent value and is the gate for the first person's detail
            // checks. Every comparison against it uses ==, which is ordinal and case-sensitive, so
            // only the exact text "YES" opens the block and a null value never does.
            string lifeInsured1PersonIsTheMunicipalityOfTheProposerString = JsonHelpers.GetValue<string>(entity, "LIAddLifeInsuredDifferent");
            // The first person's keys carry no suffix, while the later persons use the same names
            // with "2nd", "3rd" or "4th" appended; failure property names below follow the same
            // scheme.
            string lifeInsured1SalutationString = JsonHelpers.GetValue<string>(entity, "LISalutation");
            string lifeInsured1SurnameString = JsonHelpers.GetValue<string>(entity, "LISurname");
            string lifeInsured1FirstNameString = JsonHelpers.GetValue<string>(entity, "LIFirstName");
            string lifeInsured1StreetNameString = JsonHelpers.GetValue<string>(entity, "LIStreetName");
            string lifeInsured1PostcodeString = JsonHelpers.GetValue<string>(entity, "LIPostcode");
            string lifeInsured1CountryString = JsonHelpers.GetValue<string>(entity, "LICountry");
            string lifeInsured1OtherCountryString = JsonHelpers.GetValue<string>(entity, "LIOtherCountry");
            // A DateTime cannot be null, so the birth date gets no emptiness test below; whether
            // it passes rests only on ValidatorHelpers.IsValidDate.
            DateTime lifeInsured1BirthDateDateTime = JsonHelpers.GetValue<DateTime>(entity, "LIBirthDate");
            string lifeInsured1PlaceOfBirthString = JsonHelpers.GetValue<string>(entity, "LIPlaceOfBirth");
            string lifeInsured1NationalityString = JsonHelpers.GetValue<string>(entity, "LINationality");
            // Despite its name, this variable holds the LIOtherNationality value, which is checked
            // only when LINationality is exactly "Other".
            string lifeInsured1DegreeOfRelationshipOtherNationalityString = JsonHelpers.GetValue<string>(entity, "LIOtherNationality");
            string lifeInsured1MaritalStatusString = JsonHelpers.GetValue<string>(entity, "LIMaritalStatus");
            // LIRelationship is read into the DegreeOfRelationshipToProposer variable and is
            // required whenever the first person's block is open.
            string lifeInsured1DegreeOfRelationshipToProposerString = JsonHelpers.GetValue<string>(entity, "LIRelationship");
            string lifeInsured1FirstNationalityString = JsonHelpers.GetValue<string>(entity, "LIFirstNationality");
            string proposerDeclaresAppoint1String = JsonHelpers.GetValue<string>(entity, "ThePolicyholderDeclaresAppoint");
            // LIAddAnotherLifeInsured is the only gate for the second person's block; it is itself
            // required under the condition checked after the first person's fields.
            string lifeInsured1AdditionalLifeInsuredString = JsonHelpers.GetValue<string>(entity, "LIAddAnotherLifeInsured");
            // The second person's set mirrors the first, but it has no counterpart of
            // LIAddLifeInsuredDifferent and no IfInsurance condition; its checks depend on
            // lifeInsured1AdditionalLifeInsuredString alone.
            string lifeInsured2SalutationString = JsonHelpers.GetValue<string>(entity, "LISalutation2nd");
            string lifeInsured2SurnameString = JsonHelpers.GetValue<string>(entity, "LISurname2nd");
            string lifeInsured2FirstNameString = JsonHelpers.GetValue<string>(entity, "LIFirstName2nd");
            string lifeInsured2StreetNameString = JsonHelpers.GetValue<string>(entity, "LIStreetName2nd");
            string lifeInsured2PostcodeString = JsonHelpers.GetValue<string>(entity, "LIPostcode2nd");
            string lifeInsured2CountryString = JsonHelpers.GetValue<string>(entity, "LICountry2nd");
            string lifeInsured2OtherCountryString = JsonHelpers.GetValue<string>(entity, "LIOtherCountry2nd");
            DateTime lifeInsured2BirthDateDateTime = JsonHelpers.GetValue<DateTime>(entity, "LIBirthDate2nd");
            string lifeInsured2PlaceOfBirthString = JsonHelpers.GetValue<string>(entity, "LIPlaceOfBirth2nd");
            string lifeInsured2NationalityString = JsonHelpers.GetValue<string>(entity, "LINationality2nd");
            string lifeInsured2DegreeOfRelationshipOtherNationalityString = JsonHelpers.GetValue<string>(entity, "LIOtherNationality2nd");
            string lifeInsured2MaritalStatusString = JsonHelpers.GetValue<string>(entity, "LIMaritalStatus2nd");
            string lifeInsured2DegreeOfRelationshipToProposerString = JsonHelpers.GetValue<string>(entity, "LIRelationship2nd");
            string lifeInsured2FirstNationalityString = JsonHelpers.GetValue<string>(entity, "LIFirstNationality2nd");
            string proposerDeclaresAppoint2String = JsonHelpers.GetValue<string>(entity, "ThePolicyholderDeclaresAppoint2");
            // LIAddAnotherLifeInsured2nd gates the third person's block and is required only when
            // the second person's block is open.
            string lifeInsured2AdditionalLifeInsuredString = JsonHelpers.GetValue<string>(entity, "LIAddAnotherLifeInsured2nd");
            // The third person's fields are read even when they will not be checked, so a missing
            // key costs only the lookup and has no effect unless the gate is "YES".
            string lifeInsured3SalutationString = JsonHelpers.GetValue<string>(entity, "LISalutation3rd");
            string lifeInsured3SurnameString = JsonHelpers.GetValue<string>(entity, "LISurname3rd");
            string lifeInsured3FirstNameString = JsonHelpers.GetValue<string>(entity, "LIFirstName3rd");
            string lifeInsured3StreetNameString = JsonHelpers.GetValue<string>(entity, "LIStreetName3rd");
            string lifeInsured3PostcodeString = JsonHelpers.GetValue<string>(entity, "LIPostcode3rd");
            string lifeInsured3CountryString = JsonHelpers.GetValue<string>(entity, "LICountry3rd");
            string lifeInsured3OtherCountryString = JsonHelpers.GetValue<string>(entity, "LIOtherCountry3rd");
            DateTime lifeInsured3BirthDateDateTime = JsonHelpers.GetValue<DateTime>(entity, "LIBirthDate3rd");
            string lifeInsured3PlaceOfBirthString = JsonHelpers.GetValue<string>(entity, "LIPlaceOfBirth3rd");
            string lifeInsured3NationalityString = JsonHelpers.GetValue<string>(entity, "LINationality3rd");
            string lifeInsured3DegreeOfRelationshipOtherNationalityString = JsonHelpers.GetValue<string>(entity, "LIOtherNationality3rd");
            string lifeInsured3MaritalStatusString = JsonHelpers.GetValue<string>(entity, "LIMaritalStatus3rd");
            string lifeInsured3DegreeOfRelationshipToProposerString = JsonHelpers.GetValue<string>(entity, "LIRelationship3rd");
            string lifeInsured3FirstNationalityString = JsonHelpers.GetValue<string>(entity, "LIFirstNationality3rd");
            string proposerDeclaresAppoint3String = JsonHelpers.GetValue<string>(entity, "ThePolicyholderDeclaresAppoint3");
            // LIAddAnotherLifeInsured3rd gates the fourth person's block; it is the last flag in
            // the chain.
            string lifeInsured3AdditionalLifeInsuredString = JsonHelpers.GetValue<string>(entity, "LIAddAnotherLifeInsured3rd");
            // The fourth set has no add-another key, so the chain of insured persons ends at four.
            string lifeInsured4SalutationString = JsonHelpers.GetValue<string>(entity, "LISalutation4th");
            string lifeInsured4SurnameString = JsonHelpers.GetValue<string>(entity, "LISurname4th");
            string lifeInsured4FirstNameString = JsonHelpers.GetValue<string>(entity, "LIFirstName4th");
            string lifeInsured4StreetNameString = JsonHelpers.GetValue<string>(entity, "LIStreetName4th");
            string lifeInsured4PostcodeString = JsonHelpers.GetValue<string>(entity, "LIPostcode4th");
            string lifeInsured4CountryString = JsonHelpers.GetValue<string>(entity, "LICountry4th");
            string lifeInsured4OtherCountryString = JsonHelpers.GetValue<string>(entity, "LIOtherCountry4th");
            DateTime lifeInsured4BirthDateDateTime = JsonHelpers.GetValue<DateTime>(entity, "LIBirthDate4th");
            string lifeInsured4PlaceOfBirthString = JsonHelpers.GetValue<string>(entity, "LIPlaceOfBirth4th");
            string lifeInsured4NationalityString = JsonHelpers.GetValue<string>(entity, "LINationality4th");
            string lifeInsured4DegreeOfRelationshipOtherNationalityString = JsonHelpers.GetValue<string>(entity, "LIOtherNationality4th");
            string lifeInsured4MaritalStatusString = JsonHelpers.GetValue<string>(entity, "LIMaritalStatus4th");
            string lifeInsured4DegreeOfRelationshipToProposerString = JsonHelpers.GetValue<string>(entity, "LIRelationship4th");
            string lifeInsured4FirstNationalityString = JsonHelpers.GetValue<string>(entity, "LIFirstNationality4th");
            string proposerDeclaresAppoint4String = JsonHelpers.GetValue<string>(entity, "ThePolicyholderDeclaresAppoint4");
            // IfInsurance is compared only against the exact strings "INSURANCE_FALSE" and
            // "INSURANCE_TRUE"; a null, empty or differently cased value matches neither, which
            // leaves only the LIAddLifeInsuredDifferent gate able to open the
            // LIAddAnotherLifeInsured check.
            var GlobalVariables_IfInsurance = JsonHelpers.GetValue<string>(entity, "IfInsurance");            
            // The block runs only when IfInsurance is exactly "INSURANCE_FALSE"; with
            // "INSURANCE_TRUE" or any other value, LIAddLifeInsuredDifferent is not required.
            if (GlobalVariables_IfInsurance == "INSURANCE_FALSE" && GlobalVariables_IfInsurance == "INSURANCE_FALSE")    
            {
                // Required-field pattern used throughout: null or empty fails at once, and because
                // || short-circuits, IsTextLengthValid is only called on non-empty text. The
                // accepted lengths are decided inside that helper.
                if (string.IsNullOrEmpty(lifeInsured1PersonIsTheMunicipalityOfTheProposerString) || !ValidatorHelpers.IsTextLengthValid(lifeInsured1PersonIsTheMunicipalityOfTheProposerString))
                {
                    ValidationFailureList.Add(new ValidationFailure("LIAddLifeInsuredDifferent", "Validation failed."));
                }
            }

            // Add Life Insured 1
            if (lifeInsured1PersonIsTheMunicipalityOfTheProposerString == "YES" && GlobalVariables_IfInsurance == "INSURANCE_FALSE")    
            {
                // From here to the relationship and nationality checks, every rule requires both
                // LIAddLifeInsuredDifferent == "YES" and IfInsurance == "INSURANCE_FALSE". With
                // IfInsurance "INSURANCE_TRUE", none of the first person's details are checked,
                // even if the flag is "YES".
                if (string.IsNullOrEmpty(lifeInsured1SalutationString) || !ValidatorHelpers.IsTextLengthValid(lifeInsured1SalutationString))
                {
                    ValidationFailureList.Add(new ValidationFailure("LISalutation", "Validation failed."));
                }
            }
            // Each field repeats the full condition instead of sharing one block; the gate
            // variables are never reassigned after being read, so every copy evaluates the same
            // way within a call.
            if (lifeInsured1PersonIsTheMunicipalityOfTheProposerString == "YES" && GlobalVariables_IfInsurance == "INSURANCE_FALSE")    
            {
                if (string.IsNullOrEmpty(lifeInsured1SurnameString) || !ValidatorHelpers.IsTextLengthValid(lifeInsured1SurnameString))
                {
                    ValidationFailureList.Add(new ValidationFailure("LISurname", "Validation failed."));
                }
            }
            if (lifeInsured1PersonIsTheMunicipalityOfTheProposerString == "YES" && GlobalVariables_IfInsurance == "INSURANCE_FALSE")    
            {
                // The first name is optional: the && means an empty or null value passes, and only
                // non-empty text is rejected when IsTextLengthValid fails. Surname, by contrast,
                // is required.
                if (!string.IsNullOrEmpty(lifeInsured1FirstNameString) && !ValidatorHelpers.IsTextLengthValid(lifeInsured1FirstNameString))
                {
                    ValidationFailureList.Add(new ValidationFailure("LIFirstName", "Validation failed."));
                }
            }
            if (lifeInsured1PersonIsTheMunicipalityOfTheProposerString == "YES" && GlobalVariables_IfInsurance == "INSURANCE_FALSE")    
            {
                // Street name and postcode are both required under the same gate; no format check
                // beyond the length helper is applied to the postcode here.
                if (string.IsNullOrEmpty(lifeInsured1StreetNameString) || !ValidatorHelpers.IsTextLengthValid(lifeInsured1StreetNameString))
                {
                    ValidationFailureList.Add(new ValidationFailure("LIStreetName", "Validation failed."));
                }
            }
            if (lifeInsured1PersonIsTheMunicipalityOfTheProposerString == "YES" && GlobalVariables_IfInsurance == "INSURANCE_FALSE")    
            {
                if (string.IsNullOrEmpty(lifeInsured1PostcodeString) || !ValidatorHelpers.IsTextLengthValid(lifeInsured1PostcodeString))
                {
                    ValidationFailureList.Add(new ValidationFailure("LIPostcode", "Validation failed."));
                }
            }
            if (lifeInsured1PersonIsTheMunicipalityOfTheProposerString == "YES" && GlobalVariables_IfInsurance == "INSURANCE_FALSE")    
            {
                // LICountry is required here, and its exact value also decides whether the
                // following LIOtherCountry rule applies.
                if (string.IsNullOrEmpty(lifeInsured1CountryString) || !ValidatorHelpers.IsTextLengthValid(lifeInsured1CountryString))
                {
                    ValidationFailureList.Add(new ValidationFailure("LICountry", "Validation failed."));
                }
            }
            // LIOtherCountry is required only when LICountry is exactly "Other". Example: with
            // IfInsurance "INSURANCE_FALSE", LIAddLifeInsuredDifferent "YES", LICountry "Other"
            // and LIOtherCountry empty, a failure on LIOtherCountry is added; with LICountry
            // "other" in lowercase, the rule is skipped entirely.
            if (lifeInsured1PersonIsTheMunicipalityOfTheProposerString == "YES" && GlobalVariables_IfInsurance == "INSURANCE_FALSE" && lifeInsured1CountryString == "Other")    
            {
                if (string.IsNullOrEmpty(lifeInsured1OtherCountryString) || !ValidatorHelpers.IsTextLengthValid(lifeInsured1OtherCountryString))
                {
                    ValidationFailureList.Add(new ValidationFailure("LIOtherCountry", "Validation failed."));
                }
            }
            if (lifeInsured1PersonIsTheMunicipalityOfTheProposerString == "YES" && GlobalVariables_IfInsurance == "INSURANCE_FALSE")    
            {
                // Fails when IsValidDate rejects the birth date; the range or rule it applies
                // lives in that helper, not here.
                if (!ValidatorHelpers.IsValidDate(lifeInsured1BirthDateDateTime))
                {
                    ValidationFailureList.Add(new ValidationFailure("LIBirthDate", "Validation failed."));
                }
            }
            if (lifeInsured1PersonIsTheMunicipalityOfTheProposerString == "YES" && GlobalVariables_IfInsurance == "INSURANCE_FALSE")    
            {
                // Place of birth is required with the same null, empty and length rules as the
                // other required text fields.
                if (string.IsNullOrEmpty(lifeInsured1PlaceOfBirthString) || !ValidatorHelpers.IsTextLengthValid(lifeInsured1PlaceOfBirthString))
                {
                    ValidationFailureList.Add(new ValidationFailure("LIPlaceOfBirth", "Validation failed."));
                }
            }
            if (lifeInsured1PersonIsTheMunicipalityOfTheProposerString == "YES" && GlobalVariables_IfInsurance == "INSURANCE_FALSE")    
            {
                // LINationality is required, and its exact value decides whether the
                // LIOtherNationality check runs next.
                if (string.IsNullOrEmpty(lifeInsured1NationalityString) || !ValidatorHelpers.IsTextLengthValid(lifeInsured1NationalityString))
                {    
                    ValidationFailureList.Add(new ValidationFailure("LINationality", "Validation failed."));                    
                }
            }
            // LIOtherNationality is demanded only when LINationality is exactly "Other"; any other
            // nationality value leaves it unchecked, whatever it contains.
            if (lifeInsured1PersonIsTheMunicipalityOfTheProposerString == "YES" && GlobalVariables_IfInsurance == "INSURANCE_FALSE" && lifeInsured1NationalityString == "Other")    
            {
                if (string.IsNullOrEmpty(lifeInsured1DegreeOfRelationshipOtherNationalityString) || !ValidatorHelpers.IsTextLengthValid(lifeInsured1DegreeOfRelationshipOtherNationalityString))
                {
                    ValidationFailureList.Add(new ValidationFailure("LIOtherNationality", "Validation failed."));
                }            
            }
            if (lifeInsured1PersonIsTheMunicipalityOfTheProposerString == "YES" && GlobalVariables_IfInsurance == "INSURANCE_FALSE")    
            {
                // Marital status is required whenever the first person's block is open; its
                // allowed values are not checked here, only presence and length.
                if (string.IsNullOrEmpty(lifeInsured1MaritalStatusString) || !ValidatorHelpers.IsTextLengthValid(lifeInsured1MaritalStatusString))
                {
                    ValidationFailureList.Add(new ValidationFailure("LIMaritalStatus", "Validation failed."));
                }
            }
            if (lifeInsured1PersonIsTheMunicipalityOfTheProposerString == "YES" && GlobalVariables_IfInsurance == "INSURANCE_FALSE")    
            {
                // The relationship to the proposer is required under the same gate as the other
                // first-person fields.
                if (string.IsNullOrEmpty(lifeInsured1DegreeOfRelationshipToProposerString) || !ValidatorHelpers.IsTextLengthValid(lifeInsured1DegreeOfRelationshipToProposerString))
                {
                    ValidationFailureList.Add(new ValidationFailure("LIRelationship", "Validation failed."));
                }
            }
            if (lifeInsured1PersonIsTheMunicipalityOfTheProposerString == "YES" && GlobalVariables_IfInsurance == "INSURANCE_FALSE")    
            {
                // LIFirstNationality is required separately from LINationality; both must be
                // present when the block is open.
                if (string.IsNullOrEmpty(lifeInsured1FirstNationalityString) || !ValidatorHelpers.IsTextLengthValid(lifeInsured1FirstNationalityString))
                {
                    ValidationFailureList.Add(new ValidationFailure("LIFirstNationality", "Validation failed."));
                }
            }

            // LIAddAnotherLifeInsured is required when IfInsurance is "INSURANCE_TRUE" or the
            // first person's block is open. Examples: IfInsurance "INSURANCE_TRUE" with
            // LIAddLifeInsuredDifferent empty still requires it; IfInsurance "INSURANCE_FALSE"
            // with LIAddLifeInsuredDifferent "NO" does not. Its value, if "YES", opens the second
            // person's block below.
            if (GlobalVariables_IfInsurance == "INSURANCE_TRUE" || lifeInsured1PersonIsTheMunicipalityOfTheProposerString == "YES")    
            {
                if (string.IsNullOrEmpty(lifeInsured1AdditionalLifeInsuredString) || !ValidatorHelpers.IsTextLengthValid(lifeInsured1AdditionalLifeInsuredString))
                {
                    ValidationFailureList.Add(new ValidationFailure("LIAddAnotherLifeInsured", "Validation failed."));
                }                
            }

            // Add Life Insured 2
            if (lifeInsured1AdditionalLifeInsuredString == "YES")    
            {
                // Every second-person rule is gated only by
                // lifeInsured1AdditionalLifeInsuredString == "YES"; IfInsurance plays no part from
                // here on.
                if (string.IsNullOrEmpty(lifeInsured2SalutationString) || !ValidatorHelpers.IsTextLengthValid(lifeInsured2SalutationString))
                {
                    ValidationFailureList.Add(new ValidationFailure("LISalutation2nd", "Validation failed."));
                }
            }
            if (lifeInsured1AdditionalLifeInsuredString == "YES")    
            {
                // Surname is required for the second person, while the first name remains
                // optional, as for the first person.
                if (string.IsNullOrEmpty(lifeInsured2SurnameString) || !ValidatorHelpers.IsTextLengthValid(lifeInsured2SurnameString))
                {
                    ValidationFailureList.Add(new ValidationFailure("LISurname2nd", "Validation failed."));
                }
            }
            if (lifeInsured1AdditionalLifeInsuredString == "YES")    
            {
                // Optional first name: empty passes, and only non-empty text that fails the length
                // check adds LIFirstName2nd.
                if (!string.IsNullOrEmpty(lifeInsured2FirstNameString) && !ValidatorHelpers.IsTextLengthValid(lifeInsured2FirstNameString))
                {
                    ValidationFailureList.Add(new ValidationFailure("LIFirstName2nd", "Validation failed."));
                }
            }
            if (lifeInsured1AdditionalLifeInsuredString == "YES")    
            {
                // Address fields are required for each added person, with no option to reuse the
                // first person's address in this validator.
                if (string.IsNullOrEmpty(lifeInsured2StreetNameString) || !ValidatorHelpers.IsTextLengthValid(lifeInsured2StreetNameString))
                {
                    ValidationFailureList.Add(new ValidationFailure("LIStreetName2nd", "Validation failed."));
                }
            }
            if (lifeInsured1AdditionalLifeInsuredString == "YES")    
            {
                if (string.IsNullOrEmpty(lifeInsured2PostcodeString) || !ValidatorHelpers.IsTextLengthValid(lifeInsured2PostcodeString))
                {
                    ValidationFailureList.Add(new ValidationFailure("LIPostcode2nd", "Validation failed."));
                }
            }
            if (lifeInsured1AdditionalLifeInsuredString == "YES")    
            {
                if (string.IsNullOrEmpty(lifeInsured2CountryString) || !ValidatorHelpers.IsTextLengthValid(lifeInsured2CountryString))
                {
                    ValidationFailureList.Add(new ValidationFailure("LICountry2nd", "Validation failed."));
                }
            }
            // LIOtherCountry2nd is required only when LICountry2nd is exactly "Other", matching
            // the first person's rule.
            if (lifeInsured1AdditionalLifeInsuredString == "YES" && lifeInsured2CountryString == "Other")    
            {
                if (string.IsNullOrEmpty(lifeInsured2OtherCountryString) || !ValidatorHelpers.IsTextLengthValid(lifeInsured2OtherCountryString))
                {
                    ValidationFailureList.Add(new ValidationFailure("LIOtherCountry2nd", "Validation failed."));
                }
            }
            if (lifeInsured1AdditionalLifeInsuredString == "YES")    
            {
                // The second person's birth date is judged only by IsValidDate, as there is no
                // null state for a DateTime.
                if (!ValidatorHelpers.IsValidDate(lifeInsured2BirthDateDateTime))
                {
                    ValidationFailureList.Add(new ValidationFailure("LIBirthDate2nd", "Validation failed."));
                }
            }
            if (lifeInsured1AdditionalLifeInsuredString == "YES")    
            {
                if (string.IsNullOrEmpty(lifeInsured2PlaceOfBirthString) || !ValidatorHelpers.IsTextLengthValid(lifeInsured2PlaceOfBirthString))
                {
                    ValidationFailureList.Add(new ValidationFailure("LIPlaceOfBirth2nd", "Validation failed."));
                }
            }
            if (lifeInsured1AdditionalLifeInsuredString == "YES")    
            {
                // LINationality2nd is required, and its exact value controls the
                // LIOtherNationality2nd rule that follows.
                if (string.IsNullOrEmpty(lifeInsured2NationalityString) || !ValidatorHelpers.IsTextLengthValid(lifeInsured2NationalityString))
                {    
                    ValidationFailureList.Add(new ValidationFailure("LINationality2nd", "Validation failed."));                    
                }
            }
            // LIOtherNationality2nd is required only when LINationality2nd is exactly "Other"; a
            // mismatch in case or spelling skips it.
            if (lifeInsured1AdditionalLifeInsuredString == "YES" && lifeInsured2NationalityString == "Other")    
            {
                if (string.IsNullOrEmpty(lifeInsured2DegreeOfRelationshipOtherNationalityString) || !ValidatorHelpers.IsTextLengthValid(lifeInsured2DegreeOfRelationshipOtherNationalityString))
                {
                    ValidationFailureList.Add(new ValidationFailure("LIOtherNationality2nd", "Validation failed."));
                }            
            }
            if (lifeInsured1AdditionalLifeInsuredString == "YES")    
            {
                // Marital status, relationship and first nationality are all required for the
                // second person under the same gate.
                if (string.IsNullOrEmpty(lifeInsured2MaritalStatusString) || !ValidatorHelpers.IsTextLengthValid(lifeInsured2MaritalStatusString))
                {
                    ValidationFailureList.Add(new ValidationFailure("LIMaritalStatus2nd", "Validation failed."));
                }
            }
            if (lifeInsured1AdditionalLifeInsuredString == "YES")    
            {
                if (string.IsNullOrEmpty(lifeInsured2DegreeOfRelationshipToProposerString) || !ValidatorHelpers.IsTextLengthValid(lifeInsured2DegreeOfRelationshipToProposerString))
                {
                    ValidationFailureList.Add(new ValidationFailure("LIRelationship2nd", "Validation failed."));
                }
            }
            if (lifeInsured1AdditionalLifeInsuredString == "YES")    
            {
                if (string.IsNullOrEmpty(lifeInsured2FirstNationalityString) || !ValidatorHelpers.IsTextLengthValid(lifeInsured2FirstNationalityString))
                {
                    ValidationFailureList.Add(new ValidationFailure("LIFirstNationality2nd", "Validation failed."));
                }
            }

            // LIAddAnotherLifeInsured2nd is required whenever the second person's block is open;
            // its value then decides whether the third block runs.
            if (lifeInsured1AdditionalLifeInsuredString == "YES")    
            {
                if (string.IsNullOrEmpty(lifeInsured2AdditionalLifeInsuredString) || !ValidatorHelpers.IsTextLengthValid(lifeInsured2AdditionalLifeInsuredString))
                {
                    ValidationFailureList.Add(new ValidationFailure("LIAddAnotherLifeInsured2nd", "Validation failed."));
                }                
            }

            // Add Life Insured 3
            if (lifeInsured2AdditionalLifeInsuredString == "YES")    
            {
                // Every third-person rule is gated only by lifeInsured2AdditionalLifeInsuredString
                // == "YES". Example: LIAddAnotherLifeInsured "YES" and LIAddAnotherLifeInsured2nd
                // "NO" check the second person and skip the third and fourth entirely.
                if (string.IsNullOrEmpty(lifeInsured3SalutationString) || !ValidatorHelpers.IsTextLengthValid(lifeInsured3SalutationString))
                {
                    ValidationFailureList.Add(new ValidationFailure("LISalutation3rd", "Validation failed."));
                }
            }
            if (lifeInsured2AdditionalLifeInsuredString == "YES")    
            {
                // Surname is required for the third person; the gate does not re-check that the
                // earlier flags were "YES".
                if (string.IsNullOrEmpty(lifeInsured3SurnameString) || !ValidatorHelpers.IsTextLengthValid(lifeInsured3SurnameString))
                {
                    ValidationFailureList.Add(new ValidationFailure("LISurname3rd", "Validation failed."));
                }
            }
            if (lifeInsured2AdditionalLifeInsuredString == "YES")    
            {
                // Optional first name for the third person: only non-empty text failing the length
                // check is reported.
                if (!string.IsNullOrEmpty(lifeInsured3FirstNameString) && !ValidatorHelpers.IsTextLengthValid(lifeInsured3FirstNameString))
                {
                    ValidationFailureList.Add(new ValidationFailure("LIFirstName3rd", "Validation failed."));
                }
            }
            if (lifeInsured2AdditionalLifeInsuredString == "YES")    
            {
                // The third person's street name and postcode are required under the same gate.
                if (string.IsNullOrEmpty(lifeInsured3StreetNameString) || !ValidatorHelpers.IsTextLengthValid(lifeInsured3StreetNameString))
                {
                    ValidationFailureList.Add(new ValidationFailure("LIStreetName3rd", "Validation failed."));
                }
            }
            if (lifeInsured2AdditionalLifeInsuredString == "YES")    
            {
                if (string.IsNullOrEmpty(lifeInsured3PostcodeString) || !ValidatorHelpers.IsTextLengthValid(lifeInsured3PostcodeString))
                {
                    ValidationFailureList.Add(new ValidationFailure("LIPostcode3rd", "Validation failed."));
                }
            }
            if (lifeInsured2AdditionalLifeInsuredString == "YES")    
            {
                // LICountry3rd is required, and its exact value decides whether LIOtherCountry3rd
                // is checked.
                if (string.IsNullOrEmpty(lifeInsured3CountryString) || !ValidatorHelpers.IsTextLengthValid(lifeInsured3CountryString))
                {
                    ValidationFailureList.Add(new ValidationFailure("LICountry3rd", "Validation failed."));
                }
            }
            // LIOtherCountry3rd is required only when LICountry3rd is exactly "Other".
            if (lifeInsured2AdditionalLifeInsuredString == "YES" && lifeInsured3CountryString == "Other")    
            {
                if (string.IsNullOrEmpty(lifeInsured3OtherCountryString) || !ValidatorHelpers.IsTextLengthValid(lifeInsured3OtherCountryString))
                {
                    ValidationFailureList.Add(new ValidationFailure("LIOtherCountry3rd", "Validation failed."));
                }
            }
            if (lifeInsured2AdditionalLifeInsuredString == "YES")    
            {
                // The third birth date passes or fails solely on IsValidDate.
                if (!ValidatorHelpers.IsValidDate(lifeInsured3BirthDateDateTime))
                {
                    ValidationFailureList.Add(new ValidationFailure("LIBirthDate3rd", "Validation failed."));
                }
            }
            if (lifeInsured2AdditionalLifeInsuredString == "YES")    
            {
                if (string.IsNullOrEmpty(lifeInsured3PlaceOfBirthString) || !ValidatorHelpers.IsTextLengthValid(lifeInsured3PlaceOfBirthString))
                {
                    ValidationFailureList.Add(new ValidationFailure("LIPlaceOfBirth3rd", "Validation failed."));
                }
            }
            if (lifeInsured2AdditionalLifeInsuredString == "YES")    
            {
                // LINationality3rd is required, and its value controls the next rule.
                if (string.IsNullOrEmpty(lifeInsured3NationalityString) || !ValidatorHelpers.IsTextLengthValid(lifeInsured3NationalityString))
                {    
                    ValidationFailureList.Add(new ValidationFailure("LINationality3rd", "Validation failed."));                    
                }
            }
            // LIOtherNationality3rd is demanded only for a LINationality3rd of exactly "Other".
            if (lifeInsured2AdditionalLifeInsuredString == "YES" && lifeInsured3NationalityString == "Other")    
            {
                if (string.IsNullOrEmpty(lifeInsured3DegreeOfRelationshipOtherNationalityString) || !ValidatorHelpers.IsTextLengthValid(lifeInsured3DegreeOfRelationshipOtherNationalityString))
                {
                    ValidationFailureList.Add(new ValidationFailure("LIOtherNationality3rd", "Validation failed."));
                }            
            }
            if (lifeInsured2AdditionalLifeInsuredString == "YES")    
            {
                // Marital status, relationship and first nationality are all required for the
                // third person under the same gate.
                if (string.IsNullOrEmpty(lifeInsured3MaritalStatusString) || !ValidatorHelpers.IsTextLengthValid(lifeInsured3MaritalStatusString))
                {
                    ValidationFailureList.Add(new ValidationFailure("LIMaritalStatus3rd", "Validation failed."));
                }
            }
            if (lifeInsured2AdditionalLifeInsuredString == "YES")    
            {
                if (string.IsNullOrEmpty(lifeInsured3DegreeOfRelationshipToProposerString) || !ValidatorHelpers.IsTextLengthValid(lifeInsured3DegreeOfRelationshipToProposerString))
                {
                    ValidationFailureList.Add(new ValidationFailure("LIRelationship3rd", "Validation failed."));
                }
            }
            if (lifeInsured2AdditionalLifeInsuredString == "YES")    
            {
                if (string.IsNullOrEmpty(lifeInsured3FirstNationalityString) || !ValidatorHelpers.IsTextLengthValid(lifeInsured3FirstNationalityString))
                {
                    ValidationFailureList.Add(new ValidationFailure("LIFirstNationality3rd", "Validation failed."));
                }
            }

            // LIAddAnotherLifeInsured3rd is required whenever the third block is open; a "YES"
            // here opens the fourth and final block.
            if (lifeInsured2AdditionalLifeInsuredString == "YES")    
            {
                if (string.IsNullOrEmpty(lifeInsured3AdditionalLifeInsuredString) || !ValidatorHelpers.IsTextLengthValid(lifeInsured3AdditionalLifeInsuredString))
                {
                    ValidationFailureList.Add(new ValidationFailure("LIAddAnotherLifeInsured3rd", "Validation failed."));
                }                
            }

            // Add Life Insured 4
            if (lifeInsured3AdditionalLifeInsuredString == "YES")    
            {
                // Every fourth-person rule is gated only by
                // lifeInsured3AdditionalLifeInsuredString == "YES"; this block mirrors the earlier
                // ones except that it ends without an add-another check.
                if (string.IsNullOrEmpty(lifeInsured4SalutationString) || !ValidatorHelpers.IsTextLengthValid(lifeInsured4SalutationString))
                {
                    ValidationFailureList.Add(new ValidationFailure("LISalutation4th", "Validation failed."));
                }
            }
            if (lifeInsured3AdditionalLifeInsuredString == "YES")    
            {
                // The fourth person's surname is required, while their first name below is
                // optional.
                if (string.IsNullOrEmpty(lifeInsured4SurnameString) || !ValidatorHelpers.IsTextLengthValid(lifeInsured4SurnameString))
                {
                    ValidationFailureList.Add(new ValidationFailure("LISurname4th", "Validation failed."));
                }
            }
            if (lifeInsured3AdditionalLifeInsuredString == "YES")    
            {
                // Optional first name for the fourth person, reported only when non-empty text
                // fails IsTextLengthValid.
                if (!string.IsNullOrEmpty(lifeInsured4FirstNameString) && !ValidatorHelpers.IsTextLengthValid(lifeInsured4FirstNameString))
                {
                    ValidationFailureList.Add(new ValidationFailure("LIFirstName4th", "Validation failed."));
                }
            }
            if (lifeInsured3AdditionalLifeInsuredString == "YES")    
            {
                // The fourth person's street name and postcode are required under the same gate.
                if (string.IsNullOrEmpty(lifeInsured4StreetNameString) || !ValidatorHelpers.IsTextLengthValid(lifeInsured4StreetNameString))
                {
                    ValidationFailureList.Add(new ValidationFailure("LIStreetName4th", "Validation failed."));
                }
            }
            if (lifeInsured3AdditionalLifeInsuredString == "YES")    
            {
                if (string.IsNullOrEmpty(lifeInsured4PostcodeString) || !ValidatorHelpers.IsTextLengthValid(lifeInsured4PostcodeString))
                {
                    ValidationFailureList.Add(new ValidationFailure("LIPostcode4th", "Validation failed."));
                }
            }
            if (lifeInsured3AdditionalLifeInsuredString == "YES")    
            {
                // LICountry4th is required, and its exact value decides whether LIOtherCountry4th
                // is checked.
                if (string.IsNullOrEmpty(lifeInsured4CountryString) || !ValidatorHelpers.IsTextLengthValid(lifeInsured4CountryString))
                {
                    ValidationFailureList.Add(new ValidationFailure("LICountry4th", "Validation failed."));
                }
            }
            // LIOtherCountry4th is required only when LICountry4th is exactly "Other".
            if (lifeInsured3AdditionalLifeInsuredString == "YES" && lifeInsured4CountryString == "Other")    
            {
                if (string.IsNullOrEmpty(lifeInsured4OtherCountryString) || !ValidatorHelpers.IsTextLengthValid(lifeInsured4OtherCountryString))
                {
                    ValidationFailureList.Add(new ValidationFailure("LIOtherCountry4th", "Validation failed."));
                }
            }
            if (lifeInsured3AdditionalLifeInsuredString == "YES")    
            {
                // The fourth birth date is judged only by IsValidDate.
                if (!ValidatorHelpers.IsValidDate(lifeInsured4BirthDateDateTime))
                {
                    ValidationFailureList.Add(new ValidationFailure("LIBirthDate4th", "Validation failed."));
                }
            }
            if (lifeInsured3AdditionalLifeInsuredString == "YES")    
            {
                if (string.IsNullOrEmpty(lifeInsured4PlaceOfBirthString) || !ValidatorHelpers.IsTextLengthValid(lifeInsured4PlaceOfBirthString))
                {
                    ValidationFailureList.Add(new ValidationFailure("LIPlaceOfBirth4th", "Validation failed."));
                }
            }
            if (lifeInsured3AdditionalLifeInsuredString == "YES")    
            {
                // LINationality4th is required, and its value controls the next rule.
                if (string.IsNullOrEmpty(lifeInsured4NationalityString) || !ValidatorHelpers.IsTextLengthValid(lifeInsured4NationalityString))
                {    
                    ValidationFailureList.Add(new ValidationFailure("LINationality4th", "Validation failed."));                    
                }
            }
            // LIOtherNationality4th is required only when LINationality4th is exactly "Other".
            if (lifeInsured3AdditionalLifeInsuredString == "YES" && lifeInsured4NationalityString == "Other")    
            {
                if (string.IsNullOrEmpty(lifeInsured4DegreeOfRelationshipOtherNationalityString) || !ValidatorHelpers.IsTextLengthValid(lifeInsured4DegreeOfRelationshipOtherNationalityString))
                {
                    ValidationFailureList.Add(new ValidationFailure("LIOtherNationality4th", "Validation failed."));
                }            
            }
            if (lifeInsured3AdditionalLifeInsuredString == "YES")    
            {
                // Marital status and relationship are required for the fourth person under the
                // same gate.
                if (string.IsNullOrEmpty(lifeInsured4MaritalStatusString) || !ValidatorHelpers.IsTextLengthValid(lifeInsured4MaritalStatusString))
                {
                    ValidationFailureList.Add(new ValidationFailure("LIMaritalStatus4th", "Validation failed."));
                }
            }
            if (lifeInsured3AdditionalLifeInsuredString == "YES")    
            {
                if (string.IsNullOrEmpty(lifeInsured4DegreeOfRelationshipToProposerString) || !ValidatorHelpers.IsTextLengthValid(lifeInsured4DegreeOfRelationshipToProposerString))
                {
                    ValidationFailureList.Add(new ValidationFailure("LIRelationship4th", "Validation failed."));
                }
            }
            if (lifeInsured3AdditionalLifeInsuredString == "YES")    
            {
                // Last rule in the chain: LIFirstNationality4th is required when the fourth block
                // is open. No further add-another flag is read or checked, so at most four insured
                // persons are validated.
                if (string.IsNullOrEmpty(lifeInsured4FirstNationalityString) || !ValidatorHelpers.IsTextLengthValid(lifeInsured4FirstNationalityString))
                {
                    ValidationFailureList.Add(new ValidationFailure("LIFirstNationality4th", "Validation failed."));
                }
            }


            // Wraps every collected failure, in check order, into one result. Example: a run in
            // which only LISurname and LIBirthDate fail returns those two failures, in that order,
            // each with the message "Validation failed.".
            return new ValidationResult(ValidationFailureList);
        }
    }
}
