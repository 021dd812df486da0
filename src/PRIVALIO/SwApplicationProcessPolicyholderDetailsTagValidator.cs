/*
 * Checks the policyholder-details section of an application entity and returns every rule it
 * breaks as a FluentValidation result. IsSatisfiedby first reads all needed fields from the entity
 * by key through JsonHelpers.GetValue. It then runs a fixed sequence of checks, most of them
 * "present and accepted by ValidatorHelpers.IsTextLengthValid", some gated on a flag or on another
 * field's exact value. Failures pile up in one list, each named by the entity key of the failing
 * field, and no check stops the others. Tax residence has a primary slot plus slots 02 to 04,
 * which are checked only when a flag read from the entity is false.
 */
using System;
using System.Collections.Generic;
using Dalsalix.Zalvalor.Entity;
using FluentValidation.Results;
using Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow;
namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PRIVALIO
{
    /// <summary>
    /// Holds no fields, so the outcome of each call depends only on the entity passed in and on the
    /// static helpers it calls; all the work happens in IsSatisfiedby.
    /// </summary>
    public class SwApplicationProcessPolicyholderDetailsTagValidator : Dalsalix.Zalvalor.TagValidator.ITagSpecificValidator
    {
        /// <summary>
        /// Runs every rule against the entity in a fixed order and wraps all failures found in one
        /// ValidationResult instead of stopping at the first broken rule.
        /// </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            // Failures are appended in the order the checks below run, and nothing returns early,
            // so a single call reports every broken rule at once in that order.
            List<ValidationFailure> obj_ValidationFailureList = new List<ValidationFailure>();
            // Every value is read once, up front, by key; the checks below use only these locals,
            // so a new rule needs both a read here and a check further down, with the failure
            // named by the same key used for the read.
            string obj_String_ContractNumber = Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow.JsonHelpers.GetValue<string>(entity, "ContractNumber");
            string obj_String_AppPHDSalutation = Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow.JsonHelpers.GetValue<string>(entity, "AppPHDSalutation");
            string obj_String_SurnameCorporateName = Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow.JsonHelpers.GetValue<string>(entity, "SurnameCorporateName");
            string obj_String_FirstName = Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow.JsonHelpers.GetValue<string>(entity, "FirstName");
            // When this flag is true the FirstName rule is skipped entirely; when it is false,
            // FirstName must be non-empty and pass the length check.
            bool obj_Bool_IsFirstNameNotApplicable = Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow.JsonHelpers.GetValue<bool>(entity, "IsFirstNameNotApplicable");
            string obj_String_StreetNameAndNumber = Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow.JsonHelpers.GetValue<string>(entity, "StreetNameAndNumber");
            string obj_String_PostcodeAndTownCity = Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow.JsonHelpers.GetValue<string>(entity, "PostcodeAndTownCity");
            string obj_String_CountryOfResidenceRegisteredOffice = Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow.JsonHelpers.GetValue<string>(entity, "CountryOfResidenceRegisteredOffice");
            // Read for every entity but only examined when the country of residence is exactly
            // "Other".
            string obj_String_OtherCountryOfResidenceRegisteredOffice = Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow.JsonHelpers.GetValue<string>(entity, "OtherCountryOfResidenceRegisteredOffice");
            // Read as a DateTime rather than a string; its only rule is
            // ValidatorHelpers.IsValidDateOfBirth, with no separate emptiness test, so whatever
            // GetValue yields here goes straight to that helper.
            DateTime obj_DateTime_DateOfBirthIncorporation = Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow.JsonHelpers.GetValue<DateTime>(entity, "CorrespondenceAddressDateOfBirthIncorporation");
            string obj_String_PlaceOfBirthIncorporation = Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow.JsonHelpers.GetValue<string>(entity, "CorrespondenceAddressPlaceOfBirthIncorporation");
            string obj_String_Nationality = Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow.JsonHelpers.GetValue<string>(entity, "Nationality");
            // Read for every entity but only examined when Nationality is exactly "Other".
            string obj_String_OtherNationality = Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow.JsonHelpers.GetValue<string>(entity, "OtherNationality");
            string obj_String_CountryOfTaxResidence = Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow.JsonHelpers.GetValue<string>(entity, "CorrespondenceAddressCountryOfTaxResidence");
            string obj_String_TaxIdentificationNumber2 = Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow.JsonHelpers.GetValue<string>(entity, "CorrespondenceAddressTaxIdentificationNumber2");
            string obj_String_ReasonForTIN = Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow.JsonHelpers.GetValue<string>(entity, "CorrespondenceAddressReasonForTIN");
            string obj_String_ReasonForTINExplain = Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow.JsonHelpers.GetValue<string>(entity, "CorrespondenceAddressReasonForTINExplain");
            // Read from the CorrespondenceAddressSoleTax key; when false, the extra tax-residence
            // slots 02 to 04 are examined, and when true all of them are skipped.
            bool obj_Bool_TaxResidencyIsOtherThanBelgium = Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow.JsonHelpers.GetValue<bool>(entity, "CorrespondenceAddressSoleTax");
            string obj_String_CountryOfTaxResidence02 = Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow.JsonHelpers.GetValue<string>(entity, "CorrespondenceAddressCountryOfTaxResidence02");
            string obj_String_TaxIdentificationNumber202 = Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow.JsonHelpers.GetValue<string>(entity, "CorrespondenceAddressTaxIdentificationNumber202");
            string obj_String_ReasonForTIN02 = Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow.JsonHelpers.GetValue<string>(entity, "CorrespondenceAddressReasonForTIN02");
            string obj_String_ReasonForTINExplain02 = Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow.JsonHelpers.GetValue<string>(entity, "CorrespondenceAddressReasonForTINExplain02");
            string obj_String_CountryOfTaxResidence03 = Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow.JsonHelpers.GetValue<string>(entity, "CorrespondenceAddressCountryOfTaxResidence03");
            string obj_String_TaxIdentificationNumber203 = Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow.JsonHelpers.GetValue<string>(entity, "CorrespondenceAddressTaxIdentificationNumber203");
            string obj_String_ReasonForTIN03 = Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow.JsonHelpers.GetValue<string>(entity, "CorrespondenceAddressReasonForTIN03");
            string obj_String_ReasonForTINExplain03 = Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow.JsonHelpers.GetValue<string>(entity, "CorrespondenceAddressReasonForTINExplain03");
            string obj_String_CountryOfTaxResidence04 = Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow.JsonHelpers.GetValue<string>(entity, "CorrespondenceAddressCountryOfTaxResidence04");
            string obj_String_TaxIdentificationNumber204 = Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow.JsonHelpers.GetValue<string>(entity, "CorrespondenceAddressTaxIdentificationNumber204");
            string obj_String_ReasonForTIN04 = Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow.JsonHelpers.GetValue<string>(entity, "CorrespondenceAddressReasonForTIN04");
            string obj_String_ReasonForTINExplain04 = Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow.JsonHelpers.GetValue<string>(entity, "CorrespondenceAddressReasonForTINExplain04");
            string obj_String_MaritalStatus = Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow.JsonHelpers.GetValue<string>(entity, "CorrespondenceAddressMaritalStatus");
            string obj_String_Occupation = Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow.JsonHelpers.GetValue<string>(entity, "CorrespondenceAddressOccupation");
            string obj_String_Telephone = Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow.JsonHelpers.GetValue<string>(entity, "Telephone");
            string obj_String_Mobile = Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow.JsonHelpers.GetValue<string>(entity, "Mobile");
            bool obj_Bool_IsMobileAvailable = Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow.JsonHelpers.GetValue<bool>(entity, "IsMobileAvailable");
            string obj_String_Email = Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow.JsonHelpers.GetValue<string>(entity, "Email");
            bool obj_Bool_IsEmailAvailable = Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow.JsonHelpers.GetValue<bool>(entity, "IsEmailAvailable");
            string obj_String_RequestsByEmailOrFax = Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow.JsonHelpers.GetValue<string>(entity, "RequestsByEmailOrFax");
            // Read for every entity but only checked when RequestsByEmailOrFax is exactly "YES".
            string obj_String_RequestByEmailAddress = Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow.JsonHelpers.GetValue<string>(entity, "RequestByEmailAddress");
            //ContractNumber
            if (String.IsNullOrEmpty(obj_String_ContractNumber) || !Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow.ValidatorHelpers.IsTextLengthValid(obj_String_ContractNumber))
            {
                // The basic rule reused throughout: a field fails when null, empty or rejected by
                // IsTextLengthValid, and the failure carries the same key that was used to read
                // it, so a caller can map each message back to its entity field.
                obj_ValidationFailureList.Add(new ValidationFailure("ContractNumber", "Validation failed."));
            }
            //AppPHDSalutation
            if (String.IsNullOrEmpty(obj_String_AppPHDSalutation) || !Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow.ValidatorHelpers.IsTextLengthValid(obj_String_AppPHDSalutation))
            {
                // Required for every entity, like ContractNumber; only presence and length are
                // tested, not which salutation is given.
                obj_ValidationFailureList.Add(new ValidationFailure("AppPHDSalutation", "Validation failed."));
            }
            //SurnameCorporateName
            if (String.IsNullOrEmpty(obj_String_SurnameCorporateName) || !Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow.ValidatorHelpers.IsTextLengthValid(obj_String_SurnameCorporateName))
            {
                // Required unconditionally, unlike FirstName below, which a flag can switch off.
                obj_ValidationFailureList.Add(new ValidationFailure("SurnameCorporateName", "Validation failed."));
            }
            //FirstName
            if (obj_Bool_IsFirstNameNotApplicable == false)
            {
                if (String.IsNullOrEmpty(obj_String_FirstName) || !Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow.ValidatorHelpers.IsTextLengthValid(obj_String_FirstName))
                {
                    // Reached only when IsFirstNameNotApplicable is false; with the flag set to
                    // true, an entity passes this rule even when FirstName is null.
                    obj_ValidationFailureList.Add(new ValidationFailure("FirstName", "Validation failed."));
                }
            }
            //StreetNameAndNumber
            if (String.IsNullOrEmpty(obj_String_StreetNameAndNumber) || !Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow.ValidatorHelpers.IsTextLengthValid(obj_String_StreetNameAndNumber))
            {
                // Street and postcode/town are separate free-text fields checked on their own, so
                // an entity missing both gets two failures.
                obj_ValidationFailureList.Add(new ValidationFailure("StreetNameAndNumber", "Validation failed."));
            }
            //PostcodeAndTownCity
            if (String.IsNullOrEmpty(obj_String_PostcodeAndTownCity) || !Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow.ValidatorHelpers.IsTextLengthValid(obj_String_PostcodeAndTownCity))
            {
                // Same presence-and-length rule as the street line, with no format check of the
                // postcode itself.
                obj_ValidationFailureList.Add(new ValidationFailure("PostcodeAndTownCity", "Validation failed."));
            }
            //CountryOfResidenceRegisteredOffice
            if (String.IsNullOrEmpty(obj_String_CountryOfResidenceRegisteredOffice) || !Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow.ValidatorHelpers.IsTextLengthValid(obj_String_CountryOfResidenceRegisteredOffice))
            {
                // The country of residence is required whatever other fields hold; its value also
                // decides whether the follow-up rule below runs.
                obj_ValidationFailureList.Add(new ValidationFailure("CountryOfResidenceRegisteredOffice", "Validation failed."));
            }
            // The == comparison is ordinal and case-sensitive, so only the exact text "Other"
            // makes OtherCountryOfResidenceRegisteredOffice required; "other" or "OTHER" skip the
            // follow-up rule.
            if (!String.IsNullOrEmpty(obj_String_CountryOfResidenceRegisteredOffice) && (obj_String_CountryOfResidenceRegisteredOffice == "Other"))
            {
                if (String.IsNullOrEmpty(obj_String_OtherCountryOfResidenceRegisteredOffice) || !Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow.ValidatorHelpers.IsTextLengthValid(obj_String_OtherCountryOfResidenceRegisteredOffice))
                {
                    // Example: country "Other" with the other-country field empty gives only this
                    // failure, provided "Other" itself passes the length check above.
                    obj_ValidationFailureList.Add(new ValidationFailure("OtherCountryOfResidenceRegisteredOffice", "Validation failed."));
                }
            }
            //DateOfBirthIncorporation
            if (!Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow.ValidatorHelpers.IsValidDateOfBirth(obj_DateTime_DateOfBirthIncorporation))
            {
                // The failure is named with the CorrespondenceAddress prefix under which the date
                // was read, not with the shorter local name.
                obj_ValidationFailureList.Add(new ValidationFailure("CorrespondenceAddressDateOfBirthIncorporation", "Validation failed."));
            }
            //PlaceOfBirthIncorporation
            if (String.IsNullOrEmpty(obj_String_PlaceOfBirthIncorporation) || !Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow.ValidatorHelpers.IsTextLengthValid(obj_String_PlaceOfBirthIncorporation))
            {
                // Required unconditionally, named by its CorrespondenceAddress key like the date
                // above.
                obj_ValidationFailureList.Add(new ValidationFailure("CorrespondenceAddressPlaceOfBirthIncorporation", "Validation failed."));
            }
            //Nationality
            if (String.IsNullOrEmpty(obj_String_Nationality) || !Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow.ValidatorHelpers.IsTextLengthValid(obj_String_Nationality))
            {
                // Required unconditionally; its exact value is also tested just below.
                obj_ValidationFailureList.Add(new ValidationFailure("Nationality", "Validation failed."));
            }
            // Comparing a null string with == gives false, so a missing nationality adds only the
            // failure above and never an OtherNationality one.
            if (obj_String_Nationality == "Other")
            {
                if (String.IsNullOrEmpty(obj_String_OtherNationality) || !Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow.ValidatorHelpers.IsTextLengthValid(obj_String_OtherNationality))
                {
                    // Example: Nationality "Other" with OtherNationality null adds this failure,
                    // while the Nationality rule itself passes as long as "Other" is accepted by
                    // the length check.
                    obj_ValidationFailureList.Add(new ValidationFailure("OtherNationality", "Validation failed."));
                }
            }
            //CountryOfTaxResidence
            if (String.IsNullOrEmpty(obj_String_CountryOfTaxResidence) || !Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow.ValidatorHelpers.IsTextLengthValid(obj_String_CountryOfTaxResidence))
            {
                // The primary country of tax residence is required regardless of any flag; only
                // slots 02 to 04 depend on CorrespondenceAddressSoleTax.
                obj_ValidationFailureList.Add(new ValidationFailure("CorrespondenceAddressCountryOfTaxResidence", "Validation failed."));
            }
            //TaxIdentificationNumber2
            if (String.IsNullOrEmpty(obj_String_TaxIdentificationNumber2) || !Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow.ValidatorHelpers.IsTextLengthValid(obj_String_TaxIdentificationNumber2))
            {
                // The primary TIN is reported whenever it is empty, even if a reason for its
                // absence is given below, so a missing TIN always yields at least this failure.
                obj_ValidationFailureList.Add(new ValidationFailure("CorrespondenceAddressTaxIdentificationNumber2", "Validation failed."));
            }
            if (String.IsNullOrEmpty(obj_String_TaxIdentificationNumber2))
            {
                if (String.IsNullOrEmpty(obj_String_ReasonForTIN) || !Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow.ValidatorHelpers.IsTextLengthValid(obj_String_ReasonForTIN))
                {
                    // Required only when the primary TIN is empty, so an entity with neither a TIN
                    // nor a reason gets two failures: the TIN one above and this one.
                    obj_ValidationFailureList.Add(new ValidationFailure("CorrespondenceAddressReasonForTIN", "Validation failed."));
                }
            }
            //ReasonForTIN
            if (String.IsNullOrEmpty(obj_String_TaxIdentificationNumber2) && (obj_String_ReasonForTIN == "UNABLE_TO_OBTAIN_TIN"))
            {
                // The explanation is needed only in one case: TIN empty and reason exactly
                // "UNABLE_TO_OBTAIN_TIN". Example: TIN "", reason "UNABLE_TO_OBTAIN_TIN",
                // explanation null gives failures for the TIN and the explanation, but not for the
                // reason.
                if (String.IsNullOrEmpty(obj_String_ReasonForTINExplain) || !Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow.ValidatorHelpers.IsTextLengthValid(obj_String_ReasonForTINExplain))
                {
                    obj_ValidationFailureList.Add(new ValidationFailure("CorrespondenceAddressReasonForTINExplain", "Validation failed."));

                }
            }


            // Slots 02 to 04 are examined only when the CorrespondenceAddressSoleTax flag is
            // false; when it is true, none of their twelve fields is checked, whatever they hold.
            if (!obj_Bool_TaxResidencyIsOtherThanBelgium)
            {
                //CountryOfTaxResidence02 & TaxIdentificationNumber202
                if (String.IsNullOrEmpty(obj_String_CountryOfTaxResidence02) && String.IsNullOrEmpty(obj_String_TaxIdentificationNumber202))
                {
                    // This block is entered only when country 02 and TIN 02 are both empty, so
                    // this test and the TIN test below always succeed and both fields are
                    // reported; a slot with either value filled skips every slot-02 rule.
                    if (String.IsNullOrEmpty(obj_String_CountryOfTaxResidence02) || !Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow.ValidatorHelpers.IsTextLengthValid(obj_String_CountryOfTaxResidence02))
                    {
                        obj_ValidationFailureList.Add(new ValidationFailure("CorrespondenceAddressCountryOfTaxResidence02", "Validation failed."));
                    }
                    if (String.IsNullOrEmpty(obj_String_TaxIdentificationNumber202) || !Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow.ValidatorHelpers.IsTextLengthValid(obj_String_TaxIdentificationNumber202))
                    {
                        obj_ValidationFailureList.Add(new ValidationFailure("CorrespondenceAddressTaxIdentificationNumber202", "Validation failed."));
                    }
                    // Slot 02 makes its reason depend on the country being empty, while slots 03
                    // and 04 test their TIN; inside this block both are empty, so the reason is
                    // required here in every case.
                    if (String.IsNullOrEmpty(obj_String_CountryOfTaxResidence02))
                    {
                        if (String.IsNullOrEmpty(obj_String_ReasonForTIN02) || !Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow.ValidatorHelpers.IsTextLengthValid(obj_String_ReasonForTIN02))
                        {
                            obj_ValidationFailureList.Add(new ValidationFailure("CorrespondenceAddressReasonForTIN02", "Validation failed."));
                        }
                    }
                    //ReasonForTIN
                    if (obj_String_ReasonForTIN02 == "UNABLE_TO_OBTAIN_TIN" && String.IsNullOrEmpty(obj_String_TaxIdentificationNumber202))
                    {
                        // As for the primary TIN, the explanation is required only when the reason
                        // is exactly "UNABLE_TO_OBTAIN_TIN"; the TIN-empty part of the condition
                        // always holds inside this block.
                        if (String.IsNullOrEmpty(obj_String_ReasonForTINExplain02) || !Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow.ValidatorHelpers.IsTextLengthValid(obj_String_ReasonForTINExplain02))
                        {
                            obj_ValidationFailureList.Add(new ValidationFailure("CorrespondenceAddressReasonForTINExplain02", "Validation failed."));

                        }
                    }
                }
                //CountryOfTaxResidence03 & TaxIdentificationNumber203
                if (String.IsNullOrEmpty(obj_String_CountryOfTaxResidence03) && String.IsNullOrEmpty(obj_String_TaxIdentificationNumber203))
                {
                    // Same pattern as slot 02: entered only when both fields are empty. Example:
                    // country 03 filled and TIN 03 empty skips the block, so slot 03 adds no
                    // failure.
                    if (String.IsNullOrEmpty(obj_String_CountryOfTaxResidence03) || !Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow.ValidatorHelpers.IsTextLengthValid(obj_String_CountryOfTaxResidence03))
                    {
                        obj_ValidationFailureList.Add(new ValidationFailure("CorrespondenceAddressCountryOfTaxResidence03", "Validation failed."));
                    }
                    if (String.IsNullOrEmpty(obj_String_TaxIdentificationNumber203) || !Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow.ValidatorHelpers.IsTextLengthValid(obj_String_TaxIdentificationNumber203))
                    {
                        // Always added inside this block, since TIN 03 is empty whenever the block
                        // runs.
                        obj_ValidationFailureList.Add(new ValidationFailure("CorrespondenceAddressTaxIdentificationNumber203", "Validation failed."));
                    }
                    if (String.IsNullOrEmpty(obj_String_TaxIdentificationNumber203))
                    {
                        // Reached on every entry to the block; a null or empty reason 03 adds a
                        // third failure after country and TIN.
                        if (String.IsNullOrEmpty(obj_String_ReasonForTIN03) || !Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow.ValidatorHelpers.IsTextLengthValid(obj_String_ReasonForTIN03))
                        {
                            obj_ValidationFailureList.Add(new ValidationFailure("CorrespondenceAddressReasonForTIN03", "Validation failed."));
                        }
                    }
                    //ReasonForTIN
                    if (obj_String_ReasonForTIN03 == "UNABLE_TO_OBTAIN_TIN" && String.IsNullOrEmpty(obj_String_TaxIdentificationNumber203))
                    {
                        // Example: reason 03 "UNABLE_TO_OBTAIN_TIN" with the explanation empty
                        // gives three slot-03 failures: country, TIN and explanation.
                        if (String.IsNullOrEmpty(obj_String_ReasonForTINExplain03) || !Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow.ValidatorHelpers.IsTextLengthValid(obj_String_ReasonForTINExplain03))
                        {
                            obj_ValidationFailureList.Add(new ValidationFailure("CorrespondenceAddressReasonForTINExplain03", "Validation failed."));

                        }
                    }
                }
                //CountryOfTaxResidence04 & TaxIdentificationNumber204
                if (String.IsNullOrEmpty(obj_String_CountryOfTaxResidence04) && String.IsNullOrEmpty(obj_String_TaxIdentificationNumber204))
                {
                    // Same both-empty gate as slots 02 and 03; with the flag false and slot 04
                    // left wholly blank, at least the country and TIN failures are reported.
                    if (String.IsNullOrEmpty(obj_String_CountryOfTaxResidence04) || !Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow.ValidatorHelpers.IsTextLengthValid(obj_String_CountryOfTaxResidence04))
                    {
                        obj_ValidationFailureList.Add(new ValidationFailure("CorrespondenceAddressCountryOfTaxResidence04", "Validation failed."));
                    }
                    if (String.IsNullOrEmpty(obj_String_TaxIdentificationNumber204) || !Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow.ValidatorHelpers.IsTextLengthValid(obj_String_TaxIdentificationNumber204))
                    {
                        // Always added inside this block, for the same reason as in slot 03.
                        obj_ValidationFailureList.Add(new ValidationFailure("CorrespondenceAddressTaxIdentificationNumber204", "Validation failed."));
                    }
                    if (String.IsNullOrEmpty(obj_String_TaxIdentificationNumber204))
                    {
                        if (String.IsNullOrEmpty(obj_String_ReasonForTIN04) || !Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow.ValidatorHelpers.IsTextLengthValid(obj_String_ReasonForTIN04))
                        {
                            // A null or empty reason 04 gives a third slot-04 failure; a reason
                            // that is present means this rule passes.
                            obj_ValidationFailureList.Add(new ValidationFailure("CorrespondenceAddressReasonForTIN04", "Validation failed."));
                        }
                    }
                    //ReasonForTIN
                    if (obj_String_ReasonForTIN04 == "UNABLE_TO_OBTAIN_TIN" && String.IsNullOrEmpty(obj_String_TaxIdentificationNumber204))
                    {
                        if (String.IsNullOrEmpty(obj_String_ReasonForTINExplain04) || !Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow.ValidatorHelpers.IsTextLengthValid(obj_String_ReasonForTINExplain04))
                        {
                            // Only the exact, case-sensitive reason "UNABLE_TO_OBTAIN_TIN" makes
                            // the explanation 04 required.
                            obj_ValidationFailureList.Add(new ValidationFailure("CorrespondenceAddressReasonForTINExplain04", "Validation failed."));

                        }
                    }
                }
            }
            //MaritalStatus
            if (String.IsNullOrEmpty(obj_String_MaritalStatus) || !Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow.ValidatorHelpers.IsTextLengthValid(obj_String_MaritalStatus))
            {
                // Required unconditionally, named by its CorrespondenceAddress key.
                obj_ValidationFailureList.Add(new ValidationFailure("CorrespondenceAddressMaritalStatus", "Validation failed."));
            }
            //Occupation
            if (String.IsNullOrEmpty(obj_String_Occupation) || !Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow.ValidatorHelpers.IsTextLengthValid(obj_String_Occupation))
            {
                // Required unconditionally, with the same presence-and-length rule as marital
                // status.
                obj_ValidationFailureList.Add(new ValidationFailure("CorrespondenceAddressOccupation", "Validation failed."));
            }
            //Telephone
            if (String.IsNullOrEmpty(obj_String_Telephone) || !Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow.ValidatorHelpers.IsTextLengthValid(obj_String_Telephone))
            {
                // Telephone fails only when both conditions hold: the value is empty or fails the
                // length check, and IsValidTelephoneNumber also rejects it; a non-empty value
                // within length never reaches IsValidTelephoneNumber, and that helper may receive
                // null or empty input here.
                if (!Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow.ValidatorHelpers.IsValidTelephoneNumber(obj_String_Telephone))
                {
                    obj_ValidationFailureList.Add(new ValidationFailure("Telephone", "Validation failed."));
                }
            }
            //Mobile
            if (obj_Bool_IsMobileAvailable == false)
            {
                // Mobile is checked only when IsMobileAvailable is false; when the flag is true
                // any value, including null, is accepted.
                if (String.IsNullOrEmpty(obj_String_Mobile) || !Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow.ValidatorHelpers.IsTextLengthValid(obj_String_Mobile))
                {
                    if (!Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow.ValidatorHelpers.IsValidPhoneNumber(obj_String_Mobile))
                    {
                        // Same two-stage test as Telephone, but through IsValidPhoneNumber, and
                        // the failure carries its own message text instead of the generic one.
                        obj_ValidationFailureList.Add(new ValidationFailure("Mobile", "Mobile number not valid."));
                    }
                }
            }
            //Email
            if (obj_Bool_IsEmailAvailable == false)
            {
                // Email is checked only when IsEmailAvailable is false; when the flag is true the
                // field is not examined at all.
                if (String.IsNullOrEmpty(obj_String_Email) || !Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow.ValidatorHelpers.IsTextLengthValid(obj_String_Email))
                {
                    if (!Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow.ValidatorHelpers.IsValidEmail(obj_String_Email))
                    {
                        // Reached only when the address is empty or fails the length check and
                        // IsValidEmail also rejects it; the failure uses its own message text.
                        obj_ValidationFailureList.Add(new ValidationFailure("Email", "Email is not valid."));
                    }
                }
            }
            //RequestsByEmailOrFax
            if (String.IsNullOrEmpty(obj_String_RequestsByEmailOrFax) || !Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow.ValidatorHelpers.IsTextLengthValid(obj_String_RequestsByEmailOrFax))
            {
                // Required unconditionally; its exact value then decides whether the request
                // e-mail address is needed.
                obj_ValidationFailureList.Add(new ValidationFailure("RequestsByEmailOrFax", "Validation failed."));
            }
            // Only the exact, case-sensitive value "YES" makes the request e-mail address
            // required; any other value leaves that field unchecked.
            if (!String.IsNullOrEmpty(obj_String_RequestsByEmailOrFax) && (obj_String_RequestsByEmailOrFax == "YES"))
            {
                if (String.IsNullOrEmpty(obj_String_RequestByEmailAddress) || !Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow.ValidatorHelpers.IsTextLengthValid(obj_String_RequestByEmailAddress))
                {
                    // Example: RequestsByEmailOrFax "YES" with RequestByEmailAddress empty adds
                    // only this failure; the address is tested for presence and length, not
                    // through IsValidEmail.
                    obj_ValidationFailureList.Add(new ValidationFailure("RequestByEmailAddress", "Validation failed."));
                }
            }



            // FluentValidation's ValidationResult reports IsValid as true only when the list is
            // empty, so an entity passing every rule above gives a valid result with no errors.
            return new ValidationResult(obj_ValidationFailureList);
        }

    }
}
