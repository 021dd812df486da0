/*
 * Validates the first policyholder's KYC answers on an entity and returns every failing field
 * together rather than stopping at the first. IsSatisfiedby reads all values from the entity up
 * front, then runs a flat sequence of independent checks. Each check that fails adds a
 * ValidationFailure named after the property, with the message "Validation failed.". Some fields
 * are required unconditionally, while others are required only when a boolean flag is true or a
 * choice field holds a particular code. Text goes through ValidatorHelpers length checks, dates
 * through its date check, and percentages are parsed as integers and range-checked.
 */
using System;
using System.Collections.Generic;
using Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow;
using Dalsalix.Zalvalor.Entity;
using FluentValidation.Results;
using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PRIVALIO
{
    /// <summary>
    /// Tag-specific validator for the first policyholder's KYC section; it declares no fields, so
    /// each call to IsSatisfiedby depends only on the entity passed in.
    /// </summary>
    public class SwAppProcessKycPolicyholderTagValidator : ITagSpecificValidator
    {
        /// <summary>
        /// Never returns early: each check appends to one failure list, so a single call reports
        /// every bad field. Each check reads only the locals loaded below. Reordering checks
        /// changes only the order of failures in the result, not which failures are produced.
        /// </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            var validationFailures = new List<ValidationFailure>();

            // Each value is read once, by property name; the same strings are reused below as the
            // failure property names, so a renamed key must be changed in both places.
            var KYCPolicyholderOneOccupation = entity.GetValue<string>("KYCPolicyholderOneOccupation");
            var KYCPolicyholderOneOccupationOther = entity.GetValue<string>("KYCPolicyholderOneOccupationOther");
            // Date fields are read as DateTime and judged only by
            // ValidatorHelpers.IsValidDateTime, not by a null or empty test.
            var KYCPolicyholderOneIncorporationDateOfBirth = entity.GetValue<DateTime>("KYCPolicyholderOneIncorporationDateOfBirth");
            var KYCPolicyholderOneOccupationDescription = entity.GetValue<string>("KYCPolicyholderOneOccupationDescription");
            var KYCPolicyholderOneEmployeeOrCompanyName = entity.GetValue<string>("KYCPolicyholderOneEmployeeOrCompanyName");
            var KYCPolicyholderOneCompanySectorOrActivity = entity.GetValue<string>("KYCPolicyholderOneCompanySectorOrActivity");
            var KYCPolicyholderOneCompanyStreetNameAndNumber = entity.GetValue<string>("KYCPolicyholderOneCompanyStreetNameAndNumber");
            var KYCPolicyholderOneCompanyPostcodeAndTownOrCity = entity.GetValue<string>("KYCPolicyholderOneCompanyPostcodeAndTownOrCity");
            var KYCPolicyholderOneCompanyCountry = entity.GetValue<string>("KYCPolicyholderOneCompanyCountry");
            // The bool reads act as switches: each decides whether its dependent text or
            // percentage fields are checked at all.
            var IsFirstPolicyholderSpouseOccupationApplicable = entity.GetValue<bool>("IsFirstPolicyholderSpouseOccupationApplicable");
            var KYCPolicyholderOneSpouseOrPartnerOccupation = entity.GetValue<string>("KYCPolicyholderOneSpouseOrPartnerOccupation");
            var KYCPolicyholderOneEstimatedTotalProperty = entity.GetValue<string>("KYCPolicyholderOneEstimatedTotalProperty");
            var KYCPolicyholderOneEstimatedTotalPropertyPersonally = entity.GetValue<bool>("KYCPolicyholderOneEstimatedTotalPropertyPersonally");
            var KYCPolicyholderOneEstimatedTotalPropertyFamily = entity.GetValue<bool>("KYCPolicyholderOneEstimatedTotalPropertyFamily");
            var KYCPolicyholderOneEstimatedTotalPropertyCompany = entity.GetValue<bool>("KYCPolicyholderOneEstimatedTotalPropertyCompany");
            var IsKYCPolicyholderOneAssetsRealEstate = entity.GetValue<bool>("IsKYCPolicyholderOneAssetsRealEstate");
            var KYCPolicyholderOneAssetsRealEstatePercentage = entity.GetValue<string>("KYCPolicyholderOneAssetsRealEstatePercentage");
            var IsKYCPolicyholderOneAssetsSecurities = entity.GetValue<bool>("IsKYCPolicyholderOneAssetsSecurities");
            var KYCPolicyholderOneAssetsSecuritiesPercentage = entity.GetValue<string>("KYCPolicyholderOneAssetsSecuritiesPercentage");
            var IsKYCPolicyholderOneAssetsOther = entity.GetValue<bool>("IsKYCPolicyholderOneAssetsOther");
            var KYCPolicyholderOneAssetsOtherDescription = entity.GetValue<string>("KYCPolicyholderOneAssetsOtherDescription");
            var KYCPolicyholderOneAssetsOtherPercentage = entity.GetValue<string>("KYCPolicyholderOneAssetsOtherPercentage");
            var KYCPolicyholderOneNetAnnualIncome = entity.GetValue<string>("KYCPolicyholderOneNetAnnualIncome");
            var KYCPolicyholderOneNetAnnualIncomeAmount = entity.GetValue<string>("KYCPolicyholderOneNetAnnualIncomeAmount");
            var KYCPolicyholderOneDonationOrGift = entity.GetValue<string>("KYCPolicyholderOneDonationOrGift");
            var KYCPolicyholderOneDonationOrGiftDate = entity.GetValue<DateTime>("KYCPolicyholderOneDonationOrGiftDate");
            var KYCPolicyholderOneNatureOfTheTransaction = entity.GetValue<string>("KYCPolicyholderOneNatureOfTheTransaction");
            var KYCPolicyholderOneRelationWithDonar = entity.GetValue<string>("KYCPolicyholderOneRelationWithDonar");
            var KYCPolicyholderOneFundsGeographicOrigin = entity.GetValue<string>("KYCPolicyholderOneFundsGeographicOrigin");
            var IsKYCPolicyholderOneFEOSavings = entity.GetValue<bool>("IsKYCPolicyholderOneFEOSavings");
            var IsKYCPolicyholderOneFEOProfessionalOrigin = entity.GetValue<bool>("IsKYCPolicyholderOneFEOProfessionalOrigin");
            var KYCPolicyholderOneFEOProfessionalOriginName = entity.GetValue<string>("KYCPolicyholderOneFEOProfessionalOriginName");
            var IsKYCPolicyholderOneFEOFamilyOrigin = entity.GetValue<bool>("IsKYCPolicyholderOneFEOFamilyOrigin");
            var KYCPolicyholderOneFEOFamilyOriginName = entity.GetValue<string>("KYCPolicyholderOneFEOFamilyOriginName");
            var IsKYCPolicyholderOneFEOOther = entity.GetValue<bool>("IsKYCPolicyholderOneFEOOther");
            var KYCPolicyholderOneFEOOtherName = entity.GetValue<string>("KYCPolicyholderOneFEOOtherName");
            var KYCPolicyholderNatureOfTheSavingValue = entity.GetValue<string>("KYCPolicyholderNatureOfTheSavingValue");
            var IsKYCPolicyholderOneSavingsNatureInheritance = entity.GetValue<bool>("IsKYCPolicyholderOneSavingsNatureInheritance");
            var KYCPolicyholderOneNatureOfTheInheritance = entity.GetValue<string>("KYCPolicyholderOneNatureOfTheInheritance");
            var KYCPolicyholderOneDateOfDeath = entity.GetValue<DateTime>("KYCPolicyholderOneDateOfDeath");
            var KYCPolicyholderOneInheritanceAmount = entity.GetValue<string>("KYCPolicyholderOneInheritanceAmount");
            var KYCPolicyholderOneInheritanceCurrency = entity.GetValue<string>("KYCPolicyholderOneInheritanceCurrency");
            var KYCPolicyholderOneRelationshipToDeceased = entity.GetValue<string>("KYCPolicyholderOneRelationshipToDeceased");
            var IsKYCPolicyholderOneSavingsNatureSpeculativeGains = entity.GetValue<bool>("IsKYCPolicyholderOneSavingsNatureSpeculativeGains");
            var KYCPolicyholderOneDateOfTransaction = entity.GetValue<DateTime>("KYCPolicyholderOneDateOfTransaction");
            var KYCPolicyholderOneSpeculativeGainsransaction = entity.GetValue<string>("KYCPolicyholderOneSpeculativeGainsransaction");
            var IsKYCPolicyholderOneSavingsNatureOther = entity.GetValue<bool>("IsKYCPolicyholderOneSavingsNatureOther");
            var KYCPolicyholderOneSavingsNatureOtherName = entity.GetValue<string>("KYCPolicyholderOneSavingsNatureOtherName");
            // Allowed codes for the yes/no question. List.Contains uses the default string
            // equality, which is case-sensitive, so "Yes" or a null value fails.
            List<string> list = new List<string>{
                "YES",
                "NO"
            };
            // Accepted occupation codes. "OTHER" is in the list, so it passes the membership check
            // and then triggers the extra OccupationOther requirement below.
            List<string> list4 = new List<string>{
                "EMPLOYEE",
                "MANAGER",
                "EXECUTIVE",
                "UNEMPLOYED",
                "CIVIL",
                "LIBERAL",
                "RETIRED",
                "INDEPENDENT_OR_TRADER",
                "OTHER",
                "NATURAL_PERSON",
                "LEGAL_PERSON"
            };
            // Accepted codes for the estimated total property field; no other field depends on
            // which one is chosen.
            List<string> list5 = new List<string>{
                "EURO",
                "USD",
                "CHF",
                "OTHER"
            };
            // Accepted net annual income bands. A value must match one of these strings character
            // for character, including the dash in the two middle bands. Only the last band makes
            // an explicit amount mandatory.
            List<string> list6 = new List<string>{
                "EUR_LESS_THAN_EQ_50000",
                "EUR_50000–100000",
                "EUR_100000–150000",
                "EUR_GREATER_THAN_150000"
            };
            // Output targets for int.TryParse; each is read only inside the same condition that
            // assigns it.
            int realEstatePercentage;
            int securitiesPercentage;
            int otherPercentage;
            int inheritanceAmount;
            // A null or unknown occupation fails here. A case mismatch such as "other" fails here
            // and also skips the check below, because that comparison is case-sensitive too.
            if (!list4.Contains(KYCPolicyholderOneOccupation))
            {
                validationFailures.Add(new ValidationFailure("KYCPolicyholderOneOccupation", "Validation failed."));
            }
            // The free-text occupation is required only for "OTHER". For example, "OTHER" with an
            // empty OccupationOther adds one failure, while "EMPLOYEE" ignores that field whatever
            // it holds.
            if (KYCPolicyholderOneOccupation == "OTHER" && (string.IsNullOrEmpty(KYCPolicyholderOneOccupationOther) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderOneOccupationOther)))
            {
                validationFailures.Add(new ValidationFailure("KYCPolicyholderOneOccupationOther", "Validation failed."));
            }
            // Checked for every occupation code, with no condition.
            if (!ValidatorHelpers.IsValidDateTime(KYCPolicyholderOneIncorporationDateOfBirth))
            {
                validationFailures.Add(new ValidationFailure("KYCPolicyholderOneIncorporationDateOfBirth", "Validation failed."));
            }
            // This and the next five text fields are required whatever the occupation: each must
            // be non-empty and pass the helper's length check. IsNullOrEmpty runs first, so the
            // helper never receives null or an empty string.
            if (string.IsNullOrEmpty(KYCPolicyholderOneOccupationDescription) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderOneOccupationDescription))
            {
                validationFailures.Add(new ValidationFailure("KYCPolicyholderOneOccupationDescription", "Validation failed."));
            }
            if (string.IsNullOrEmpty(KYCPolicyholderOneEmployeeOrCompanyName) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderOneEmployeeOrCompanyName))
            {
                validationFailures.Add(new ValidationFailure("KYCPolicyholderOneEmployeeOrCompanyName", "Validation failed."));
            }
            if (string.IsNullOrEmpty(KYCPolicyholderOneCompanySectorOrActivity) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderOneCompanySectorOrActivity))
            {
                validationFailures.Add(new ValidationFailure("KYCPolicyholderOneCompanySectorOrActivity", "Validation failed."));
            }
            if (string.IsNullOrEmpty(KYCPolicyholderOneCompanyStreetNameAndNumber) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderOneCompanyStreetNameAndNumber))
            {
                validationFailures.Add(new ValidationFailure("KYCPolicyholderOneCompanyStreetNameAndNumber", "Validation failed."));
            }
            if (string.IsNullOrEmpty(KYCPolicyholderOneCompanyPostcodeAndTownOrCity) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderOneCompanyPostcodeAndTownOrCity))
            {
                validationFailures.Add(new ValidationFailure("KYCPolicyholderOneCompanyPostcodeAndTownOrCity", "Validation failed."));
            }
            if (string.IsNullOrEmpty(KYCPolicyholderOneCompanyCountry) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderOneCompanyCountry))
            {
                validationFailures.Add(new ValidationFailure("KYCPolicyholderOneCompanyCountry", "Validation failed."));
            }
            // The spouse or partner occupation is checked when
            // IsFirstPolicyholderSpouseOccupationApplicable is false and skipped when it is true.
            if (!IsFirstPolicyholderSpouseOccupationApplicable && (string.IsNullOrEmpty(KYCPolicyholderOneSpouseOrPartnerOccupation) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderOneSpouseOrPartnerOccupation)))
            {
                validationFailures.Add(new ValidationFailure("KYCPolicyholderOneSpouseOrPartnerOccupation", "Validation failed."));
            }
            if (!list5.Contains(KYCPolicyholderOneEstimatedTotalProperty))
            {
                validationFailures.Add(new ValidationFailure("KYCPolicyholderOneEstimatedTotalProperty", "Validation failed."));
            }
            // The asset flag makes its percentage mandatory: the string must be non-empty, parse
            // as an int, and lie in 0..100 inclusive. For example, "100" and "0" pass, while
            // "101", "-5", "12.5" and "abc" fail. A value too large for int fails TryParse. The
            // three asset percentages are checked separately and are not summed.
            if (IsKYCPolicyholderOneAssetsRealEstate && !(!string.IsNullOrEmpty(KYCPolicyholderOneAssetsRealEstatePercentage) && int.TryParse(KYCPolicyholderOneAssetsRealEstatePercentage, out realEstatePercentage) && realEstatePercentage <= 100 && realEstatePercentage >= 0))
            {
                validationFailures.Add(new ValidationFailure("KYCPolicyholderOneAssetsRealEstatePercentage", "Validation failed."));
            }
            // Same 0..100 integer rule as the real-estate percentage, gated by the securities
            // flag.
            if (IsKYCPolicyholderOneAssetsSecurities && !(!string.IsNullOrEmpty(KYCPolicyholderOneAssetsSecuritiesPercentage) && int.TryParse(KYCPolicyholderOneAssetsSecuritiesPercentage, out securitiesPercentage) && securitiesPercentage <= 100 && securitiesPercentage >= 0))
            {
                validationFailures.Add(new ValidationFailure("KYCPolicyholderOneAssetsSecuritiesPercentage", "Validation failed."));
            }
            // The "other" asset type needs both a description and a percentage. The two checks are
            // independent, so both can fail in the same call.
            if (IsKYCPolicyholderOneAssetsOther)
            {
                if (string.IsNullOrEmpty(KYCPolicyholderOneAssetsOtherDescription) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderOneAssetsOtherDescription))
                {
                    validationFailures.Add(new ValidationFailure("KYCPolicyholderOneAssetsOtherDescription", "Validation failed."));
                }

                // Same non-empty, int-parsable, 0..100 rule as the other two percentages.
                if (!(!string.IsNullOrEmpty(KYCPolicyholderOneAssetsOtherPercentage) && int.TryParse(KYCPolicyholderOneAssetsOtherPercentage, out otherPercentage) && otherPercentage <= 100 && otherPercentage >= 0))
                {
                    validationFailures.Add(new ValidationFailure("KYCPolicyholderOneAssetsOtherPercentage", "Validation failed."));
                }
            }

            // A null or unrecognised band fails here and also never triggers the amount check
            // below.
            if (!list6.Contains(KYCPolicyholderOneNetAnnualIncome))
            {
                validationFailures.Add(new ValidationFailure("KYCPolicyholderOneNetAnnualIncome", "Validation failed."));
            }
            // Only the top band requires the amount, and the amount gets only the helper's
            // number-length check; it is not parsed. An empty amount with a lower band adds no
            // failure, while "EUR_GREATER_THAN_150000" with an empty amount does.
            if (KYCPolicyholderOneNetAnnualIncome == "EUR_GREATER_THAN_150000" && (string.IsNullOrEmpty(KYCPolicyholderOneNetAnnualIncomeAmount) || !ValidatorHelpers.IsNumberLengthValid(KYCPolicyholderOneNetAnnualIncomeAmount)))
            {
                validationFailures.Add(new ValidationFailure("KYCPolicyholderOneNetAnnualIncomeAmount", "Validation failed."));
            }
            // The answer must be exactly "YES" or "NO".
            if (!list.Contains(KYCPolicyholderOneDonationOrGift))
            {
                validationFailures.Add(new ValidationFailure("KYCPolicyholderOneDonationOrGift", "Validation failed."));
            }
            // Only "YES" makes the gift date, nature of transaction and donor relation mandatory.
            // "NO" or an invalid answer skips all three, so an invalid answer adds one failure
            // rather than four.
            if (KYCPolicyholderOneDonationOrGift == "YES")
            {
                if (!ValidatorHelpers.IsValidDateTime(KYCPolicyholderOneDonationOrGiftDate))
                {
                    validationFailures.Add(new ValidationFailure("KYCPolicyholderOneDonationOrGiftDate", "Validation failed."));
                }

                if (string.IsNullOrEmpty(KYCPolicyholderOneNatureOfTheTransaction) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderOneNatureOfTheTransaction))
                {
                    validationFailures.Add(new ValidationFailure("KYCPolicyholderOneNatureOfTheTransaction", "Validation failed."));
                }
                if (string.IsNullOrEmpty(KYCPolicyholderOneRelationWithDonar) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderOneRelationWithDonar))
                {
                    validationFailures.Add(new ValidationFailure("KYCPolicyholderOneRelationWithDonar", "Validation failed."));
                }
            }
            // The geographic origin of funds is required unconditionally.
            if (string.IsNullOrEmpty(KYCPolicyholderOneFundsGeographicOrigin) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderOneFundsGeographicOrigin))
            {
                validationFailures.Add(new ValidationFailure("KYCPolicyholderOneFundsGeographicOrigin", "Validation failed."));
            }
            // Each origin-of-funds name is required only when both IsKYCPolicyholderOneFEOSavings
            // and its own flag are true. With the savings flag false, none of these three names is
            // checked, even if its flag is set.
            if (IsKYCPolicyholderOneFEOSavings && IsKYCPolicyholderOneFEOProfessionalOrigin && (string.IsNullOrEmpty(KYCPolicyholderOneFEOProfessionalOriginName) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderOneFEOProfessionalOriginName)))
            {
                validationFailures.Add(new ValidationFailure("KYCPolicyholderOneFEOProfessionalOriginName", "Validation failed."));
            }
            if (IsKYCPolicyholderOneFEOSavings && IsKYCPolicyholderOneFEOFamilyOrigin && (string.IsNullOrEmpty(KYCPolicyholderOneFEOFamilyOriginName) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderOneFEOFamilyOriginName)))
            {
                validationFailures.Add(new ValidationFailure("KYCPolicyholderOneFEOFamilyOriginName", "Validation failed."));
            }
            if (IsKYCPolicyholderOneFEOSavings && IsKYCPolicyholderOneFEOOther && (string.IsNullOrEmpty(KYCPolicyholderOneFEOOtherName) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderOneFEOOtherName)))
            {
                validationFailures.Add(new ValidationFailure("KYCPolicyholderOneFEOOtherName", "Validation failed."));
            }
            // This text depends on the savings flag alone, so it is required even when none of the
            // three origin flags is set.
            if (IsKYCPolicyholderOneFEOSavings && (string.IsNullOrEmpty(KYCPolicyholderNatureOfTheSavingValue) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderNatureOfTheSavingValue)))
            {
                validationFailures.Add(new ValidationFailure("KYCPolicyholderNatureOfTheSavingValue", "Validation failed."));
            }
            // The inheritance, speculative-gains and other-nature blocks are gated only by their
            // own flags, not by IsKYCPolicyholderOneFEOSavings, and several can apply in one call.
            if (IsKYCPolicyholderOneSavingsNatureInheritance)
            {
                if (string.IsNullOrEmpty(KYCPolicyholderOneNatureOfTheInheritance) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderOneNatureOfTheInheritance))
                {
                    validationFailures.Add(new ValidationFailure("KYCPolicyholderOneNatureOfTheInheritance", "Validation failed."));
                }
                if (!ValidatorHelpers.IsValidDateTime(KYCPolicyholderOneDateOfDeath))
                {
                    validationFailures.Add(new ValidationFailure("KYCPolicyholderOneDateOfDeath", "Validation failed."));
                }

                // The amount must be non-empty, pass the helper's number-length check, parse as an
                // int and be non-negative, with no upper bound beyond the int range. For example,
                // "250000" passes, while "-1" and "1,000" fail. Because && short-circuits, parsing
                // happens only after the length check succeeds.
                if (!(!string.IsNullOrEmpty(KYCPolicyholderOneInheritanceAmount) && ValidatorHelpers.IsNumberLengthValid(KYCPolicyholderOneInheritanceAmount) && int.TryParse(KYCPolicyholderOneInheritanceAmount, out inheritanceAmount) && inheritanceAmount >= 0))
                {
                    validationFailures.Add(new ValidationFailure("KYCPolicyholderOneInheritanceAmount", "Validation failed."));
                }
                if (string.IsNullOrEmpty(KYCPolicyholderOneInheritanceCurrency) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderOneInheritanceCurrency))
                {
                    validationFailures.Add(new ValidationFailure("KYCPolicyholderOneInheritanceCurrency", "Validation failed."));
                }
                if (string.IsNullOrEmpty(KYCPolicyholderOneRelationshipToDeceased) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderOneRelationshipToDeceased))
                {
                    validationFailures.Add(new ValidationFailure("KYCPolicyholderOneRelationshipToDeceased", "Validation failed."));
                }
            }
            // Speculative gains require both a transaction date and a transaction text. The
            // failure name matches the key read above exactly.
            if (IsKYCPolicyholderOneSavingsNatureSpeculativeGains)
            {
                if (!ValidatorHelpers.IsValidDateTime(KYCPolicyholderOneDateOfTransaction))
                {
                    validationFailures.Add(new ValidationFailure("KYCPolicyholderOneDateOfTransaction", "Validation failed."));
                }
                if (string.IsNullOrEmpty(KYCPolicyholderOneSpeculativeGainsransaction) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderOneSpeculativeGainsransaction))
                {
                    validationFailures.Add(new ValidationFailure("KYCPolicyholderOneSpeculativeGainsransaction", "Validation failed."));
                }
            }
            // The other-nature text is required only when its flag is true.
            if (IsKYCPolicyholderOneSavingsNatureOther && (string.IsNullOrEmpty(KYCPolicyholderOneSavingsNatureOtherName) || !ValidatorHelpers.IsTextLengthValid(KYCPolicyholderOneSavingsNatureOtherName)))
            {
                validationFailures.Add(new ValidationFailure("KYCPolicyholderOneSavingsNatureOtherName", "Validation failed."));
            }
            // An empty failure list yields a ValidationResult with no errors, which
            // FluentValidation reports as valid.
            return new ValidationResult(validationFailures);
        }
    }
}
