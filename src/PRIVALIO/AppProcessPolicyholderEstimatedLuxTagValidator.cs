/*
 * Validates a KYC form held in an EntityBase. Every field is read by key into a local, then a long
 * run of independent if-blocks decides which fields are required. A failure named after the field
 * is added when a required text is null, empty or rejected by IsTextLengthValid, or when a
 * required date fails IsValidDate. The checks run in four sections: up to four policyholders, up
 * to four beneficial owners, the payment method, and the politically exposed person answers. Later
 * persons are checked only when every earlier "add" answer is exactly "YES", and all failures are
 * returned together.
 */
using System;
using System.Collections.Generic;
using FluentValidation.Results;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.TagValidator;
using Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PRIVALIO
{
    public partial class AppProcessPolicyholderEstimatedLuxTagValidator : ITagSpecificValidator
    {
        /// <summary>
        /// Reads every field first, then runs each check in a fixed order with no early return, so
        /// one call reports every failing field instead of only the first. Each check reads only
        /// the locals and never the list it writes to. Reordering checks therefore changes only the
        /// order of the failures, not which ones appear. An entity that passes every gated rule
        /// gives a result with no errors, which FluentValidation treats as valid.
        /// </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            // Collects the failures. It starts empty and is only appended to. Each field name
            // appears in exactly one check block, so a field adds at most one entry per call. The
            // list is passed to the ValidationResult constructor at the end.
            var result = new List<ValidationFailure>();

            // These are the two section switches. When KYCInformationPolicyholder is false, every
            // policyholder block is skipped, including the add-second, add-third and add-fourth
            // answers. KYCInformationBeneficialOwner does the same for every beneficial owner
            // block. The payment method and politically exposed person checks ignore both switches
            // and run for every entity.
            var KYCInformationPolicyholder = entity.GetValue<bool>("KYCInformationPolicyholder");
            var KYCInformationBeneficialOwner = entity.GetValue<bool>("KYCInformationBeneficialOwner");
            // An occupation and its free-text companion. The companion is required only when the
            // occupation equals "OTHER" exactly. C# string equality is ordinal and case-sensitive,
            // so "Other" or "OTHER " with a trailing space would not require the companion. A null
            // occupation also fails the equality, so only the occupation's own failure is added.
            var KYCPolicyholderOneOccupation = entity.GetValue<string>("KYCPolicyholderOneOccupation");
            var KYCPolicyholderOneOccupationOther = entity.GetValue<string>("KYCPolicyholderOneOccupationOther");
            // Read as a DateTime, which is a value type and never null. The date checks therefore
            // call IsValidDate directly, without the null-or-empty test used for text. Whether a
            // date passes depends entirely on IsValidDate, so changing that method changes every
            // date rule in this class at once.
            var KYCPolicyholderOneIncorporationDateOfBirth = entity.GetValue<DateTime>("KYCPolicyholderOneIncorporationDateOfBirth");
            var KYCPolicyholderOneOccupationDescription = entity.GetValue<string>("KYCPolicyholderOneOccupationDescription");
            var KYCPolicyholderOneEmployeeOrCompanyName = entity.GetValue<string>("KYCPolicyholderOneEmployeeOrCompanyName");
            var KYCPolicyholderOneCompanySectorOrActivity = entity.GetValue<string>("KYCPolicyholderOneCompanySectorOrActivity");
            var KYCPolicyholderOneCompanyStreetNameAndNumber = entity.GetValue<string>("KYCPolicyholderOneCompanyStreetNameAndNumber");
            var KYCPolicyholderOneCompanyPostcodeAndTownOrCity = entity.GetValue<string>("KYCPolicyholderOneCompanyPostcodeAndTownOrCity");
            var KYCPolicyholderOneCompanyCountry = entity.GetValue<string>("KYCPolicyholderOneCompanyCountry");
            var KYCPolicyholderOneSpouseOrPartnerOccupation = entity.GetValue<string>("KYCPolicyholderOneSpouseOrPartnerOccupation");
            // Like most answers, this is read as a string. No value is parsed as a number or a
            // date in this method. Strings are only compared for exact equality or passed through
            // the null-or-empty and IsTextLengthValid pair, so a value such as "abc" passes
            // wherever that pair accepts it.
            var KYCPolicyholderOneEstimatedTotalProperty = entity.GetValue<string>("KYCPolicyholderOneEstimatedTotalProperty");
            // Each asset-type flag is paired with a percentage string. A percentage is required
            // only when its own flag is true, and the flags are independent. For example, real
            // estate and securities both true require both percentages, while all flags false
            // require none. Nothing in this method adds the percentages together or compares them
            // with one another.
            var IsKYCPolicyholderOneAssetsRealEstate = entity.GetValue<bool>("IsKYCPolicyholderOneAssetsRealEstate");
            var KYCPolicyholderOneAssetsRealEstatePercentage = entity.GetValue<string>("KYCPolicyholderOneAssetsRealEstatePercentage");
            var IsKYCPolicyholderOneAssetsSecurities = entity.GetValue<bool>("IsKYCPolicyholderOneAssetsSecurities");
            var KYCPolicyholderOneAssetsSecuritiesPercentage = entity.GetValue<string>("KYCPolicyholderOneAssetsSecuritiesPercentage");
            var IsKYCPolicyholderOneAssetsInsurance = entity.GetValue<bool>("IsKYCPolicyholderOneAssetsInsurance");
            var KYCPolicyholderOneAssetsInsurancePercentage = entity.GetValue<string>("KYCPolicyholderOneAssetsInsurancePercentage");
            var IsKYCPolicyholderOneAssetsOther = entity.GetValue<bool>("IsKYCPolicyholderOneAssetsOther");
            // The description and percentage for the "other" asset type. For policyholders one to
            // three, the percentage rule is keyed to whether this description is non-empty. For
            // the fourth policyholder and every beneficial owner, it is keyed to the "other" flag.
            // Keep this difference in mind when copying blocks between sections.
            var KYCPolicyholderOneAssetsOtherDescription = entity.GetValue<string>("KYCPolicyholderOneAssetsOtherDescription");
            var KYCPolicyholderOneAssetsOtherPercentage = entity.GetValue<string>("KYCPolicyholderOneAssetsOtherPercentage");
            // Income band as text. The amount becomes required only when the band equals
            // "EUR_GREATER_THAN_150000" exactly. Any other band leaves the amount unchecked. That
            // includes a null or empty band, which fails its own check but does not add an amount
            // failure.
            var KYCPolicyholderOneNetAnnualIncome = entity.GetValue<string>("KYCPolicyholderOneNetAnnualIncome");
            var KYCPolicyholderOneNetAnnualIncomeAmount = entity.GetValue<string>("KYCPolicyholderOneNetAnnualIncomeAmount");
            // Donation answer as text. Only the exact value "YES" brings in the donation date, the
            // nature of the transaction and the relation with the donor. "NO", any other text,
            // null or empty leaves those three unchecked. A null or empty answer still fails its
            // own required check.
            var KYCPolicyholderOneDonationOrGift = entity.GetValue<string>("KYCPolicyholderOneDonationOrGift");
            var KYCPolicyholderOneDonationOrGiftDate = entity.GetValue<DateTime>("KYCPolicyholderOneDonationOrGiftDate");
            var KYCPolicyholderOneNatureOfTheTransaction = entity.GetValue<string>("KYCPolicyholderOneNatureOfTheTransaction");
            var KYCPolicyholderOneRelationWithDonar = entity.GetValue<string>("KYCPolicyholderOneRelationWithDonar");
            // Geographic origin of funds. In each active person section it is required with no
            // further condition than that section's gate.
            var KYCPolicyholderOneFundsGeographicOrigin = entity.GetValue<string>("KYCPolicyholderOneFundsGeographicOrigin");
            // The FEO flags. Each of the three names below is required only when the savings flag
            // and its own sub-flag are both true. For example, professional-origin true with
            // savings false requires nothing. Savings true with family-origin and other both true
            // requires two names and can add two failures.
            var IsKYCPolicyholderOneFEOSavings = entity.GetValue<bool>("IsKYCPolicyholderOneFEOSavings");
            var IsKYCPolicyholderOneFEOProfessionalOrigin = entity.GetValue<bool>("IsKYCPolicyholderOneFEOProfessionalOrigin");
            var KYCPolicyholderOneFEOProfessionalOriginName = entity.GetValue<string>("KYCPolicyholderOneFEOProfessionalOriginName");
            var IsKYCPolicyholderOneFEOFamilyOrigin = entity.GetValue<bool>("IsKYCPolicyholderOneFEOFamilyOrigin");
            var KYCPolicyholderOneFEOFamilyOriginName = entity.GetValue<string>("KYCPolicyholderOneFEOFamilyOriginName");
            var IsKYCPolicyholderOneFEOOther = entity.GetValue<bool>("IsKYCPolicyholderOneFEOOther");
            var KYCPolicyholderOneFEOOtherName = entity.GetValue<string>("KYCPolicyholderOneFEOOtherName");
            // The inheritance flag controls five fields: nature, date of death, amount, currency
            // and relationship to the deceased. All five are required together when the flag is
            // true. Each is tested separately, so an inheritance where all five fail adds five
            // entries. With the flag false, none of them is read by any check.
            var IsKYCPolicyholderOneSavingsNatureInheritance = entity.GetValue<bool>("IsKYCPolicyholderOneSavingsNatureInheritance");
            var KYCPolicyholderOneNatureOfTheInheritance = entity.GetValue<string>("KYCPolicyholderOneNatureOfTheInheritance");
            var KYCPolicyholderOneDateOfDeath = entity.GetValue<DateTime>("KYCPolicyholderOneDateOfDeath");
            var KYCPolicyholderOneInheritanceAmount = entity.GetValue<string>("KYCPolicyholderOneInheritanceAmount");
            var KYCPolicyholderOneInheritanceCurrency = entity.GetValue<string>("KYCPolicyholderOneInheritanceCurrency");
            var KYCPolicyholderOneRelationshipToDeceased = entity.GetValue<string>("KYCPolicyholderOneRelationshipToDeceased");
            // The speculative gains flag controls a transaction date checked with IsValidDate and
            // a transaction text checked like the other strings. The key passed to GetValue and
            // the local's name must stay identical, because nameof on the local becomes the
            // property name reported on failure.
            var IsKYCPolicyholderOneSavingsNatureSpeculativeGains = entity.GetValue<bool>("IsKYCPolicyholderOneSavingsNatureSpeculativeGains");
            var KYCPolicyholderOneDateOfTransaction = entity.GetValue<DateTime>("KYCPolicyholderOneDateOfTransaction");
            var KYCPolicyholderOneSpeculativeGainsransaction = entity.GetValue<string>("KYCPolicyholderOneSpeculativeGainsransaction");
            var IsKYCPolicyholderOneSavingsNatureOther = entity.GetValue<bool>("IsKYCPolicyholderOneSavingsNatureOther");
            var KYCPolicyholderOneSavingsNatureOtherName = entity.GetValue<string>("KYCPolicyholderOneSavingsNatureOtherName");
            // Whether a second policyholder is added. The answer is required whenever the
            // policyholder section is on. Only the exact value "YES" opens the second
            // policyholder's checks and the question about a third. "yes", "Y" or null all leave
            // the second policyholder unchecked.
            var KYCAddSecondPolicyholder = entity.GetValue<string>("KYCAddSecondPolicyholder");
            // The second policyholder's fields mirror the first's one for one, with "Two" in place
            // of "One". Their checks repeat the first policyholder's rules, each with the
            // add-second answer added to its gate.
            var KYCPolicyholderTwoOccupation = entity.GetValue<string>("KYCPolicyholderTwoOccupation");
            var KYCPolicyholderTwoOccupationOther = entity.GetValue<string>("KYCPolicyholderTwoOccupationOther");
            var KYCPolicyholderTwoIncorporationDateOfBirth = entity.GetValue<DateTime>("KYCPolicyholderTwoIncorporationDateOfBirth");
            var KYCPolicyholderTwoOccupationDescription = entity.GetValue<string>("KYCPolicyholderTwoOccupationDescription");
            var KYCPolicyholderTwoEmployeeOrCompanyName = entity.GetValue<string>("KYCPolicyholderTwoEmployeeOrCompanyName");
            var KYCPolicyholderTwoCompanySectorOrActivity = entity.GetValue<string>("KYCPolicyholderTwoCompanySectorOrActivity");
            var KYCPolicyholderTwoCompanyStreetNameAndNumber = entity.GetValue<string>("KYCPolicyholderTwoCompanyStreetNameAndNumber");
            var KYCPolicyholderTwoCompanyPostcodeAndTownOrCity = entity.GetValue<string>("KYCPolicyholderTwoCompanyPostcodeAndTownOrCity");
            var KYCPolicyholderTwoCompanyCountry = entity.GetValue<string>("KYCPolicyholderTwoCompanyCountry");
            var KYCPolicyholderTwoSpouseOrPartnerOccupation = entity.GetValue<string>("KYCPolicyholderTwoSpouseOrPartnerOccupation");
            var KYCPolicyholderTwoEstimatedTotalProperty = entity.GetValue<string>("KYCPolicyholderTwoEstimatedTotalProperty");
            var IsKYCPolicyholderTwoAssetsRealEstate = entity.GetValue<bool>("IsKYCPolicyholderTwoAssetsRealEstate");
            var KYCPolicyholderTwoAssetsRealEstatePercentage = entity.GetValue<string>("KYCPolicyholderTwoAssetsRealEstatePercentage");
            var IsKYCPolicyholderTwoAssetsSecurities = entity.GetValue<bool>("IsKYCPolicyholderTwoAssetsSecurities");
            var KYCPolicyholderTwoAssetsSecuritiesPercentage = entity.GetValue<string>("KYCPolicyholderTwoAssetsSecuritiesPercentage");
            var IsKYCPolicyholderTwoAssetsInsurance = entity.GetValue<bool>("IsKYCPolicyholderTwoAssetsInsurance");
            var KYCPolicyholderTwoAssetsInsurancePercentage = entity.GetValue<string>("KYCPolicyholderTwoAssetsInsurancePercentage");
            var IsKYCPolicyholderTwoAssetsOther = entity.GetValue<bool>("IsKYCPolicyholderTwoAssetsOther");
            var KYCPolicyholderTwoAssetsOtherDescription = entity.GetValue<string>("KYCPolicyholderTwoAssetsOtherDescription");
            var KYCPolicyholderTwoAssetsOtherPercentage = entity.GetValue<string>("KYCPolicyholderTwoAssetsOtherPercentage");
            var KYCPolicyholderTwoNetAnnualIncome = entity.GetValue<string>("KYCPolicyholderTwoNetAnnualIncome");
            var KYCPolicyholderTwoNetAnnualIncomeAmount = entity.GetValue<string>("KYCPolicyholderTwoNetAnnualIncomeAmount");
            var KYCPolicyholderTwoDonationOrGift = entity.GetValue<string>("KYCPolicyholderTwoDonationOrGift");
            var KYCPolicyholderTwoDonationOrGiftDate = entity.GetValue<DateTime>("KYCPolicyholderTwoDonationOrGiftDate");
            var KYCPolicyholderTwoNatureOfTheTransaction = entity.GetValue<string>("KYCPolicyholderTwoNatureOfTheTransaction");
            var KYCPolicyholderTwoRelationWithDonar = entity.GetValue<string>("KYCPolicyholderTwoRelationWithDonar");
            var KYCPolicyholderTwoFundsGeographicOrigin = entity.GetValue<string>("KYCPolicyholderTwoFundsGeographicOrigin");
            var IsKYCPolicyholderTwoFEOSavings = entity.GetValue<bool>("IsKYCPolicyholderTwoFEOSavings");
            var IsKYCPolicyholderTwoFEOProfessionalOrigin = entity.GetValue<bool>("IsKYCPolicyholderTwoFEOProfessionalOrigin");
            var KYCPolicyholderTwoFEOProfessionalOriginName = entity.GetValue<string>("KYCPolicyholderTwoFEOProfessionalOriginName");
            var IsKYCPolicyholderTwoFEOFamilyOrigin = entity.GetValue<bool>("IsKYCPolicyholderTwoFEOFamilyOrigin");
            var KYCPolicyholderTwoFEOFamilyOriginName = entity.GetValue<string>("KYCPolicyholderTwoFEOFamilyOriginName");
            var IsKYCPolicyholderTwoFEOOther = entity.GetValue<bool>("IsKYCPolicyholderTwoFEOOther");
            var KYCPolicyholderTwoFEOOtherName = entity.GetValue<string>("KYCPolicyholderTwoFEOOtherName");
            var IsKYCPolicyholderTwoSavingsNatureInheritance = entity.GetValue<bool>("IsKYCPolicyholderTwoSavingsNatureInheritance");
            var KYCPolicyholderTwoNatureOfTheInheritance = entity.GetValue<string>("KYCPolicyholderTwoNatureOfTheInheritance");
            var KYCPolicyholderTwoDateOfDeath = entity.GetValue<DateTime>("KYCPolicyholderTwoDateOfDeath");
            var KYCPolicyholderTwoInheritanceAmount = entity.GetValue<string>("KYCPolicyholderTwoInheritanceAmount");
            var KYCPolicyholderTwoInheritanceCurrency = entity.GetValue<string>("KYCPolicyholderTwoInheritanceCurrency");
            var KYCPolicyholderTwoRelationshipToDeceased = entity.GetValue<string>("KYCPolicyholderTwoRelationshipToDeceased");
            var IsKYCPolicyholderTwoSavingsNatureSpeculativeGains = entity.GetValue<bool>("IsKYCPolicyholderTwoSavingsNatureSpeculativeGains");
            var KYCPolicyholderTwoDateOfTransaction = entity.GetValue<DateTime>("KYCPolicyholderTwoDateOfTransaction");
            var KYCPolicyholderTwoSpeculativeGainsransaction = entity.GetValue<string>("KYCPolicyholderTwoSpeculativeGainsransaction");
            var IsKYCPolicyholderTwoSavingsNatureOther = entity.GetValue<bool>("IsKYCPolicyholderTwoSavingsNatureOther");
            var KYCPolicyholderTwoSavingsNatureOtherName = entity.GetValue<string>("KYCPolicyholderTwoSavingsNatureOtherName");
            // Answer about a third policyholder. This answer and everything for the third
            // policyholder are checked only when the section is on and the add-second answer is
            // "YES". A "YES" here has no effect when the add-second answer is "NO" or anything
            // else.
            var KYCAddThirdPolicyholder = entity.GetValue<string>("KYCAddThirdPolicyholder");
            var KYCPolicyholderThreeOccupation = entity.GetValue<string>("KYCPolicyholderThreeOccupation");
            var KYCPolicyholderThreeOccupationOther = entity.GetValue<string>("KYCPolicyholderThreeOccupationOther");
            var KYCPolicyholderThreeIncorporationDateOfBirth = entity.GetValue<DateTime>("KYCPolicyholderThreeIncorporationDateOfBirth");
            var KYCPolicyholderThreeOccupationDescription = entity.GetValue<string>("KYCPolicyholderThreeOccupationDescription");
            var KYCPolicyholderThreeEmployeeOrCompanyName = entity.GetValue<string>("KYCPolicyholderThreeEmployeeOrCompanyName");
            var KYCPolicyholderThreeCompanySectorOrActivity = entity.GetValue<string>("KYCPolicyholderThreeCompanySectorOrActivity");
            var KYCPolicyholderThreeCompanyStreetNameAndNumber = entity.GetValue<string>("KYCPolicyholderThreeCompanyStreetNameAndNumber");
            var KYCPolicyholderThreeCompanyPostcodeAndTownOrCity = entity.GetValue<string>("KYCPolicyholderThreeCompanyPostcodeAndTownOrCity");
            var KYCPolicyholderThreeCompanyCountry = entity.GetValue<string>("KYCPolicyholderThreeCompanyCountry");
            var KYCPolicyholderThreeSpouseOrPartnerOccupation = entity.GetValue<string>("KYCPolicyholderThreeSpouseOrPartnerOccupation");
            var KYCPolicyholderThreeEstimatedTotalProperty = entity.GetValue<string>("KYCPolicyholderThreeEstimatedTotalProperty");
            var IsKYCPolicyholderThreeAssetsRealEstate = entity.GetValue<bool>("IsKYCPolicyholderThreeAssetsRealEstate");
            var KYCPolicyholderThreeAssetsRealEstatePercentage = entity.GetValue<string>("KYCPolicyholderThreeAssetsRealEstatePercentage");
            var IsKYCPolicyholderThreeAssetsSecurities = entity.GetValue<bool>("IsKYCPolicyholderThreeAssetsSecurities");
            var KYCPolicyholderThreeAssetsSecuritiesPercentage = entity.GetValue<string>("KYCPolicyholderThreeAssetsSecuritiesPercentage");
            var IsKYCPolicyholderThreeAssetsInsurance = entity.GetValue<bool>("IsKYCPolicyholderThreeAssetsInsurance");
            var KYCPolicyholderThreeAssetsInsurancePercentage = entity.GetValue<string>("KYCPolicyholderThreeAssetsInsurancePercentage");
            var IsKYCPolicyholderThreeAssetsOther = entity.GetValue<bool>("IsKYCPolicyholderThreeAssetsOther");
            var KYCPolicyholderThreeAssetsOtherDescription = entity.GetValue<string>("KYCPolicyholderThreeAssetsOtherDescription");
            var KYCPolicyholderThreeAssetsOtherPercentage = entity.GetValue<string>("KYCPolicyholderThreeAssetsOtherPercentage");
            var KYCPolicyholderThreeNetAnnualIncome = entity.GetValue<string>("KYCPolicyholderThreeNetAnnualIncome");
            var KYCPolicyholderThreeNetAnnualIncomeAmount = entity.GetValue<string>("KYCPolicyholderThreeNetAnnualIncomeAmount");
            var KYCPolicyholderThreeDonationOrGift = entity.GetValue<string>("KYCPolicyholderThreeDonationOrGift");
            var KYCPolicyholderThreeDonationOrGiftDate = entity.GetValue<DateTime>("KYCPolicyholderThreeDonationOrGiftDate");
            var KYCPolicyholderThreeNatureOfTheTransaction = entity.GetValue<string>("KYCPolicyholderThreeNatureOfTheTransaction");
            var KYCPolicyholderThreeRelationWithDonar = entity.GetValue<string>("KYCPolicyholderThreeRelationWithDonar");
            var KYCPolicyholderThreeFundsGeographicOrigin = entity.GetValue<string>("KYCPolicyholderThreeFundsGeographicOrigin");
            var IsKYCPolicyholderThreeFEOSavings = entity.GetValue<bool>("IsKYCPolicyholderThreeFEOSavings");
            var IsKYCPolicyholderThreeFEOProfessionalOrigin = entity.GetValue<bool>("IsKYCPolicyholderThreeFEOProfessionalOrigin");
            var KYCPolicyholderThreeFEOProfessionalOriginName = entity.GetValue<string>("KYCPolicyholderThreeFEOProfessionalOriginName");
            var IsKYCPolicyholderThreeFEOFamilyOrigin = entity.GetValue<bool>("IsKYCPolicyholderThreeFEOFamilyOrigin");
            var KYCPolicyholderThreeFEOFamilyOriginName = entity.GetValue<string>("KYCPolicyholderThreeFEOFamilyOriginName");
            var IsKYCPolicyholderThreeFEOOther = entity.GetValue<bool>("IsKYCPolicyholderThreeFEOOther");
            var KYCPolicyholderThreeFEOOtherName = entity.GetValue<string>("KYCPolicyholderThreeFEOOtherName");
            var IsKYCPolicyholderThreeSavingsNatureInheritance = entity.GetValue<bool>("IsKYCPolicyholderThreeSavingsNatureInheritance");
            var KYCPolicyholderThreeNatureOfTheInheritance = entity.GetValue<string>("KYCPolicyholderThreeNatureOfTheInheritance");
            var KYCPolicyholderThreeDateOfDeath = entity.GetValue<DateTime>("KYCPolicyholderThreeDateOfDeath");
            var KYCPolicyholderThreeInheritanceAmount = entity.GetValue<string>("KYCPolicyholderThreeInheritanceAmount");
            var KYCPolicyholderThreeInheritanceCurrency = entity.GetValue<string>("KYCPolicyholderThreeInheritanceCurrency");
            var KYCPolicyholderThreeRelationshipToDeceased = entity.GetValue<string>("KYCPolicyholderThreeRelationshipToDeceased");
            var IsKYCPolicyholderThreeSavingsNatureSpeculativeGains = entity.GetValue<bool>("IsKYCPolicyholderThreeSavingsNatureSpeculativeGains");
            var KYCPolicyholderThreeDateOfTransaction = entity.GetValue<DateTime>("KYCPolicyholderThreeDateOfTransaction");
            var KYCPolicyholderThreeSpeculativeGainsransaction = entity.GetValue<string>("KYCPolicyholderThreeSpeculativeGainsransaction");
            var IsKYCPolicyholderThreeSavingsNatureOther = entity.GetValue<bool>("IsKYCPolicyholderThreeSavingsNatureOther");
            var KYCPolicyholderThreeSavingsNatureOtherName = entity.GetValue<string>("KYCPolicyholderThreeSavingsNatureOtherName");
            // Answer about a fourth policyholder. It is checked only when the add-second and
            // add-third answers are both "YES". The fourth policyholder's own checks need all
            // three add answers to be "YES", which makes it the longest gate chain in the
            // policyholder section.
            var KYCAddFourthPolicyholder = entity.GetValue<string>("KYCAddFourthPolicyholder");
            var KYCPolicyholderFourOccupation = entity.GetValue<string>("KYCPolicyholderFourOccupation");
            var KYCPolicyholderFourOccupationOther = entity.GetValue<string>("KYCPolicyholderFourOccupationOther");
            var KYCPolicyholderFourIncorporationDateOfBirth = entity.GetValue<DateTime>("KYCPolicyholderFourIncorporationDateOfBirth");
            var KYCPolicyholderFourOccupationDescription = entity.GetValue<string>("KYCPolicyholderFourOccupationDescription");
            var KYCPolicyholderFourEmployeeOrCompanyName = entity.GetValue<string>("KYCPolicyholderFourEmployeeOrCompanyName");
            var KYCPolicyholderFourCompanySectorOrActivity = entity.GetValue<string>("KYCPolicyholderFourCompanySectorOrActivity");
            var KYCPolicyholderFourCompanyStreetNameAndNumber = entity.GetValue<string>("KYCPolicyholderFourCompanyStreetNameAndNumber");
            var KYCPolicyholderFourCompanyPostcodeAndTownOrCity = entity.GetValue<string>("KYCPolicyholderFourCompanyPostcodeAndTownOrCity");
            var KYCPolicyholderFourCompanyCountry = entity.GetValue<string>("KYCPolicyholderFourCompanyCountry");
            var KYCPolicyholderFourSpouseOrPartnerOccupation = entity.GetValue<string>("KYCPolicyholderFourSpouseOrPartnerOccupation");
            var KYCPolicyholderFourEstimatedTotalProperty = entity.GetValue<string>("KYCPolicyholderFourEstimatedTotalProperty");
            var IsKYCPolicyholderFourAssetsRealEstate = entity.GetValue<bool>("IsKYCPolicyholderFourAssetsRealEstate");
            var KYCPolicyholderFourAssetsRealEstatePercentage = entity.GetValue<string>("KYCPolicyholderFourAssetsRealEstatePercentage");
            var IsKYCPolicyholderFourAssetsSecurities = entity.GetValue<bool>("IsKYCPolicyholderFourAssetsSecurities");
            var KYCPolicyholderFourAssetsSecuritiesPercentage = entity.GetValue<string>("KYCPolicyholderFourAssetsSecuritiesPercentage");
            var IsKYCPolicyholderFourAssetsInsurance = entity.GetValue<bool>("IsKYCPolicyholderFourAssetsInsurance");
            var KYCPolicyholderFourAssetsInsurancePercentage = entity.GetValue<string>("KYCPolicyholderFourAssetsInsurancePercentage");
            var IsKYCPolicyholderFourAssetsOther = entity.GetValue<bool>("IsKYCPolicyholderFourAssetsOther");
            var KYCPolicyholderFourAssetsOtherDescription = entity.GetValue<string>("KYCPolicyholderFourAssetsOtherDescription");
            var KYCPolicyholderFourAssetsOtherPercentage = entity.GetValue<string>("KYCPolicyholderFourAssetsOtherPercentage");
            var KYCPolicyholderFourNetAnnualIncome = entity.GetValue<string>("KYCPolicyholderFourNetAnnualIncome");
            var KYCPolicyholderFourNetAnnualIncomeAmount = entity.GetValue<string>("KYCPolicyholderFourNetAnnualIncomeAmount");
            var KYCPolicyholderFourDonationOrGift = entity.GetValue<string>("KYCPolicyholderFourDonationOrGift");
            var KYCPolicyholderFourDonationOrGiftDate = entity.GetValue<DateTime>("KYCPolicyholderFourDonationOrGiftDate");
            var KYCPolicyholderFourNatureOfTheTransaction = entity.GetValue<string>("KYCPolicyholderFourNatureOfTheTransaction");
            var KYCPolicyholderFourRelationWithDonar = entity.GetValue<string>("KYCPolicyholderFourRelationWithDonar");
            var KYCPolicyholderFourFundsGeographicOrigin = entity.GetValue<string>("KYCPolicyholderFourFundsGeographicOrigin");
            var IsKYCPolicyholderFourFEOSavings = entity.GetValue<bool>("IsKYCPolicyholderFourFEOSavings");
            var IsKYCPolicyholderFourFEOProfessionalOrigin = entity.GetValue<bool>("IsKYCPolicyholderFourFEOProfessionalOrigin");
            var KYCPolicyholderFourFEOProfessionalOriginName = entity.GetValue<string>("KYCPolicyholderFourFEOProfessionalOriginName");
            var IsKYCPolicyholderFourFEOFamilyOrigin = entity.GetValue<bool>("IsKYCPolicyholderFourFEOFamilyOrigin");
            var KYCPolicyholderFourFEOFamilyOriginName = entity.GetValue<string>("KYCPolicyholderFourFEOFamilyOriginName");
            var IsKYCPolicyholderFourFEOOther = entity.GetValue<bool>("IsKYCPolicyholderFourFEOOther");
            var KYCPolicyholderFourFEOOtherName = entity.GetValue<string>("KYCPolicyholderFourFEOOtherName");
            var IsKYCPolicyholderFourSavingsNatureInheritance = entity.GetValue<bool>("IsKYCPolicyholderFourSavingsNatureInheritance");
            var KYCPolicyholderFourNatureOfTheInheritance = entity.GetValue<string>("KYCPolicyholderFourNatureOfTheInheritance");
            var KYCPolicyholderFourDateOfDeath = entity.GetValue<DateTime>("KYCPolicyholderFourDateOfDeath");
            var KYCPolicyholderFourInheritanceAmount = entity.GetValue<string>("KYCPolicyholderFourInheritanceAmount");
            var KYCPolicyholderFourInheritanceCurrency = entity.GetValue<string>("KYCPolicyholderFourInheritanceCurrency");
            var KYCPolicyholderFourRelationshipToDeceased = entity.GetValue<string>("KYCPolicyholderFourRelationshipToDeceased");
            var IsKYCPolicyholderFourSavingsNatureSpeculativeGains = entity.GetValue<bool>("IsKYCPolicyholderFourSavingsNatureSpeculativeGains");
            var KYCPolicyholderFourDateOfTransaction = entity.GetValue<DateTime>("KYCPolicyholderFourDateOfTransaction");
            var KYCPolicyholderFourSpeculativeGainsransaction = entity.GetValue<string>("KYCPolicyholderFourSpeculativeGainsransaction");
            var IsKYCPolicyholderFourSavingsNatureOther = entity.GetValue<bool>("IsKYCPolicyholderFourSavingsNatureOther");
            var KYCPolicyholderFourSavingsNatureOtherName = entity.GetValue<string>("KYCPolicyholderFourSavingsNatureOtherName");
            // First beneficial owner. There is no "add first" answer, so these fields depend only
            // on KYCInformationBeneficialOwner and their own flags and choices. The field layout
            // repeats the policyholder layout one for one, and the checks follow the same pattern.
            var KYCBeneficialOwnerOneOccupation = entity.GetValue<string>("KYCBeneficialOwnerOneOccupation");
            var KYCBeneficialOwnerOneOccupationOther = entity.GetValue<string>("KYCBeneficialOwnerOneOccupationOther");
            var KYCBeneficialOwnerOneIncorporationDateOfBirth = entity.GetValue<DateTime>("KYCBeneficialOwnerOneIncorporationDateOfBirth");
            var KYCBeneficialOwnerOneOccupationDescription = entity.GetValue<string>("KYCBeneficialOwnerOneOccupationDescription");
            var KYCBeneficialOwnerOneEmployeeOrCompanyName = entity.GetValue<string>("KYCBeneficialOwnerOneEmployeeOrCompanyName");
            var KYCBeneficialOwnerOneCompanySectorOrActivity = entity.GetValue<string>("KYCBeneficialOwnerOneCompanySectorOrActivity");
            var KYCBeneficialOwnerOneCompanyStreetNameAndNumber = entity.GetValue<string>("KYCBeneficialOwnerOneCompanyStreetNameAndNumber");
            var KYCBeneficialOwnerOneCompanyPostcodeAndTownOrCity = entity.GetValue<string>("KYCBeneficialOwnerOneCompanyPostcodeAndTownOrCity");
            var KYCBeneficialOwnerOneCompanyCountry = entity.GetValue<string>("KYCBeneficialOwnerOneCompanyCountry");
            var KYCBeneficialOwnerOneSpouseOrPartnerOccupation = entity.GetValue<string>("KYCBeneficialOwnerOneSpouseOrPartnerOccupation");
            var KYCBeneficialOwnerOneEstimatedTotalProperty = entity.GetValue<string>("KYCBeneficialOwnerOneEstimatedTotalProperty");
            var IsKYCBeneficialOwnerOneAssetsRealEstate = entity.GetValue<bool>("IsKYCBeneficialOwnerOneAssetsRealEstate");
            var KYCBeneficialOwnerOneAssetsRealEstatePercentage = entity.GetValue<string>("KYCBeneficialOwnerOneAssetsRealEstatePercentage");
            var IsKYCBeneficialOwnerOneAssetsSecurities = entity.GetValue<bool>("IsKYCBeneficialOwnerOneAssetsSecurities");
            var KYCBeneficialOwnerOneAssetsSecuritiesPercentage = entity.GetValue<string>("KYCBeneficialOwnerOneAssetsSecuritiesPercentage");
            var IsKYCBeneficialOwnerOneAssetsInsurance = entity.GetValue<bool>("IsKYCBeneficialOwnerOneAssetsInsurance");
            var KYCBeneficialOwnerOneAssetsInsurancePercentage = entity.GetValue<string>("KYCBeneficialOwnerOneAssetsInsurancePercentage");
            var IsKYCBeneficialOwnerOneAssetsOther = entity.GetValue<bool>("IsKYCBeneficialOwnerOneAssetsOther");
            var KYCBeneficialOwnerOneAssetsOtherDescription = entity.GetValue<string>("KYCBeneficialOwnerOneAssetsOtherDescription");
            var KYCBeneficialOwnerOneAssetsOtherPercentage = entity.GetValue<string>("KYCBeneficialOwnerOneAssetsOtherPercentage");
            var KYCBeneficialOwnerOneNetAnnualIncome = entity.GetValue<string>("KYCBeneficialOwnerOneNetAnnualIncome");
            var KYCBeneficialOwnerOneNetAnnualIncomeAmount = entity.GetValue<string>("KYCBeneficialOwnerOneNetAnnualIncomeAmount");
            var KYCBeneficialOwnerOneDonationOrGift = entity.GetValue<string>("KYCBeneficialOwnerOneDonationOrGift");
            var KYCBeneficialOwnerOneDonationOrGiftDate = entity.GetValue<DateTime>("KYCBeneficialOwnerOneDonationOrGiftDate");
            var KYCBeneficialOwnerOneNatureOfTheTransaction = entity.GetValue<string>("KYCBeneficialOwnerOneNatureOfTheTransaction");
            var KYCBeneficialOwnerOneRelationWithDonar = entity.GetValue<string>("KYCBeneficialOwnerOneRelationWithDonar");
            var KYCBeneficialOwnerOneFundsGeographicOrigin = entity.GetValue<string>("KYCBeneficialOwnerOneFundsGeographicOrigin");
            var IsKYCBeneficialOwnerOneFEOSavings = entity.GetValue<bool>("IsKYCBeneficialOwnerOneFEOSavings");
            var IsKYCBeneficialOwnerOneFEOProfessionalOrigin = entity.GetValue<bool>("IsKYCBeneficialOwnerOneFEOProfessionalOrigin");
            var KYCBeneficialOwnerOneFEOProfessionalOriginName = entity.GetValue<string>("KYCBeneficialOwnerOneFEOProfessionalOriginName");
            var IsKYCBeneficialOwnerOneFEOFamilyOrigin = entity.GetValue<bool>("IsKYCBeneficialOwnerOneFEOFamilyOrigin");
            var KYCBeneficialOwnerOneFEOFamilyOriginName = entity.GetValue<string>("KYCBeneficialOwnerOneFEOFamilyOriginName");
            var IsKYCBeneficialOwnerOneFEOOther = entity.GetValue<bool>("IsKYCBeneficialOwnerOneFEOOther");
            var KYCBeneficialOwnerOneFEOOtherName = entity.GetValue<string>("KYCBeneficialOwnerOneFEOOtherName");
            var IsKYCBeneficialOwnerOneSavingsNatureInheritance = entity.GetValue<bool>("IsKYCBeneficialOwnerOneSavingsNatureInheritance");
            var KYCBeneficialOwnerOneNatureOfTheInheritance = entity.GetValue<string>("KYCBeneficialOwnerOneNatureOfTheInheritance");
            var KYCBeneficialOwnerOneDateOfDeath = entity.GetValue<DateTime>("KYCBeneficialOwnerOneDateOfDeath");
            var KYCBeneficialOwnerOneInheritanceAmount = entity.GetValue<string>("KYCBeneficialOwnerOneInheritanceAmount");
            var KYCBeneficialOwnerOneInheritanceCurrency = entity.GetValue<string>("KYCBeneficialOwnerOneInheritanceCurrency");
            var KYCBeneficialOwnerOneRelationshipToDeceased = entity.GetValue<string>("KYCBeneficialOwnerOneRelationshipToDeceased");
            var IsKYCBeneficialOwnerOneSavingsNatureSpeculativeGains = entity.GetValue<bool>("IsKYCBeneficialOwnerOneSavingsNatureSpeculativeGains");
            var KYCBeneficialOwnerOneDateOfTransaction = entity.GetValue<DateTime>("KYCBeneficialOwnerOneDateOfTransaction");
            var KYCBeneficialOwnerOneSpeculativeGainsransaction = entity.GetValue<string>("KYCBeneficialOwnerOneSpeculativeGainsransaction");
            var IsKYCBeneficialOwnerOneSavingsNatureOther = entity.GetValue<bool>("IsKYCBeneficialOwnerOneSavingsNatureOther");
            var KYCBeneficialOwnerOneSavingsNatureOtherName = entity.GetValue<string>("KYCBeneficialOwnerOneSavingsNatureOtherName");
            // Add-second answer for beneficial owners. It is required when the beneficial owner
            // section is on, and only exactly "YES" opens the second owner's checks and the
            // add-third question.
            var KYCAddSecondBeneficialOwner = entity.GetValue<string>("KYCAddSecondBeneficialOwner");
            var KYCBeneficialOwnerTwoOccupation = entity.GetValue<string>("KYCBeneficialOwnerTwoOccupation");
            var KYCBeneficialOwnerTwoOccupationOther = entity.GetValue<string>("KYCBeneficialOwnerTwoOccupationOther");
            var KYCBeneficialOwnerTwoIncorporationDateOfBirth = entity.GetValue<DateTime>("KYCBeneficialOwnerTwoIncorporationDateOfBirth");
            var KYCBeneficialOwnerTwoOccupationDescription = entity.GetValue<string>("KYCBeneficialOwnerTwoOccupationDescription");
            var KYCBeneficialOwnerTwoEmployeeOrCompanyName = entity.GetValue<string>("KYCBeneficialOwnerTwoEmployeeOrCompanyName");
            var KYCBeneficialOwnerTwoCompanySectorOrActivity = entity.GetValue<string>("KYCBeneficialOwnerTwoCompanySectorOrActivity");
            var KYCBeneficialOwnerTwoCompanyStreetNameAndNumber = entity.GetValue<string>("KYCBeneficialOwnerTwoCompanyStreetNameAndNumber");
            var KYCBeneficialOwnerTwoCompanyPostcodeAndTownOrCity = entity.GetValue<string>("KYCBeneficialOwnerTwoCompanyPostcodeAndTownOrCity");
            var KYCBeneficialOwnerTwoCompanyCountry = entity.GetValue<string>("KYCBeneficialOwnerTwoCompanyCountry");
            var KYCBeneficialOwnerTwoSpouseOrPartnerOccupation = entity.GetValue<string>("KYCBeneficialOwnerTwoSpouseOrPartnerOccupation");
            var KYCBeneficialOwnerTwoEstimatedTotalProperty = entity.GetValue<string>("KYCBeneficialOwnerTwoEstimatedTotalProperty");
            var IsKYCBeneficialOwnerTwoAssetsRealEstate = entity.GetValue<bool>("IsKYCBeneficialOwnerTwoAssetsRealEstate");
            var KYCBeneficialOwnerTwoAssetsRealEstatePercentage = entity.GetValue<string>("KYCBeneficialOwnerTwoAssetsRealEstatePercentage");
            var IsKYCBeneficialOwnerTwoAssetsSecurities = entity.GetValue<bool>("IsKYCBeneficialOwnerTwoAssetsSecurities");
            var KYCBeneficialOwnerTwoAssetsSecuritiesPercentage = entity.GetValue<string>("KYCBeneficialOwnerTwoAssetsSecuritiesPercentage");
            var IsKYCBeneficialOwnerTwoAssetsInsurance = entity.GetValue<bool>("IsKYCBeneficialOwnerTwoAssetsInsurance");
            var KYCBeneficialOwnerTwoAssetsInsurancePercentage = entity.GetValue<string>("KYCBeneficialOwnerTwoAssetsInsurancePercentage");
            var IsKYCBeneficialOwnerTwoAssetsOther = entity.GetValue<bool>("IsKYCBeneficialOwnerTwoAssetsOther");
            var KYCBeneficialOwnerTwoAssetsOtherDescription = entity.GetValue<string>("KYCBeneficialOwnerTwoAssetsOtherDescription");
            var KYCBeneficialOwnerTwoAssetsOtherPercentage = entity.GetValue<string>("KYCBeneficialOwnerTwoAssetsOtherPercentage");
            var KYCBeneficialOwnerTwoNetAnnualIncome = entity.GetValue<string>("KYCBeneficialOwnerTwoNetAnnualIncome");
            var KYCBeneficialOwnerTwoNetAnnualIncomeAmount = entity.GetValue<string>("KYCBeneficialOwnerTwoNetAnnualIncomeAmount");
            var KYCBeneficialOwnerTwoDonationOrGift = entity.GetValue<string>("KYCBeneficialOwnerTwoDonationOrGift");
            var KYCBeneficialOwnerTwoDonationOrGiftDate = entity.GetValue<DateTime>("KYCBeneficialOwnerTwoDonationOrGiftDate");
            var KYCBeneficialOwnerTwoNatureOfTheTransaction = entity.GetValue<string>("KYCBeneficialOwnerTwoNatureOfTheTransaction");
            var KYCBeneficialOwnerTwoRelationWithDonar = entity.GetValue<string>("KYCBeneficialOwnerTwoRelationWithDonar");
            var KYCBeneficialOwnerTwoFundsGeographicOrigin = entity.GetValue<string>("KYCBeneficialOwnerTwoFundsGeographicOrigin");
            var IsKYCBeneficialOwnerTwoFEOSavings = entity.GetValue<bool>("IsKYCBeneficialOwnerTwoFEOSavings");
            var IsKYCBeneficialOwnerTwoFEOProfessionalOrigin = entity.GetValue<bool>("IsKYCBeneficialOwnerTwoFEOProfessionalOrigin");
            var KYCBeneficialOwnerTwoFEOProfessionalOriginName = entity.GetValue<string>("KYCBeneficialOwnerTwoFEOProfessionalOriginName");
            var IsKYCBeneficialOwnerTwoFEOFamilyOrigin = entity.GetValue<bool>("IsKYCBeneficialOwnerTwoFEOFamilyOrigin");
            var KYCBeneficialOwnerTwoFEOFamilyOriginName = entity.GetValue<string>("KYCBeneficialOwnerTwoFEOFamilyOriginName");
            var IsKYCBeneficialOwnerTwoFEOOther = entity.GetValue<bool>("IsKYCBeneficialOwnerTwoFEOOther");
            var KYCBeneficialOwnerTwoFEOOtherName = entity.GetValue<string>("KYCBeneficialOwnerTwoFEOOtherName");
            var IsKYCBeneficialOwnerTwoSavingsNatureInheritance = entity.GetValue<bool>("IsKYCBeneficialOwnerTwoSavingsNatureInheritance");
            var KYCBeneficialOwnerTwoNatureOfTheInheritance = entity.GetValue<string>("KYCBeneficialOwnerTwoNatureOfTheInheritance");
            var KYCBeneficialOwnerTwoDateOfDeath = entity.GetValue<DateTime>("KYCBeneficialOwnerTwoDateOfDeath");
            var KYCBeneficialOwnerTwoInheritanceAmount = entity.GetValue<string>("KYCBeneficialOwnerTwoInheritanceAmount");
            var KYCBeneficialOwnerTwoInheritanceCurrency = entity.GetValue<string>("KYCBeneficialOwnerTwoInheritanceCurrency");
            var KYCBeneficialOwnerTwoRelationshipToDeceased = entity.GetValue<string>("KYCBeneficialOwnerTwoRelationshipToDeceased");
            var IsKYCBeneficialOwnerTwoSavingsNatureSpeculativeGains = entity.GetValue<bool>("IsKYCBeneficialOwnerTwoSavingsNatureSpeculativeGains");
            var KYCBeneficialOwnerTwoDateOfTransaction = entity.GetValue<DateTime>("KYCBeneficialOwnerTwoDateOfTransaction");
            var KYCBeneficialOwnerTwoSpeculativeGainsransaction = entity.GetValue<string>("KYCBeneficialOwnerTwoSpeculativeGainsransaction");
            var IsKYCBeneficialOwnerTwoSavingsNatureOther = entity.GetValue<bool>("IsKYCBeneficialOwnerTwoSavingsNatureOther");
            var KYCBeneficialOwnerTwoSavingsNatureOtherName = entity.GetValue<string>("KYCBeneficialOwnerTwoSavingsNatureOtherName");
            // Add-third answer for beneficial owners. It is checked, and has any effect, only when
            // the add-second answer is "YES". With add-second "NO", a "YES" here opens nothing.
            var KYCAddThirdBeneficialOwner = entity.GetValue<string>("KYCAddThirdBeneficialOwner");
            var KYCBeneficialOwnerThreeOccupation = entity.GetValue<string>("KYCBeneficialOwnerThreeOccupation");
            var KYCBeneficialOwnerThreeOccupationOther = entity.GetValue<string>("KYCBeneficialOwnerThreeOccupationOther");
            var KYCBeneficialOwnerThreeIncorporationDateOfBirth = entity.GetValue<DateTime>("KYCBeneficialOwnerThreeIncorporationDateOfBirth");
            var KYCBeneficialOwnerThreeOccupationDescription = entity.GetValue<string>("KYCBeneficialOwnerThreeOccupationDescription");
            var KYCBeneficialOwnerThreeEmployeeOrCompanyName = entity.GetValue<string>("KYCBeneficialOwnerThreeEmployeeOrCompanyName");
            var KYCBeneficialOwnerThreeCompanySectorOrActivity = entity.GetValue<string>("KYCBeneficialOwnerThreeCompanySectorOrActivity");
            var KYCBeneficialOwnerThreeCompanyStreetNameAndNumber = entity.GetValue<string>("KYCBeneficialOwnerThreeCompanyStreetNameAndNumber");
            var KYCBeneficialOwnerThreeCompanyPostcodeAndTownOrCity = entity.GetValue<string>("KYCBeneficialOwnerThreeCompanyPostcodeAndTownOrCity");
            var KYCBeneficialOwnerThreeCompanyCountry = entity.GetValue<string>("KYCBeneficialOwnerThreeCompanyCountry");
            var KYCBeneficialOwnerThreeSpouseOrPartnerOccupation = entity.GetValue<string>("KYCBeneficialOwnerThreeSpouseOrPartnerOccupation");
            var KYCBeneficialOwnerThreeEstimatedTotalProperty = entity.GetValue<string>("KYCBeneficialOwnerThreeEstimatedTotalProperty");
            var IsKYCBeneficialOwnerThreeAssetsRealEstate = entity.GetValue<bool>("IsKYCBeneficialOwnerThreeAssetsRealEstate");
            var KYCBeneficialOwnerThreeAssetsRealEstatePercentage = entity.GetValue<string>("KYCBeneficialOwnerThreeAssetsRealEstatePercentage");
            // The third beneficial owner's securities percentage check is gated on this flag, read
            // under the key IsPEsecuritiePercentageBeneficialOwner3. No
            // IsKYCBeneficialOwnerThreeAssetsSecurities key is read anywhere in this method.
            // Whatever the form stores under that other name has no effect on that check.
            var IsPEsecuritiePercentageBeneficialOwner3 = entity.GetValue<bool>("IsPEsecuritiePercentageBeneficialOwner3");
            var KYCBeneficialOwnerThreeAssetsSecuritiesPercentage = entity.GetValue<string>("KYCBeneficialOwnerThreeAssetsSecuritiesPercentage");
            var IsKYCBeneficialOwnerThreeAssetsInsurance = entity.GetValue<bool>("IsKYCBeneficialOwnerThreeAssetsInsurance");
            var KYCBeneficialOwnerThreeAssetsInsurancePercentage = entity.GetValue<string>("KYCBeneficialOwnerThreeAssetsInsurancePercentage");
            var IsKYCBeneficialOwnerThreeAssetsOther = entity.GetValue<bool>("IsKYCBeneficialOwnerThreeAssetsOther");
            var KYCBeneficialOwnerThreeAssetsOtherDescription = entity.GetValue<string>("KYCBeneficialOwnerThreeAssetsOtherDescription");
            var KYCBeneficialOwnerThreeAssetsOtherPercentage = entity.GetValue<string>("KYCBeneficialOwnerThreeAssetsOtherPercentage");
            var KYCBeneficialOwnerThreeNetAnnualIncome = entity.GetValue<string>("KYCBeneficialOwnerThreeNetAnnualIncome");
            var KYCBeneficialOwnerThreeNetAnnualIncomeAmount = entity.GetValue<string>("KYCBeneficialOwnerThreeNetAnnualIncomeAmount");
            var KYCBeneficialOwnerThreeDonationOrGift = entity.GetValue<string>("KYCBeneficialOwnerThreeDonationOrGift");
            var KYCBeneficialOwnerThreeDonationOrGiftDate = entity.GetValue<DateTime>("KYCBeneficialOwnerThreeDonationOrGiftDate");
            var KYCBeneficialOwnerThreeNatureOfTheTransaction = entity.GetValue<string>("KYCBeneficialOwnerThreeNatureOfTheTransaction");
            var KYCBeneficialOwnerThreeRelationWithDonar = entity.GetValue<string>("KYCBeneficialOwnerThreeRelationWithDonar");
            var KYCBeneficialOwnerThreeFundsGeographicOrigin = entity.GetValue<string>("KYCBeneficialOwnerThreeFundsGeographicOrigin");
            var IsKYCBeneficialOwnerThreeFEOSavings = entity.GetValue<bool>("IsKYCBeneficialOwnerThreeFEOSavings");
            var IsKYCBeneficialOwnerThreeFEOProfessionalOrigin = entity.GetValue<bool>("IsKYCBeneficialOwnerThreeFEOProfessionalOrigin");
            var KYCBeneficialOwnerThreeFEOProfessionalOriginName = entity.GetValue<string>("KYCBeneficialOwnerThreeFEOProfessionalOriginName");
            var IsKYCBeneficialOwnerThreeFEOFamilyOrigin = entity.GetValue<bool>("IsKYCBeneficialOwnerThreeFEOFamilyOrigin");
            var KYCBeneficialOwnerThreeFEOFamilyOriginName = entity.GetValue<string>("KYCBeneficialOwnerThreeFEOFamilyOriginName");
            var IsKYCBeneficialOwnerThreeFEOOther = entity.GetValue<bool>("IsKYCBeneficialOwnerThreeFEOOther");
            var KYCBeneficialOwnerThreeFEOOtherName = entity.GetValue<string>("KYCBeneficialOwnerThreeFEOOtherName");
            var IsKYCBeneficialOwnerThreeSavingsNatureInheritance = entity.GetValue<bool>("IsKYCBeneficialOwnerThreeSavingsNatureInheritance");
            var KYCBeneficialOwnerThreeNatureOfTheInheritance = entity.GetValue<string>("KYCBeneficialOwnerThreeNatureOfTheInheritance");
            var KYCBeneficialOwnerThreeDateOfDeath = entity.GetValue<DateTime>("KYCBeneficialOwnerThreeDateOfDeath");
            var KYCBeneficialOwnerThreeInheritanceAmount = entity.GetValue<string>("KYCBeneficialOwnerThreeInheritanceAmount");
            var KYCBeneficialOwnerThreeInheritanceCurrency = entity.GetValue<string>("KYCBeneficialOwnerThreeInheritanceCurrency");
            var KYCBeneficialOwnerThreeRelationshipToDeceased = entity.GetValue<string>("KYCBeneficialOwnerThreeRelationshipToDeceased");
            var IsKYCBeneficialOwnerThreeSavingsNatureSpeculativeGains = entity.GetValue<bool>("IsKYCBeneficialOwnerThreeSavingsNatureSpeculativeGains");
            var KYCBeneficialOwnerThreeDateOfTransaction = entity.GetValue<DateTime>("KYCBeneficialOwnerThreeDateOfTransaction");
            var KYCBeneficialOwnerThreeSpeculativeGainsransaction = entity.GetValue<string>("KYCBeneficialOwnerThreeSpeculativeGainsransaction");
            var IsKYCBeneficialOwnerThreeSavingsNatureOther = entity.GetValue<bool>("IsKYCBeneficialOwnerThreeSavingsNatureOther");
            var KYCBeneficialOwnerThreeSavingsNatureOtherName = entity.GetValue<string>("KYCBeneficialOwnerThreeSavingsNatureOtherName");
            // Add-fourth answer for beneficial owners. It is reached only when the add-second and
            // add-third answers are both "YES". The fourth owner's checks need all three to be
            // "YES".
            var KYCAddFourthBeneficialOwner = entity.GetValue<string>("KYCAddFourthBeneficialOwner");
            var KYCBeneficialOwnerFourOccupation = entity.GetValue<string>("KYCBeneficialOwnerFourOccupation");
            var KYCBeneficialOwnerFourOccupationOther = entity.GetValue<string>("KYCBeneficialOwnerFourOccupationOther");
            var KYCBeneficialOwnerFourIncorporationDateOfBirth = entity.GetValue<DateTime>("KYCBeneficialOwnerFourIncorporationDateOfBirth");
            var KYCBeneficialOwnerFourOccupationDescription = entity.GetValue<string>("KYCBeneficialOwnerFourOccupationDescription");
            var KYCBeneficialOwnerFourEmployeeOrCompanyName = entity.GetValue<string>("KYCBeneficialOwnerFourEmployeeOrCompanyName");
            var KYCBeneficialOwnerFourCompanySectorOrActivity = entity.GetValue<string>("KYCBeneficialOwnerFourCompanySectorOrActivity");
            var KYCBeneficialOwnerFourCompanyStreetNameAndNumber = entity.GetValue<string>("KYCBeneficialOwnerFourCompanyStreetNameAndNumber");
            var KYCBeneficialOwnerFourCompanyPostcodeAndTownOrCity = entity.GetValue<string>("KYCBeneficialOwnerFourCompanyPostcodeAndTownOrCity");
            var KYCBeneficialOwnerFourCompanyCountry = entity.GetValue<string>("KYCBeneficialOwnerFourCompanyCountry");
            var KYCBeneficialOwnerFourSpouseOrPartnerOccupation = entity.GetValue<string>("KYCBeneficialOwnerFourSpouseOrPartnerOccupation");
            var KYCBeneficialOwnerFourEstimatedTotalProperty = entity.GetValue<string>("KYCBeneficialOwnerFourEstimatedTotalProperty");
            var IsKYCBeneficialOwnerFourAssetsRealEstate = entity.GetValue<bool>("IsKYCBeneficialOwnerFourAssetsRealEstate");
            var KYCBeneficialOwnerFourAssetsRealEstatePercentage = entity.GetValue<string>("KYCBeneficialOwnerFourAssetsRealEstatePercentage");
            var IsKYCBeneficialOwnerFourAssetsSecurities = entity.GetValue<bool>("IsKYCBeneficialOwnerFourAssetsSecurities");
            var KYCBeneficialOwnerFourAssetsSecuritiesPercentage = entity.GetValue<string>("KYCBeneficialOwnerFourAssetsSecuritiesPercentage");
            var IsKYCBeneficialOwnerFourAssetsInsurance = entity.GetValue<bool>("IsKYCBeneficialOwnerFourAssetsInsurance");
            var KYCBeneficialOwnerFourAssetsInsurancePercentage = entity.GetValue<string>("KYCBeneficialOwnerFourAssetsInsurancePercentage");
            var IsKYCBeneficialOwnerFourAssetsOther = entity.GetValue<bool>("IsKYCBeneficialOwnerFourAssetsOther");
            var KYCBeneficialOwnerFourAssetsOtherDescription = entity.GetValue<string>("KYCBeneficialOwnerFourAssetsOtherDescription");
            var KYCBeneficialOwnerFourAssetsOtherPercentage = entity.GetValue<string>("KYCBeneficialOwnerFourAssetsOtherPercentage");
            var KYCBeneficialOwnerFourNetAnnualIncome = entity.GetValue<string>("KYCBeneficialOwnerFourNetAnnualIncome");
            var KYCBeneficialOwnerFourNetAnnualIncomeAmount = entity.GetValue<string>("KYCBeneficialOwnerFourNetAnnualIncomeAmount");
            var KYCBeneficialOwnerFourDonationOrGift = entity.GetValue<string>("KYCBeneficialOwnerFourDonationOrGift");
            var KYCBeneficialOwnerFourDonationOrGiftDate = entity.GetValue<DateTime>("KYCBeneficialOwnerFourDonationOrGiftDate");
            var KYCBeneficialOwnerFourNatureOfTheTransaction = entity.GetValue<string>("KYCBeneficialOwnerFourNatureOfTheTransaction");
            var KYCBeneficialOwnerFourRelationWithDonar = entity.GetValue<string>("KYCBeneficialOwnerFourRelationWithDonar");
            var KYCBeneficialOwnerFourFundsGeographicOrigin = entity.GetValue<string>("KYCBeneficialOwnerFourFundsGeographicOrigin");
            var IsKYCBeneficialOwnerFourFEOSavings = entity.GetValue<bool>("IsKYCBeneficialOwnerFourFEOSavings");
            var IsKYCBeneficialOwnerFourFEOProfessionalOrigin = entity.GetValue<bool>("IsKYCBeneficialOwnerFourFEOProfessionalOrigin");
            var KYCBeneficialOwnerFourFEOProfessionalOriginName = entity.GetValue<string>("KYCBeneficialOwnerFourFEOProfessionalOriginName");
            var IsKYCBeneficialOwnerFourFEOFamilyOrigin = entity.GetValue<bool>("IsKYCBeneficialOwnerFourFEOFamilyOrigin");
            var KYCBeneficialOwnerFourFEOFamilyOriginName = entity.GetValue<string>("KYCBeneficialOwnerFourFEOFamilyOriginName");
            var IsKYCBeneficialOwnerFourFEOOther = entity.GetValue<bool>("IsKYCBeneficialOwnerFourFEOOther");
            var KYCBeneficialOwnerFourFEOOtherName = entity.GetValue<string>("KYCBeneficialOwnerFourFEOOtherName");
            var IsKYCBeneficialOwnerFourSavingsNatureInheritance = entity.GetValue<bool>("IsKYCBeneficialOwnerFourSavingsNatureInheritance");
            var KYCBeneficialOwnerFourNatureOfTheInheritance = entity.GetValue<string>("KYCBeneficialOwnerFourNatureOfTheInheritance");
            var KYCBeneficialOwnerFourDateOfDeath = entity.GetValue<DateTime>("KYCBeneficialOwnerFourDateOfDeath");
            var KYCBeneficialOwnerFourInheritanceAmount = entity.GetValue<string>("KYCBeneficialOwnerFourInheritanceAmount");
            var KYCBeneficialOwnerFourInheritanceCurrency = entity.GetValue<string>("KYCBeneficialOwnerFourInheritanceCurrency");
            var KYCBeneficialOwnerFourRelationshipToDeceased = entity.GetValue<string>("KYCBeneficialOwnerFourRelationshipToDeceased");
            var IsKYCBeneficialOwnerFourSavingsNatureSpeculativeGains = entity.GetValue<bool>("IsKYCBeneficialOwnerFourSavingsNatureSpeculativeGains");
            var KYCBeneficialOwnerFourDateOfTransaction = entity.GetValue<DateTime>("KYCBeneficialOwnerFourDateOfTransaction");
            var KYCBeneficialOwnerFourSpeculativeGainsransaction = entity.GetValue<string>("KYCBeneficialOwnerFourSpeculativeGainsransaction");
            var IsKYCBeneficialOwnerFourSavingsNatureOther = entity.GetValue<bool>("IsKYCBeneficialOwnerFourSavingsNatureOther");
            var KYCBeneficialOwnerFourSavingsNatureOtherName = entity.GetValue<string>("KYCBeneficialOwnerFourSavingsNatureOtherName");
            // Bank transfer switch. When true, the bank name, IBAN, account holder type and
            // account type are required. The holder type then decides whether the holder's
            // personal details are required too. When false, none of the bank fields is checked.
            var IsKYCPaymentMethodBankTransfer = entity.GetValue<bool>("IsKYCPaymentMethodBankTransfer");
            var KYCPaymentMethodBankName = entity.GetValue<string>("KYCPaymentMethodBankName");
            var KYCPaymentMethodIBAN = entity.GetValue<string>("KYCPaymentMethodIBAN");
            // Account holder type. Only the exact value "MUTUAL_ACCOUNT" brings in the holder's
            // surname, first name, date, street, postcode, country and relation. Any other value,
            // including null, requires none of them beyond the type itself.
            var KYCPaymentMethodAccountHolderType = entity.GetValue<string>("KYCPaymentMethodAccountHolderType");
            var KYCPaymentMethodAccountHolderSurname = entity.GetValue<string>("KYCPaymentMethodAccountHolderSurname");
            var KYCPaymentMethodAccountHolderFirstName = entity.GetValue<string>("KYCPaymentMethodAccountHolderFirstName");
            var KYCPaymentMethodIncorporationDate = entity.GetValue<DateTime>("KYCPaymentMethodIncorporationDate");
            var KYCPaymentMethodAccountHolderStreet = entity.GetValue<string>("KYCPaymentMethodAccountHolderStreet");
            var KYCPaymentMethodAccountHolderPostcode = entity.GetValue<string>("KYCPaymentMethodAccountHolderPostcode");
            var KYCPaymentMethodAccountHolderCountry = entity.GetValue<string>("KYCPaymentMethodAccountHolderCountry");
            var KYCPaymentMethodAccountHolderRelation = entity.GetValue<string>("KYCPaymentMethodAccountHolderRelation");
            var KYCPaymentMethodAccountType = entity.GetValue<string>("KYCPaymentMethodAccountType");
            var IsKYCPaymentMethodInternalTransfer = entity.GetValue<bool>("IsKYCPaymentMethodInternalTransfer");
            // Other payment method switch. When true, only the name of that method is required. It
            // is checked independently of the bank transfer switch, so both can be true at once
            // and each adds its own checks.
            var IsKYCPaymentMethodOther = entity.GetValue<bool>("IsKYCPaymentMethodOther");
            var KYCPaymentMethodOtherName = entity.GetValue<string>("KYCPaymentMethodOtherName");
            // Politically exposed person answer and details. The answer is required for every
            // entity, with no switch. Three details are required whenever the answer is not "NO".
            // Four more are required only when the answer is exactly "YES_RELATIVE".
            var KYCPoliticallyExposedPerson = entity.GetValue<string>("KYCPoliticallyExposedPerson");
            var KYCPoliticallyExposedPersonDuration = entity.GetValue<string>("KYCPoliticallyExposedPersonDuration");
            var KYCPoliticallyExposedPersonCountry = entity.GetValue<string>("KYCPoliticallyExposedPersonCountry");
            var KYCPoliticallyExposedPersonOrganisation = entity.GetValue<string>("KYCPoliticallyExposedPersonOrganisation");
            var KYCPoliticallyExposedPersonFirstName = entity.GetValue<string>("KYCPoliticallyExposedPersonFirstName");
            var KYCPoliticallyExposedPersondateOfBirth = entity.GetValue<DateTime>("KYCPoliticallyExposedPersondateOfBirth");
            var KYCPoliticallyExposedPersonNationality = entity.GetValue<string>("KYCPoliticallyExposedPersonNationality");
            var KYCPoliticallyExposedPersonRelationship = entity.GetValue<string>("KYCPoliticallyExposedPersonRelationship");

            // Start of the first policyholder checks. Each rule sits in its own block that repeats
            // its full gate, so a rule can be moved or removed without touching the others. The
            // cost is that changing a gate means editing every block that copies it. The blocks
            // for later persons repeat these with longer gates.
            if (KYCInformationPolicyholder)
            {
                // The text rule used throughout. A value fails when it is null or empty, or when
                // IsTextLengthValid returns false. Because || short-circuits, IsTextLengthValid is
                // only called on non-empty text. For example, null fails on the first test, ""
                // fails on the first test, and "Engineer" fails only if the length check rejects
                // it.
                if (string.IsNullOrEmpty(KYCPolicyholderOneOccupation) || !KYCPolicyholderOneOccupation.IsTextLengthValid())
                {
                    // The property name comes from nameof on the local, and each local's name
                    // matches the key it was read with, so the caller sees the same name it
                    // stored. Every failure carries the same generic message. The property name is
                    // therefore the only thing that tells a caller which field failed.
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderOneOccupation), "Validation failed."));
                }
            }

            // The occupation-other text is required only when the occupation is exactly "OTHER".
            // The gate repeats the section switch, so with the switch off nothing is checked even
            // if the occupation is "OTHER".
            if (KYCInformationPolicyholder && KYCPolicyholderOneOccupation == "OTHER")
            {
                if (string.IsNullOrEmpty(KYCPolicyholderOneOccupationOther) || !KYCPolicyholderOneOccupationOther.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderOneOccupationOther), "Validation failed."));
                }
            }

            // Date rule. A failure is added exactly when IsValidDate returns false. There is no
            // separate emptiness test, because the local is a DateTime.
            if (KYCInformationPolicyholder)
            {
                if (KYCPolicyholderOneIncorporationDateOfBirth.IsValidDate() == false)
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderOneIncorporationDateOfBirth), "Validation failed."));
                }
            }

            // This block and the seven after it require, under the section switch alone, the
            // occupation description, employee or company name, sector or activity, company
            // street, postcode and town, country, spouse or partner occupation, and estimated
            // total property. Each fails independently, so a blank policyholder with the switch on
            // collects one failure per field.
            if (KYCInformationPolicyholder)
            {
                if (string.IsNullOrEmpty(KYCPolicyholderOneOccupationDescription) || !KYCPolicyholderOneOccupationDescription.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderOneOccupationDescription), "Validation failed."));
                }
            }

            if (KYCInformationPolicyholder)
            {
                if (string.IsNullOrEmpty(KYCPolicyholderOneEmployeeOrCompanyName) || !KYCPolicyholderOneEmployeeOrCompanyName.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderOneEmployeeOrCompanyName), "Validation failed."));
                }
            }

            if (KYCInformationPolicyholder)
            {
                if (string.IsNullOrEmpty(KYCPolicyholderOneCompanySectorOrActivity) || !KYCPolicyholderOneCompanySectorOrActivity.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderOneCompanySectorOrActivity), "Validation failed."));
                }
            }

            if (KYCInformationPolicyholder)
            {
                if (string.IsNullOrEmpty(KYCPolicyholderOneCompanyStreetNameAndNumber) || !KYCPolicyholderOneCompanyStreetNameAndNumber.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderOneCompanyStreetNameAndNumber), "Validation failed."));
                }
            }

            if (KYCInformationPolicyholder)
            {
                if (string.IsNullOrEmpty(KYCPolicyholderOneCompanyPostcodeAndTownOrCity) || !KYCPolicyholderOneCompanyPostcodeAndTownOrCity.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderOneCompanyPostcodeAndTownOrCity), "Validation failed."));
                }
            }

            if (KYCInformationPolicyholder)
            {
                if (string.IsNullOrEmpty(KYCPolicyholderOneCompanyCountry) || !KYCPolicyholderOneCompanyCountry.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderOneCompanyCountry), "Validation failed."));
                }
            }

            if (KYCInformationPolicyholder)
            {
                if (string.IsNullOrEmpty(KYCPolicyholderOneSpouseOrPartnerOccupation) || !KYCPolicyholderOneSpouseOrPartnerOccupation.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderOneSpouseOrPartnerOccupation), "Validation failed."));
                }
            }

            if (KYCInformationPolicyholder)
            {
                if (string.IsNullOrEmpty(KYCPolicyholderOneEstimatedTotalProperty) || !KYCPolicyholderOneEstimatedTotalProperty.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderOneEstimatedTotalProperty), "Validation failed."));
                }
            }

            // Real estate percentage, required only when its flag is true. For example, flag true
            // with percentage "" adds one failure. Flag false with percentage "" adds nothing,
            // because the gate is false before the text is examined.
            if (KYCInformationPolicyholder && IsKYCPolicyholderOneAssetsRealEstate)
            {
                if (string.IsNullOrEmpty(KYCPolicyholderOneAssetsRealEstatePercentage) || !KYCPolicyholderOneAssetsRealEstatePercentage.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderOneAssetsRealEstatePercentage), "Validation failed."));
                }
            }

            // Securities percentage, gated on its own flag. It does not depend on the real estate
            // or insurance flags.
            if (KYCInformationPolicyholder && IsKYCPolicyholderOneAssetsSecurities)
            {
                if (string.IsNullOrEmpty(KYCPolicyholderOneAssetsSecuritiesPercentage) || !KYCPolicyholderOneAssetsSecuritiesPercentage.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderOneAssetsSecuritiesPercentage), "Validation failed."));
                }
            }

            // Insurance percentage, gated on its own flag. All three typed percentages can be
            // required at once.
            if (KYCInformationPolicyholder && IsKYCPolicyholderOneAssetsInsurance)
            {
                if (string.IsNullOrEmpty(KYCPolicyholderOneAssetsInsurancePercentage) || !KYCPolicyholderOneAssetsInsurancePercentage.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderOneAssetsInsurancePercentage), "Validation failed."));
                }
            }

            // The other-asset description is required only when the other flag is true. With the
            // flag true and the description blank, a failure is added here.
            if (KYCInformationPolicyholder && IsKYCPolicyholderOneAssetsOther)
            {
                if (string.IsNullOrEmpty(KYCPolicyholderOneAssetsOtherDescription) || !KYCPolicyholderOneAssetsOtherDescription.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderOneAssetsOtherDescription), "Validation failed."));
                }
            }

            // For the first policyholder, the other percentage is required whenever the
            // description is non-empty, whether or not the other flag is set. For example, flag
            // false with description "Art" and percentage "" adds a percentage failure. Flag true
            // with description "" adds a description failure above but no percentage failure here.
            if (KYCInformationPolicyholder && !string.IsNullOrEmpty(KYCPolicyholderOneAssetsOtherDescription))
            {
                if (string.IsNullOrEmpty(KYCPolicyholderOneAssetsOtherPercentage) || !KYCPolicyholderOneAssetsOtherPercentage.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderOneAssetsOtherPercentage), "Validation failed."));
                }
            }

            // Income band, required under the section switch alone. Its exact value also decides
            // the block that follows.
            if (KYCInformationPolicyholder)
            {
                if (string.IsNullOrEmpty(KYCPolicyholderOneNetAnnualIncome) || !KYCPolicyholderOneNetAnnualIncome.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderOneNetAnnualIncome), "Validation failed."));
                }
            }

            // The amount is required only for the exact top-band value. For example, band
            // "EUR_GREATER_THAN_150000" with a null amount adds one failure. Any other non-empty
            // band with a null amount adds none, and the amount's content is not examined.
            if (KYCInformationPolicyholder && KYCPolicyholderOneNetAnnualIncome == "EUR_GREATER_THAN_150000")
            {
                if (string.IsNullOrEmpty(KYCPolicyholderOneNetAnnualIncomeAmount) || !KYCPolicyholderOneNetAnnualIncomeAmount.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderOneNetAnnualIncomeAmount), "Validation failed."));
                }
            }

            // Donation answer, required under the section switch alone. The next three blocks read
            // its value.
            if (KYCInformationPolicyholder)
            {
                if (string.IsNullOrEmpty(KYCPolicyholderOneDonationOrGift) || !KYCPolicyholderOneDonationOrGift.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderOneDonationOrGift), "Validation failed."));
                }
            }

            // Donation date, checked only when the donation answer is exactly "YES". For any other
            // answer, the date is never passed to IsValidDate.
            if (KYCInformationPolicyholder && KYCPolicyholderOneDonationOrGift == "YES")
            {
                if (KYCPolicyholderOneDonationOrGiftDate.IsValidDate() == false)
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderOneDonationOrGiftDate), "Validation failed."));
                }
            }

            // Nature of the transaction, gated like the donation date. It uses the text rule, so a
            // blank value under "YES" fails.
            if (KYCInformationPolicyholder && KYCPolicyholderOneDonationOrGift == "YES")
            {
                if (string.IsNullOrEmpty(KYCPolicyholderOneNatureOfTheTransaction) || !KYCPolicyholderOneNatureOfTheTransaction.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderOneNatureOfTheTransaction), "Validation failed."));
                }
            }

            // Relation with the donor, the third field under the "YES" donation gate. A "YES" with
            // all three donation details failing adds three failures on top of any others.
            if (KYCInformationPolicyholder && KYCPolicyholderOneDonationOrGift == "YES")
            {
                if (string.IsNullOrEmpty(KYCPolicyholderOneRelationWithDonar) || !KYCPolicyholderOneRelationWithDonar.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderOneRelationWithDonar), "Validation failed."));
                }
            }

            // Funds geographic origin, required under the section switch with no other condition.
            if (KYCInformationPolicyholder)
            {
                if (string.IsNullOrEmpty(KYCPolicyholderOneFundsGeographicOrigin) || !KYCPolicyholderOneFundsGeographicOrigin.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderOneFundsGeographicOrigin), "Validation failed."));
                }
            }

            // The professional-origin name needs three conditions to be true: the section switch,
            // the savings flag and the professional-origin flag. If any one is false, the name is
            // not examined.
            if (KYCInformationPolicyholder && IsKYCPolicyholderOneFEOSavings && IsKYCPolicyholderOneFEOProfessionalOrigin)
            {
                if (string.IsNullOrEmpty(KYCPolicyholderOneFEOProfessionalOriginName) || !KYCPolicyholderOneFEOProfessionalOriginName.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderOneFEOProfessionalOriginName), "Validation failed."));
                }
            }

            // Family-origin name, same pattern with the family-origin flag. The three sub-flags
            // are tested separately, so any combination can be required together.
            if (KYCInformationPolicyholder && IsKYCPolicyholderOneFEOSavings && IsKYCPolicyholderOneFEOFamilyOrigin)
            {
                if (string.IsNullOrEmpty(KYCPolicyholderOneFEOFamilyOriginName) || !KYCPolicyholderOneFEOFamilyOriginName.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderOneFEOFamilyOriginName), "Validation failed."));
                }
            }

            // Other-origin name, same pattern with the FEO other flag. Savings true with all three
            // sub-flags true requires all three names.
            if (KYCInformationPolicyholder && IsKYCPolicyholderOneFEOSavings && IsKYCPolicyholderOneFEOOther)
            {
                if (string.IsNullOrEmpty(KYCPolicyholderOneFEOOtherName) || !KYCPolicyholderOneFEOOtherName.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderOneFEOOtherName), "Validation failed."));
                }
            }

            // First of the five inheritance blocks. All five share the same gate, so turning the
            // flag on makes all of them required together.
            if (KYCInformationPolicyholder && IsKYCPolicyholderOneSavingsNatureInheritance)
            {
                if (string.IsNullOrEmpty(KYCPolicyholderOneNatureOfTheInheritance) || !KYCPolicyholderOneNatureOfTheInheritance.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderOneNatureOfTheInheritance), "Validation failed."));
                }
            }

            // The date of death goes through IsValidDate only when the inheritance flag is true.
            // Otherwise its value is never inspected, however it was stored.
            if (KYCInformationPolicyholder && IsKYCPolicyholderOneSavingsNatureInheritance)
            {
                if (KYCPolicyholderOneDateOfDeath.IsValidDate() == false)
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderOneDateOfDeath), "Validation failed."));
                }
            }

            // Inheritance amount, checked as text. No numeric range or format is applied in this
            // method.
            if (KYCInformationPolicyholder && IsKYCPolicyholderOneSavingsNatureInheritance)
            {
                if (string.IsNullOrEmpty(KYCPolicyholderOneInheritanceAmount) || !KYCPolicyholderOneInheritanceAmount.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderOneInheritanceAmount), "Validation failed."));
                }
            }

            // Inheritance currency, checked as text under the same inheritance gate.
            if (KYCInformationPolicyholder && IsKYCPolicyholderOneSavingsNatureInheritance)
            {
                if (string.IsNullOrEmpty(KYCPolicyholderOneInheritanceCurrency) || !KYCPolicyholderOneInheritanceCurrency.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderOneInheritanceCurrency), "Validation failed."));
                }
            }

            // Relationship to the deceased, the last of the five inheritance fields.
            if (KYCInformationPolicyholder && IsKYCPolicyholderOneSavingsNatureInheritance)
            {
                if (string.IsNullOrEmpty(KYCPolicyholderOneRelationshipToDeceased) || !KYCPolicyholderOneRelationshipToDeceased.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderOneRelationshipToDeceased), "Validation failed."));
                }
            }

            // The speculative gains flag brings in the transaction date and the transaction text
            // below. Both are skipped when the flag is false.
            if (KYCInformationPolicyholder && IsKYCPolicyholderOneSavingsNatureSpeculativeGains)
            {
                if (KYCPolicyholderOneDateOfTransaction.IsValidDate() == false)
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderOneDateOfTransaction), "Validation failed."));
                }
            }

            // Speculative gains transaction text. The local and key share the spelling used in the
            // read above, and nameof reports it in that same form.
            if (KYCInformationPolicyholder && IsKYCPolicyholderOneSavingsNatureSpeculativeGains)
            {
                if (string.IsNullOrEmpty(KYCPolicyholderOneSpeculativeGainsransaction) || !KYCPolicyholderOneSpeculativeGainsransaction.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderOneSpeculativeGainsransaction), "Validation failed."));
                }
            }

            // Free-text name for an "other" savings nature, required only when its flag is true.
            // The inheritance, speculative gains and other flags are independent, so several can
            // be true and each adds its own requirements.
            if (KYCInformationPolicyholder && IsKYCPolicyholderOneSavingsNatureOther)
            {
                if (string.IsNullOrEmpty(KYCPolicyholderOneSavingsNatureOtherName) || !KYCPolicyholderOneSavingsNatureOtherName.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderOneSavingsNatureOtherName), "Validation failed."));
                }
            }

            // The add-second answer is required for the first policyholder. An empty answer fails
            // here. Because it is also not "YES", it turns off every second-policyholder check, so
            // only this one failure appears.
            if (KYCInformationPolicyholder)
            {
                if (string.IsNullOrEmpty(KYCAddSecondPolicyholder) || !KYCAddSecondPolicyholder.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCAddSecondPolicyholder), "Validation failed."));
                }
            }

            // Second policyholder section. Every block up to the add-third question repeats a
            // first-policyholder rule with an exact "YES" add-second answer added to its gate. For
            // example, switch on with answer "NO" adds no second-policyholder failures, even if
            // all those fields are blank.
            if (KYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES")
            {
                if (string.IsNullOrEmpty(KYCPolicyholderTwoOccupation) || !KYCPolicyholderTwoOccupation.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderTwoOccupation), "Validation failed."));
                }
            }

            // Occupation-other for the second policyholder needs the add answer "YES" and the
            // occupation exactly "OTHER", on top of the section switch.
            if (KYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCPolicyholderTwoOccupation == "OTHER")
            {
                if (string.IsNullOrEmpty(KYCPolicyholderTwoOccupationOther) || !KYCPolicyholderTwoOccupationOther.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderTwoOccupationOther), "Validation failed."));
                }
            }

            // The second policyholder's date goes through IsValidDate only under the add gate.
            if (KYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES")
            {
                if (KYCPolicyholderTwoIncorporationDateOfBirth.IsValidDate() == false)
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderTwoIncorporationDateOfBirth), "Validation failed."));
                }
            }

            // This block and the seven after it are the same eight always-required text fields as
            // for the first policyholder, now under the add-second gate.
            if (KYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES")
            {
                if (string.IsNullOrEmpty(KYCPolicyholderTwoOccupationDescription) || !KYCPolicyholderTwoOccupationDescription.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderTwoOccupationDescription), "Validation failed."));
                }
            }

            if (KYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES")
            {
                if (string.IsNullOrEmpty(KYCPolicyholderTwoEmployeeOrCompanyName) || !KYCPolicyholderTwoEmployeeOrCompanyName.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderTwoEmployeeOrCompanyName), "Validation failed."));
                }
            }

            if (KYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES")
            {
                if (string.IsNullOrEmpty(KYCPolicyholderTwoCompanySectorOrActivity) || !KYCPolicyholderTwoCompanySectorOrActivity.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderTwoCompanySectorOrActivity), "Validation failed."));
                }
            }

            if (KYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES")
            {
                if (string.IsNullOrEmpty(KYCPolicyholderTwoCompanyStreetNameAndNumber) || !KYCPolicyholderTwoCompanyStreetNameAndNumber.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderTwoCompanyStreetNameAndNumber), "Validation failed."));
                }
            }

            if (KYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES")
            {
                if (string.IsNullOrEmpty(KYCPolicyholderTwoCompanyPostcodeAndTownOrCity) || !KYCPolicyholderTwoCompanyPostcodeAndTownOrCity.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderTwoCompanyPostcodeAndTownOrCity), "Validation failed."));
                }
            }

            if (KYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES")
            {
                if (string.IsNullOrEmpty(KYCPolicyholderTwoCompanyCountry) || !KYCPolicyholderTwoCompanyCountry.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderTwoCompanyCountry), "Validation failed."));
                }
            }

            if (KYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES")
            {
                if (string.IsNullOrEmpty(KYCPolicyholderTwoSpouseOrPartnerOccupation) || !KYCPolicyholderTwoSpouseOrPartnerOccupation.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderTwoSpouseOrPartnerOccupation), "Validation failed."));
                }
            }

            if (KYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES")
            {
                if (string.IsNullOrEmpty(KYCPolicyholderTwoEstimatedTotalProperty) || !KYCPolicyholderTwoEstimatedTotalProperty.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderTwoEstimatedTotalProperty), "Validation failed."));
                }
            }

            // Asset percentages for the second policyholder follow the first's pattern. Each needs
            // the add gate and its own asset flag.
            if (KYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && IsKYCPolicyholderTwoAssetsRealEstate)
            {
                if (string.IsNullOrEmpty(KYCPolicyholderTwoAssetsRealEstatePercentage) || !KYCPolicyholderTwoAssetsRealEstatePercentage.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderTwoAssetsRealEstatePercentage), "Validation failed."));
                }
            }

            if (KYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && IsKYCPolicyholderTwoAssetsSecurities)
            {
                if (string.IsNullOrEmpty(KYCPolicyholderTwoAssetsSecuritiesPercentage) || !KYCPolicyholderTwoAssetsSecuritiesPercentage.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderTwoAssetsSecuritiesPercentage), "Validation failed."));
                }
            }

            if (KYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && IsKYCPolicyholderTwoAssetsInsurance)
            {
                if (string.IsNullOrEmpty(KYCPolicyholderTwoAssetsInsurancePercentage) || !KYCPolicyholderTwoAssetsInsurancePercentage.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderTwoAssetsInsurancePercentage), "Validation failed."));
                }
            }

            // Other-asset description for the second policyholder needs the add gate and the other
            // flag.
            if (KYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && IsKYCPolicyholderTwoAssetsOther)
            {
                if (string.IsNullOrEmpty(KYCPolicyholderTwoAssetsOtherDescription) || !KYCPolicyholderTwoAssetsOtherDescription.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderTwoAssetsOtherDescription), "Validation failed."));
                }
            }

            // As for the first policyholder, the second's other percentage is required whenever
            // the other description is non-empty, whatever the other flag holds. For example, flag
            // false with description "Art" and a blank percentage adds a failure here.
            if (KYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && !string.IsNullOrEmpty(KYCPolicyholderTwoAssetsOtherDescription))
            {
                if (string.IsNullOrEmpty(KYCPolicyholderTwoAssetsOtherPercentage) || !KYCPolicyholderTwoAssetsOtherPercentage.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderTwoAssetsOtherPercentage), "Validation failed."));
                }
            }

            // Income band for the second policyholder, required under the add gate.
            if (KYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES")
            {
                if (string.IsNullOrEmpty(KYCPolicyholderTwoNetAnnualIncome) || !KYCPolicyholderTwoNetAnnualIncome.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderTwoNetAnnualIncome), "Validation failed."));
                }
            }

            // The top-band amount for the second policyholder needs the add gate and the exact
            // top-band value.
            if (KYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCPolicyholderTwoNetAnnualIncome == "EUR_GREATER_THAN_150000")
            {
                if (string.IsNullOrEmpty(KYCPolicyholderTwoNetAnnualIncomeAmount) || !KYCPolicyholderTwoNetAnnualIncomeAmount.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderTwoNetAnnualIncomeAmount), "Validation failed."));
                }
            }

            // Donation answer for the second policyholder. Its exact "YES" opens the next three
            // blocks.
            if (KYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES")
            {
                if (string.IsNullOrEmpty(KYCPolicyholderTwoDonationOrGift) || !KYCPolicyholderTwoDonationOrGift.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderTwoDonationOrGift), "Validation failed."));
                }
            }

            // The donation date needs two exact "YES" answers, the add-second answer and the
            // donation answer, plus the section switch.
            if (KYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCPolicyholderTwoDonationOrGift == "YES")
            {
                if (KYCPolicyholderTwoDonationOrGiftDate.IsValidDate() == false)
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderTwoDonationOrGiftDate), "Validation failed."));
                }
            }

            if (KYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCPolicyholderTwoDonationOrGift == "YES")
            {
                if (string.IsNullOrEmpty(KYCPolicyholderTwoNatureOfTheTransaction) || !KYCPolicyholderTwoNatureOfTheTransaction.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderTwoNatureOfTheTransaction), "Validation failed."));
                }
            }

            if (KYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCPolicyholderTwoDonationOrGift == "YES")
            {
                if (string.IsNullOrEmpty(KYCPolicyholderTwoRelationWithDonar) || !KYCPolicyholderTwoRelationWithDonar.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderTwoRelationWithDonar), "Validation failed."));
                }
            }

            // Funds origin for the second policyholder, required under the add gate alone.
            if (KYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES")
            {
                if (string.IsNullOrEmpty(KYCPolicyholderTwoFundsGeographicOrigin) || !KYCPolicyholderTwoFundsGeographicOrigin.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderTwoFundsGeographicOrigin), "Validation failed."));
                }
            }

            // The second policyholder's FEO names need four conditions each: the section switch,
            // add-second "YES", the savings flag and the matching sub-flag.
            if (KYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && IsKYCPolicyholderTwoFEOSavings && IsKYCPolicyholderTwoFEOProfessionalOrigin)
            {
                if (string.IsNullOrEmpty(KYCPolicyholderTwoFEOProfessionalOriginName) || !KYCPolicyholderTwoFEOProfessionalOriginName.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderTwoFEOProfessionalOriginName), "Validation failed."));
                }
            }

            if (KYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && IsKYCPolicyholderTwoFEOSavings && IsKYCPolicyholderTwoFEOFamilyOrigin)
            {
                if (string.IsNullOrEmpty(KYCPolicyholderTwoFEOFamilyOriginName) || !KYCPolicyholderTwoFEOFamilyOriginName.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderTwoFEOFamilyOriginName), "Validation failed."));
                }
            }

            if (KYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && IsKYCPolicyholderTwoFEOSavings && IsKYCPolicyholderTwoFEOOther)
            {
                if (string.IsNullOrEmpty(KYCPolicyholderTwoFEOOtherName) || !KYCPolicyholderTwoFEOOtherName.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderTwoFEOOtherName), "Validation failed."));
                }
            }

            // Inheritance blocks for the second policyholder: five fields under the add gate and
            // the inheritance flag, in the same order as for the first.
            if (KYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && IsKYCPolicyholderTwoSavingsNatureInheritance)
            {
                if (string.IsNullOrEmpty(KYCPolicyholderTwoNatureOfTheInheritance) || !KYCPolicyholderTwoNatureOfTheInheritance.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderTwoNatureOfTheInheritance), "Validation failed."));
                }
            }

            if (KYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && IsKYCPolicyholderTwoSavingsNatureInheritance)
            {
                if (KYCPolicyholderTwoDateOfDeath.IsValidDate() == false)
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderTwoDateOfDeath), "Validation failed."));
                }
            }

            if (KYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && IsKYCPolicyholderTwoSavingsNatureInheritance)
            {
                if (string.IsNullOrEmpty(KYCPolicyholderTwoInheritanceAmount) || !KYCPolicyholderTwoInheritanceAmount.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderTwoInheritanceAmount), "Validation failed."));
                }
            }

            if (KYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && IsKYCPolicyholderTwoSavingsNatureInheritance)
            {
                if (string.IsNullOrEmpty(KYCPolicyholderTwoInheritanceCurrency) || !KYCPolicyholderTwoInheritanceCurrency.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderTwoInheritanceCurrency), "Validation failed."));
                }
            }

            if (KYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && IsKYCPolicyholderTwoSavingsNatureInheritance)
            {
                if (string.IsNullOrEmpty(KYCPolicyholderTwoRelationshipToDeceased) || !KYCPolicyholderTwoRelationshipToDeceased.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderTwoRelationshipToDeceased), "Validation failed."));
                }
            }

            // Speculative gains date and text for the second policyholder, under the add gate and
            // the speculative gains flag.
            if (KYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && IsKYCPolicyholderTwoSavingsNatureSpeculativeGains)
            {
                if (KYCPolicyholderTwoDateOfTransaction.IsValidDate() == false)
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderTwoDateOfTransaction), "Validation failed."));
                }
            }

            if (KYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && IsKYCPolicyholderTwoSavingsNatureSpeculativeGains)
            {
                if (string.IsNullOrEmpty(KYCPolicyholderTwoSpeculativeGainsransaction) || !KYCPolicyholderTwoSpeculativeGainsransaction.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderTwoSpeculativeGainsransaction), "Validation failed."));
                }
            }

            // Other savings name for the second policyholder, under the add gate and its flag.
            if (KYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && IsKYCPolicyholderTwoSavingsNatureOther)
            {
                if (string.IsNullOrEmpty(KYCPolicyholderTwoSavingsNatureOtherName) || !KYCPolicyholderTwoSavingsNatureOtherName.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderTwoSavingsNatureOtherName), "Validation failed."));
                }
            }

            // The add-third answer is required only once a second policyholder has been added.
            // When the add-second answer is not "YES", this answer is neither checked nor used.
            if (KYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES")
            {
                if (string.IsNullOrEmpty(KYCAddThirdPolicyholder) || !KYCAddThirdPolicyholder.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCAddThirdPolicyholder), "Validation failed."));
                }
            }

            // Third policyholder section. Each gate needs both add answers to be "YES". For
            // example, "YES" then "NO" checks the second policyholder fully and the third not at
            // all. "NO" then "YES" checks neither, because the add-second answer blocks the chain
            // first.
            if (KYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES")
            {
                if (string.IsNullOrEmpty(KYCPolicyholderThreeOccupation) || !KYCPolicyholderThreeOccupation.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderThreeOccupation), "Validation failed."));
                }
            }

            // Occupation-other for the third policyholder adds the exact "OTHER" test to the
            // two-answer gate.
            if (KYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES" && KYCPolicyholderThreeOccupation == "OTHER")
            {
                if (string.IsNullOrEmpty(KYCPolicyholderThreeOccupationOther) || !KYCPolicyholderThreeOccupationOther.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderThreeOccupationOther), "Validation failed."));
                }
            }

            // The third policyholder's date goes through IsValidDate only when both add answers
            // are "YES".
            if (KYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES")
            {
                if (KYCPolicyholderThreeIncorporationDateOfBirth.IsValidDate() == false)
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderThreeIncorporationDateOfBirth), "Validation failed."));
                }
            }

            // This block and the seven after it are the eight always-required text fields, under
            // the third policyholder's gate.
            if (KYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES")
            {
                if (string.IsNullOrEmpty(KYCPolicyholderThreeOccupationDescription) || !KYCPolicyholderThreeOccupationDescription.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderThreeOccupationDescription), "Validation failed."));
                }
            }

            if (KYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES")
            {
                if (string.IsNullOrEmpty(KYCPolicyholderThreeEmployeeOrCompanyName) || !KYCPolicyholderThreeEmployeeOrCompanyName.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderThreeEmployeeOrCompanyName), "Validation failed."));
                }
            }

            if (KYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES")
            {
                if (string.IsNullOrEmpty(KYCPolicyholderThreeCompanySectorOrActivity) || !KYCPolicyholderThreeCompanySectorOrActivity.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderThreeCompanySectorOrActivity), "Validation failed."));
                }
            }

            if (KYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES")
            {
                if (string.IsNullOrEmpty(KYCPolicyholderThreeCompanyStreetNameAndNumber) || !KYCPolicyholderThreeCompanyStreetNameAndNumber.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderThreeCompanyStreetNameAndNumber), "Validation failed."));
                }
            }

            if (KYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES")
            {
                if (string.IsNullOrEmpty(KYCPolicyholderThreeCompanyPostcodeAndTownOrCity) || !KYCPolicyholderThreeCompanyPostcodeAndTownOrCity.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderThreeCompanyPostcodeAndTownOrCity), "Validation failed."));
                }
            }

            if (KYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES")
            {
                if (string.IsNullOrEmpty(KYCPolicyholderThreeCompanyCountry) || !KYCPolicyholderThreeCompanyCountry.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderThreeCompanyCountry), "Validation failed."));
                }
            }

            if (KYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES")
            {
                if (string.IsNullOrEmpty(KYCPolicyholderThreeSpouseOrPartnerOccupation) || !KYCPolicyholderThreeSpouseOrPartnerOccupation.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderThreeSpouseOrPartnerOccupation), "Validation failed."));
                }
            }

            if (KYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES")
            {
                if (string.IsNullOrEmpty(KYCPolicyholderThreeEstimatedTotalProperty) || !KYCPolicyholderThreeEstimatedTotalProperty.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderThreeEstimatedTotalProperty), "Validation failed."));
                }
            }

            // Asset percentages for the third policyholder. Each needs both add answers and its
            // own flag.
            if (KYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES" && IsKYCPolicyholderThreeAssetsRealEstate)
            {
                if (string.IsNullOrEmpty(KYCPolicyholderThreeAssetsRealEstatePercentage) || !KYCPolicyholderThreeAssetsRealEstatePercentage.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderThreeAssetsRealEstatePercentage), "Validation failed."));
                }
            }

            if (KYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES" && IsKYCPolicyholderThreeAssetsSecurities)
            {
                if (string.IsNullOrEmpty(KYCPolicyholderThreeAssetsSecuritiesPercentage) || !KYCPolicyholderThreeAssetsSecuritiesPercentage.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderThreeAssetsSecuritiesPercentage), "Validation failed."));
                }
            }

            if (KYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES" && IsKYCPolicyholderThreeAssetsInsurance)
            {
                if (string.IsNullOrEmpty(KYCPolicyholderThreeAssetsInsurancePercentage) || !KYCPolicyholderThreeAssetsInsurancePercentage.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderThreeAssetsInsurancePercentage), "Validation failed."));
                }
            }

            // Other-asset description for the third policyholder, gated on its other flag.
            if (KYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES" && IsKYCPolicyholderThreeAssetsOther)
            {
                if (string.IsNullOrEmpty(KYCPolicyholderThreeAssetsOtherDescription) || !KYCPolicyholderThreeAssetsOtherDescription.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderThreeAssetsOtherDescription), "Validation failed."));
                }
            }

            // For the third policyholder too, the other percentage follows a non-empty description
            // rather than the other flag.
            if (KYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES" && !string.IsNullOrEmpty(KYCPolicyholderThreeAssetsOtherDescription))
            {
                if (string.IsNullOrEmpty(KYCPolicyholderThreeAssetsOtherPercentage) || !KYCPolicyholderThreeAssetsOtherPercentage.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderThreeAssetsOtherPercentage), "Validation failed."));
                }
            }

            // Income band for the third policyholder, required under the two-answer gate.
            if (KYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES")
            {
                if (string.IsNullOrEmpty(KYCPolicyholderThreeNetAnnualIncome) || !KYCPolicyholderThreeNetAnnualIncome.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderThreeNetAnnualIncome), "Validation failed."));
                }
            }

            // Top-band amount for the third policyholder, needing the exact top-band value as
            // well.
            if (KYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES" && KYCPolicyholderThreeNetAnnualIncome == "EUR_GREATER_THAN_150000")
            {
                if (string.IsNullOrEmpty(KYCPolicyholderThreeNetAnnualIncomeAmount) || !KYCPolicyholderThreeNetAnnualIncomeAmount.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderThreeNetAnnualIncomeAmount), "Validation failed."));
                }
            }

            // Donation answer for the third policyholder. Its exact "YES" opens the next three
            // blocks.
            if (KYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES")
            {
                if (string.IsNullOrEmpty(KYCPolicyholderThreeDonationOrGift) || !KYCPolicyholderThreeDonationOrGift.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderThreeDonationOrGift), "Validation failed."));
                }
            }

            // The third policyholder's donation date requires three exact "YES" answers:
            // add-second, add-third and the donation answer.
            if (KYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES" && KYCPolicyholderThreeDonationOrGift == "YES")
            {
                if (KYCPolicyholderThreeDonationOrGiftDate.IsValidDate() == false)
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderThreeDonationOrGiftDate), "Validation failed."));
                }
            }

            if (KYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES" && KYCPolicyholderThreeDonationOrGift == "YES")
            {
                if (string.IsNullOrEmpty(KYCPolicyholderThreeNatureOfTheTransaction) || !KYCPolicyholderThreeNatureOfTheTransaction.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderThreeNatureOfTheTransaction), "Validation failed."));
                }
            }

            if (KYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES" && KYCPolicyholderThreeDonationOrGift == "YES")
            {
                if (string.IsNullOrEmpty(KYCPolicyholderThreeRelationWithDonar) || !KYCPolicyholderThreeRelationWithDonar.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderThreeRelationWithDonar), "Validation failed."));
                }
            }

            // Funds origin for the third policyholder, with no condition beyond the two-answer
            // gate.
            if (KYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES")
            {
                if (string.IsNullOrEmpty(KYCPolicyholderThreeFundsGeographicOrigin) || !KYCPolicyholderThreeFundsGeographicOrigin.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderThreeFundsGeographicOrigin), "Validation failed."));
                }
            }

            // FEO names for the third policyholder need the savings flag and the matching
            // sub-flag, on top of the chain.
            if (KYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES" && IsKYCPolicyholderThreeFEOSavings && IsKYCPolicyholderThreeFEOProfessionalOrigin)
            {
                if (string.IsNullOrEmpty(KYCPolicyholderThreeFEOProfessionalOriginName) || !KYCPolicyholderThreeFEOProfessionalOriginName.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderThreeFEOProfessionalOriginName), "Validation failed."));
                }
            }

            if (KYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES" && IsKYCPolicyholderThreeFEOSavings && IsKYCPolicyholderThreeFEOFamilyOrigin)
            {
                if (string.IsNullOrEmpty(KYCPolicyholderThreeFEOFamilyOriginName) || !KYCPolicyholderThreeFEOFamilyOriginName.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderThreeFEOFamilyOriginName), "Validation failed."));
                }
            }

            if (KYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES" && IsKYCPolicyholderThreeFEOSavings && IsKYCPolicyholderThreeFEOOther)
            {
                if (string.IsNullOrEmpty(KYCPolicyholderThreeFEOOtherName) || !KYCPolicyholderThreeFEOOtherName.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderThreeFEOOtherName), "Validation failed."));
                }
            }

            // The five inheritance blocks for the third policyholder, in the usual order, under
            // the inheritance flag.
            if (KYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES" && IsKYCPolicyholderThreeSavingsNatureInheritance)
            {
                if (string.IsNullOrEmpty(KYCPolicyholderThreeNatureOfTheInheritance) || !KYCPolicyholderThreeNatureOfTheInheritance.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderThreeNatureOfTheInheritance), "Validation failed."));
                }
            }

            if (KYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES" && IsKYCPolicyholderThreeSavingsNatureInheritance)
            {
                if (KYCPolicyholderThreeDateOfDeath.IsValidDate() == false)
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderThreeDateOfDeath), "Validation failed."));
                }
            }

            if (KYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES" && IsKYCPolicyholderThreeSavingsNatureInheritance)
            {
                if (string.IsNullOrEmpty(KYCPolicyholderThreeInheritanceAmount) || !KYCPolicyholderThreeInheritanceAmount.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderThreeInheritanceAmount), "Validation failed."));
                }
            }

            if (KYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES" && IsKYCPolicyholderThreeSavingsNatureInheritance)
            {
                if (string.IsNullOrEmpty(KYCPolicyholderThreeInheritanceCurrency) || !KYCPolicyholderThreeInheritanceCurrency.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderThreeInheritanceCurrency), "Validation failed."));
                }
            }

            if (KYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES" && IsKYCPolicyholderThreeSavingsNatureInheritance)
            {
                if (string.IsNullOrEmpty(KYCPolicyholderThreeRelationshipToDeceased) || !KYCPolicyholderThreeRelationshipToDeceased.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderThreeRelationshipToDeceased), "Validation failed."));
                }
            }

            // Speculative gains date and text for the third policyholder.
            if (KYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES" && IsKYCPolicyholderThreeSavingsNatureSpeculativeGains)
            {
                if (KYCPolicyholderThreeDateOfTransaction.IsValidDate() == false)
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderThreeDateOfTransaction), "Validation failed."));
                }
            }

            if (KYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES" && IsKYCPolicyholderThreeSavingsNatureSpeculativeGains)
            {
                if (string.IsNullOrEmpty(KYCPolicyholderThreeSpeculativeGainsransaction) || !KYCPolicyholderThreeSpeculativeGainsransaction.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderThreeSpeculativeGainsransaction), "Validation failed."));
                }
            }

            // Other savings name for the third policyholder.
            if (KYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES" && IsKYCPolicyholderThreeSavingsNatureOther)
            {
                if (string.IsNullOrEmpty(KYCPolicyholderThreeSavingsNatureOtherName) || !KYCPolicyholderThreeSavingsNatureOtherName.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderThreeSavingsNatureOtherName), "Validation failed."));
                }
            }

            // The add-fourth answer is required only when the add-second and add-third answers are
            // both "YES". Otherwise it is ignored.
            if (KYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES")
            {
                if (string.IsNullOrEmpty(KYCAddFourthPolicyholder) || !KYCAddFourthPolicyholder.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCAddFourthPolicyholder), "Validation failed."));
                }
            }

            // Fourth policyholder section. Every gate needs all three add answers to be "YES",
            // plus the section switch. For example, answers "YES", "YES", "NO" check three
            // policyholders and nothing from here to the end of the section.
            if (KYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES" && KYCAddFourthPolicyholder == "YES")
            {
                if (string.IsNullOrEmpty(KYCPolicyholderFourOccupation) || !KYCPolicyholderFourOccupation.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderFourOccupation), "Validation failed."));
                }
            }

            // Occupation-other for the fourth policyholder adds the exact "OTHER" test to the
            // three-answer gate.
            if (KYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES" && KYCAddFourthPolicyholder == "YES" && KYCPolicyholderFourOccupation == "OTHER")
            {
                if (string.IsNullOrEmpty(KYCPolicyholderFourOccupationOther) || !KYCPolicyholderFourOccupationOther.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderFourOccupationOther), "Validation failed."));
                }
            }

            // The fourth policyholder's date goes through IsValidDate only under the full
            // three-answer gate.
            if (KYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES" && KYCAddFourthPolicyholder == "YES")
            {
                if (KYCPolicyholderFourIncorporationDateOfBirth.IsValidDate() == false)
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderFourIncorporationDateOfBirth), "Validation failed."));
                }
            }

            // This block and the seven after it are the eight always-required text fields, under
            // the fourth policyholder's gate.
            if (KYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES" && KYCAddFourthPolicyholder == "YES")
            {
                if (string.IsNullOrEmpty(KYCPolicyholderFourOccupationDescription) || !KYCPolicyholderFourOccupationDescription.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderFourOccupationDescription), "Validation failed."));
                }
            }

            if (KYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES" && KYCAddFourthPolicyholder == "YES")
            {
                if (string.IsNullOrEmpty(KYCPolicyholderFourEmployeeOrCompanyName) || !KYCPolicyholderFourEmployeeOrCompanyName.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderFourEmployeeOrCompanyName), "Validation failed."));
                }
            }

            if (KYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES" && KYCAddFourthPolicyholder == "YES")
            {
                if (string.IsNullOrEmpty(KYCPolicyholderFourCompanySectorOrActivity) || !KYCPolicyholderFourCompanySectorOrActivity.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderFourCompanySectorOrActivity), "Validation failed."));
                }
            }

            if (KYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES" && KYCAddFourthPolicyholder == "YES")
            {
                if (string.IsNullOrEmpty(KYCPolicyholderFourCompanyStreetNameAndNumber) || !KYCPolicyholderFourCompanyStreetNameAndNumber.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderFourCompanyStreetNameAndNumber), "Validation failed."));
                }
            }

            if (KYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES" && KYCAddFourthPolicyholder == "YES")
            {
                if (string.IsNullOrEmpty(KYCPolicyholderFourCompanyPostcodeAndTownOrCity) || !KYCPolicyholderFourCompanyPostcodeAndTownOrCity.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderFourCompanyPostcodeAndTownOrCity), "Validation failed."));
                }
            }

            if (KYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES" && KYCAddFourthPolicyholder == "YES")
            {
                if (string.IsNullOrEmpty(KYCPolicyholderFourCompanyCountry) || !KYCPolicyholderFourCompanyCountry.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderFourCompanyCountry), "Validation failed."));
                }
            }

            if (KYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES" && KYCAddFourthPolicyholder == "YES")
            {
                if (string.IsNullOrEmpty(KYCPolicyholderFourSpouseOrPartnerOccupation) || !KYCPolicyholderFourSpouseOrPartnerOccupation.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderFourSpouseOrPartnerOccupation), "Validation failed."));
                }
            }

            if (KYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES" && KYCAddFourthPolicyholder == "YES")
            {
                if (string.IsNullOrEmpty(KYCPolicyholderFourEstimatedTotalProperty) || !KYCPolicyholderFourEstimatedTotalProperty.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderFourEstimatedTotalProperty), "Validation failed."));
                }
            }

            // Asset percentages for the fourth policyholder. Each needs the three add answers and
            // its own flag.
            if (KYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES" && KYCAddFourthPolicyholder == "YES" && IsKYCPolicyholderFourAssetsRealEstate)
            {
                if (string.IsNullOrEmpty(KYCPolicyholderFourAssetsRealEstatePercentage) || !KYCPolicyholderFourAssetsRealEstatePercentage.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderFourAssetsRealEstatePercentage), "Validation failed."));
                }
            }

            if (KYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES" && KYCAddFourthPolicyholder == "YES" && IsKYCPolicyholderFourAssetsSecurities)
            {
                if (string.IsNullOrEmpty(KYCPolicyholderFourAssetsSecuritiesPercentage) || !KYCPolicyholderFourAssetsSecuritiesPercentage.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderFourAssetsSecuritiesPercentage), "Validation failed."));
                }
            }

            if (KYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES" && KYCAddFourthPolicyholder == "YES" && IsKYCPolicyholderFourAssetsInsurance)
            {
                if (string.IsNullOrEmpty(KYCPolicyholderFourAssetsInsurancePercentage) || !KYCPolicyholderFourAssetsInsurancePercentage.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderFourAssetsInsurancePercentage), "Validation failed."));
                }
            }

            // Other-asset description for the fourth policyholder, gated on its other flag.
            if (KYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES" && KYCAddFourthPolicyholder == "YES" && IsKYCPolicyholderFourAssetsOther)
            {
                if (string.IsNullOrEmpty(KYCPolicyholderFourAssetsOtherDescription) || !KYCPolicyholderFourAssetsOtherDescription.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderFourAssetsOtherDescription), "Validation failed."));
                }
            }

            // For the fourth policyholder, the other percentage is gated on the other flag, the
            // same as the description, and not on whether the description is filled in. With the
            // flag false, a description "Art" and a blank percentage add nothing here.
            if (KYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES" && KYCAddFourthPolicyholder == "YES" && IsKYCPolicyholderFourAssetsOther)
            {
                if (string.IsNullOrEmpty(KYCPolicyholderFourAssetsOtherPercentage) || !KYCPolicyholderFourAssetsOtherPercentage.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderFourAssetsOtherPercentage), "Validation failed."));
                }
            }

            // Income band for the fourth policyholder.
            if (KYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES" && KYCAddFourthPolicyholder == "YES")
            {
                if (string.IsNullOrEmpty(KYCPolicyholderFourNetAnnualIncome) || !KYCPolicyholderFourNetAnnualIncome.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderFourNetAnnualIncome), "Validation failed."));
                }
            }

            // Top-band amount for the fourth policyholder, needing the exact top-band value.
            if (KYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES" && KYCAddFourthPolicyholder == "YES" && KYCPolicyholderFourNetAnnualIncome == "EUR_GREATER_THAN_150000")
            {
                if (string.IsNullOrEmpty(KYCPolicyholderFourNetAnnualIncomeAmount) || !KYCPolicyholderFourNetAnnualIncomeAmount.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderFourNetAnnualIncomeAmount), "Validation failed."));
                }
            }

            // Donation answer for the fourth policyholder.
            if (KYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES" && KYCAddFourthPolicyholder == "YES")
            {
                if (string.IsNullOrEmpty(KYCPolicyholderFourDonationOrGift) || !KYCPolicyholderFourDonationOrGift.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderFourDonationOrGift), "Validation failed."));
                }
            }

            // The fourth policyholder's donation date needs four exact "YES" answers in all: the
            // three add answers and the donation answer.
            if (KYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES" && KYCAddFourthPolicyholder == "YES" && KYCPolicyholderFourDonationOrGift == "YES")
            {
                if (KYCPolicyholderFourDonationOrGiftDate.IsValidDate() == false)
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderFourDonationOrGiftDate), "Validation failed."));
                }
            }

            if (KYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES" && KYCAddFourthPolicyholder == "YES" && KYCPolicyholderFourDonationOrGift == "YES")
            {
                if (string.IsNullOrEmpty(KYCPolicyholderFourNatureOfTheTransaction) || !KYCPolicyholderFourNatureOfTheTransaction.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderFourNatureOfTheTransaction), "Validation failed."));
                }
            }

            if (KYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES" && KYCAddFourthPolicyholder == "YES" && KYCPolicyholderFourDonationOrGift == "YES")
            {
                if (string.IsNullOrEmpty(KYCPolicyholderFourRelationWithDonar) || !KYCPolicyholderFourRelationWithDonar.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderFourRelationWithDonar), "Validation failed."));
                }
            }

            // Funds origin for the fourth policyholder.
            if (KYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES" && KYCAddFourthPolicyholder == "YES")
            {
                if (string.IsNullOrEmpty(KYCPolicyholderFourFundsGeographicOrigin) || !KYCPolicyholderFourFundsGeographicOrigin.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderFourFundsGeographicOrigin), "Validation failed."));
                }
            }

            // FEO names for the fourth policyholder, each needing savings and its own sub-flag.
            if (KYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES" && KYCAddFourthPolicyholder == "YES" && IsKYCPolicyholderFourFEOSavings && IsKYCPolicyholderFourFEOProfessionalOrigin)
            {
                if (string.IsNullOrEmpty(KYCPolicyholderFourFEOProfessionalOriginName) || !KYCPolicyholderFourFEOProfessionalOriginName.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderFourFEOProfessionalOriginName), "Validation failed."));
                }
            }

            if (KYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES" && KYCAddFourthPolicyholder == "YES" && IsKYCPolicyholderFourFEOSavings && IsKYCPolicyholderFourFEOFamilyOrigin)
            {
                if (string.IsNullOrEmpty(KYCPolicyholderFourFEOFamilyOriginName) || !KYCPolicyholderFourFEOFamilyOriginName.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderFourFEOFamilyOriginName), "Validation failed."));
                }
            }

            if (KYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES" && KYCAddFourthPolicyholder == "YES" && IsKYCPolicyholderFourFEOSavings && IsKYCPolicyholderFourFEOOther)
            {
                if (string.IsNullOrEmpty(KYCPolicyholderFourFEOOtherName) || !KYCPolicyholderFourFEOOtherName.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderFourFEOOtherName), "Validation failed."));
                }
            }

            // The five inheritance blocks for the fourth policyholder.
            if (KYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES" && KYCAddFourthPolicyholder == "YES" && IsKYCPolicyholderFourSavingsNatureInheritance)
            {
                if (string.IsNullOrEmpty(KYCPolicyholderFourNatureOfTheInheritance) || !KYCPolicyholderFourNatureOfTheInheritance.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderFourNatureOfTheInheritance), "Validation failed."));
                }
            }

            if (KYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES" && KYCAddFourthPolicyholder == "YES" && IsKYCPolicyholderFourSavingsNatureInheritance)
            {
                if (KYCPolicyholderFourDateOfDeath.IsValidDate() == false)
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderFourDateOfDeath), "Validation failed."));
                }
            }

            if (KYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES" && KYCAddFourthPolicyholder == "YES" && IsKYCPolicyholderFourSavingsNatureInheritance)
            {
                if (string.IsNullOrEmpty(KYCPolicyholderFourInheritanceAmount) || !KYCPolicyholderFourInheritanceAmount.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderFourInheritanceAmount), "Validation failed."));
                }
            }

            if (KYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES" && KYCAddFourthPolicyholder == "YES" && IsKYCPolicyholderFourSavingsNatureInheritance)
            {
                if (string.IsNullOrEmpty(KYCPolicyholderFourInheritanceCurrency) || !KYCPolicyholderFourInheritanceCurrency.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderFourInheritanceCurrency), "Validation failed."));
                }
            }

            if (KYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES" && KYCAddFourthPolicyholder == "YES" && IsKYCPolicyholderFourSavingsNatureInheritance)
            {
                if (string.IsNullOrEmpty(KYCPolicyholderFourRelationshipToDeceased) || !KYCPolicyholderFourRelationshipToDeceased.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderFourRelationshipToDeceased), "Validation failed."));
                }
            }

            // Speculative gains date and text for the fourth policyholder.
            if (KYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES" && KYCAddFourthPolicyholder == "YES" && IsKYCPolicyholderFourSavingsNatureSpeculativeGains)
            {
                if (KYCPolicyholderFourDateOfTransaction.IsValidDate() == false)
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderFourDateOfTransaction), "Validation failed."));
                }
            }

            if (KYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES" && KYCAddFourthPolicyholder == "YES" && IsKYCPolicyholderFourSavingsNatureSpeculativeGains)
            {
                if (string.IsNullOrEmpty(KYCPolicyholderFourSpeculativeGainsransaction) || !KYCPolicyholderFourSpeculativeGainsransaction.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderFourSpeculativeGainsransaction), "Validation failed."));
                }
            }

            // Last policyholder check. Nothing that follows reads any policyholder value, so
            // policyholder and beneficial owner results never affect each other.
            if (KYCInformationPolicyholder && KYCAddSecondPolicyholder == "YES" && KYCAddThirdPolicyholder == "YES" && KYCAddFourthPolicyholder == "YES" && IsKYCPolicyholderFourSavingsNatureOther)
            {
                if (string.IsNullOrEmpty(KYCPolicyholderFourSavingsNatureOtherName) || !KYCPolicyholderFourSavingsNatureOtherName.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPolicyholderFourSavingsNatureOtherName), "Validation failed."));
                }
            }

            // Beneficial owner section, gated on its own switch. A beneficial owner can be
            // validated with the policyholder switch off, and the reverse.
            if (KYCInformationBeneficialOwner)
            {
                if (string.IsNullOrEmpty(KYCBeneficialOwnerOneOccupation) || !KYCBeneficialOwnerOneOccupation.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerOneOccupation), "Validation failed."));
                }
            }

            // Occupation-other for the first beneficial owner, required only for an exact "OTHER".
            if (KYCInformationBeneficialOwner && KYCBeneficialOwnerOneOccupation == "OTHER")
            {
                if (string.IsNullOrEmpty(KYCBeneficialOwnerOneOccupationOther) || !KYCBeneficialOwnerOneOccupationOther.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerOneOccupationOther), "Validation failed."));
                }
            }

            // The first beneficial owner's date goes through IsValidDate under the section switch
            // alone.
            if (KYCInformationBeneficialOwner)
            {
                if (KYCBeneficialOwnerOneIncorporationDateOfBirth.IsValidDate() == false)
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerOneIncorporationDateOfBirth), "Validation failed."));
                }
            }

            // This block and the seven after it are the eight always-required text fields for the
            // first beneficial owner, under the section switch alone.
            if (KYCInformationBeneficialOwner)
            {
                if (string.IsNullOrEmpty(KYCBeneficialOwnerOneOccupationDescription) || !KYCBeneficialOwnerOneOccupationDescription.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerOneOccupationDescription), "Validation failed."));
                }
            }

            if (KYCInformationBeneficialOwner)
            {
                if (string.IsNullOrEmpty(KYCBeneficialOwnerOneEmployeeOrCompanyName) || !KYCBeneficialOwnerOneEmployeeOrCompanyName.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerOneEmployeeOrCompanyName), "Validation failed."));
                }
            }

            if (KYCInformationBeneficialOwner)
            {
                if (string.IsNullOrEmpty(KYCBeneficialOwnerOneCompanySectorOrActivity) || !KYCBeneficialOwnerOneCompanySectorOrActivity.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerOneCompanySectorOrActivity), "Validation failed."));
                }
            }

            if (KYCInformationBeneficialOwner)
            {
                if (string.IsNullOrEmpty(KYCBeneficialOwnerOneCompanyStreetNameAndNumber) || !KYCBeneficialOwnerOneCompanyStreetNameAndNumber.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerOneCompanyStreetNameAndNumber), "Validation failed."));
                }
            }

            if (KYCInformationBeneficialOwner)
            {
                if (string.IsNullOrEmpty(KYCBeneficialOwnerOneCompanyPostcodeAndTownOrCity) || !KYCBeneficialOwnerOneCompanyPostcodeAndTownOrCity.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerOneCompanyPostcodeAndTownOrCity), "Validation failed."));
                }
            }

            if (KYCInformationBeneficialOwner)
            {
                if (string.IsNullOrEmpty(KYCBeneficialOwnerOneCompanyCountry) || !KYCBeneficialOwnerOneCompanyCountry.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerOneCompanyCountry), "Validation failed."));
                }
            }

            if (KYCInformationBeneficialOwner)
            {
                if (string.IsNullOrEmpty(KYCBeneficialOwnerOneSpouseOrPartnerOccupation) || !KYCBeneficialOwnerOneSpouseOrPartnerOccupation.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerOneSpouseOrPartnerOccupation), "Validation failed."));
                }
            }

            if (KYCInformationBeneficialOwner)
            {
                if (string.IsNullOrEmpty(KYCBeneficialOwnerOneEstimatedTotalProperty) || !KYCBeneficialOwnerOneEstimatedTotalProperty.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerOneEstimatedTotalProperty), "Validation failed."));
                }
            }

            // Asset percentages for the first beneficial owner. Each needs its own flag.
            if (KYCInformationBeneficialOwner && IsKYCBeneficialOwnerOneAssetsRealEstate)
            {
                if (string.IsNullOrEmpty(KYCBeneficialOwnerOneAssetsRealEstatePercentage) || !KYCBeneficialOwnerOneAssetsRealEstatePercentage.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerOneAssetsRealEstatePercentage), "Validation failed."));
                }
            }

            if (KYCInformationBeneficialOwner && IsKYCBeneficialOwnerOneAssetsSecurities)
            {
                if (string.IsNullOrEmpty(KYCBeneficialOwnerOneAssetsSecuritiesPercentage) || !KYCBeneficialOwnerOneAssetsSecuritiesPercentage.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerOneAssetsSecuritiesPercentage), "Validation failed."));
                }
            }

            if (KYCInformationBeneficialOwner && IsKYCBeneficialOwnerOneAssetsInsurance)
            {
                if (string.IsNullOrEmpty(KYCBeneficialOwnerOneAssetsInsurancePercentage) || !KYCBeneficialOwnerOneAssetsInsurancePercentage.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerOneAssetsInsurancePercentage), "Validation failed."));
                }
            }

            // Other-asset description for the first beneficial owner, gated on the other flag.
            if (KYCInformationBeneficialOwner && IsKYCBeneficialOwnerOneAssetsOther)
            {
                if (string.IsNullOrEmpty(KYCBeneficialOwnerOneAssetsOtherDescription) || !KYCBeneficialOwnerOneAssetsOtherDescription.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerOneAssetsOtherDescription), "Validation failed."));
                }
            }

            // For beneficial owners, the other percentage is gated on the other flag, the same
            // condition as the description. With the flag set, a blank description and a blank
            // percentage add two failures. With the flag clear, neither is examined, even if a
            // description is present.
            if (KYCInformationBeneficialOwner && IsKYCBeneficialOwnerOneAssetsOther)
            {
                if (string.IsNullOrEmpty(KYCBeneficialOwnerOneAssetsOtherPercentage) || !KYCBeneficialOwnerOneAssetsOtherPercentage.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerOneAssetsOtherPercentage), "Validation failed."));
                }
            }

            // Income band for the first beneficial owner.
            if (KYCInformationBeneficialOwner)
            {
                if (string.IsNullOrEmpty(KYCBeneficialOwnerOneNetAnnualIncome) || !KYCBeneficialOwnerOneNetAnnualIncome.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerOneNetAnnualIncome), "Validation failed."));
                }
            }

            // Top-band amount for the first beneficial owner, required only for the exact top-band
            // value.
            if (KYCInformationBeneficialOwner && KYCBeneficialOwnerOneNetAnnualIncome == "EUR_GREATER_THAN_150000")
            {
                if (string.IsNullOrEmpty(KYCBeneficialOwnerOneNetAnnualIncomeAmount) || !KYCBeneficialOwnerOneNetAnnualIncomeAmount.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerOneNetAnnualIncomeAmount), "Validation failed."));
                }
            }

            // Donation answer for the first beneficial owner. Its exact "YES" opens the next three
            // blocks.
            if (KYCInformationBeneficialOwner)
            {
                if (string.IsNullOrEmpty(KYCBeneficialOwnerOneDonationOrGift) || !KYCBeneficialOwnerOneDonationOrGift.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerOneDonationOrGift), "Validation failed."));
                }
            }

            // Donation date for the first beneficial owner, checked with IsValidDate under a "YES"
            // donation answer.
            if (KYCInformationBeneficialOwner && KYCBeneficialOwnerOneDonationOrGift == "YES")
            {
                if (KYCBeneficialOwnerOneDonationOrGiftDate.IsValidDate() == false)
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerOneDonationOrGiftDate), "Validation failed."));
                }
            }

            if (KYCInformationBeneficialOwner && KYCBeneficialOwnerOneDonationOrGift == "YES")
            {
                if (string.IsNullOrEmpty(KYCBeneficialOwnerOneNatureOfTheTransaction) || !KYCBeneficialOwnerOneNatureOfTheTransaction.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerOneNatureOfTheTransaction), "Validation failed."));
                }
            }

            if (KYCInformationBeneficialOwner && KYCBeneficialOwnerOneDonationOrGift == "YES")
            {
                if (string.IsNullOrEmpty(KYCBeneficialOwnerOneRelationWithDonar) || !KYCBeneficialOwnerOneRelationWithDonar.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerOneRelationWithDonar), "Validation failed."));
                }
            }

            // Funds origin for the first beneficial owner, required under the section switch.
            if (KYCInformationBeneficialOwner)
            {
                if (string.IsNullOrEmpty(KYCBeneficialOwnerOneFundsGeographicOrigin) || !KYCBeneficialOwnerOneFundsGeographicOrigin.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerOneFundsGeographicOrigin), "Validation failed."));
                }
            }

            // FEO names for the first beneficial owner, each needing the savings flag and its own
            // sub-flag.
            if (KYCInformationBeneficialOwner && IsKYCBeneficialOwnerOneFEOSavings && IsKYCBeneficialOwnerOneFEOProfessionalOrigin)
            {
                if (string.IsNullOrEmpty(KYCBeneficialOwnerOneFEOProfessionalOriginName) || !KYCBeneficialOwnerOneFEOProfessionalOriginName.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerOneFEOProfessionalOriginName), "Validation failed."));
                }
            }

            if (KYCInformationBeneficialOwner && IsKYCBeneficialOwnerOneFEOSavings && IsKYCBeneficialOwnerOneFEOFamilyOrigin)
            {
                if (string.IsNullOrEmpty(KYCBeneficialOwnerOneFEOFamilyOriginName) || !KYCBeneficialOwnerOneFEOFamilyOriginName.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerOneFEOFamilyOriginName), "Validation failed."));
                }
            }

            if (KYCInformationBeneficialOwner && IsKYCBeneficialOwnerOneFEOSavings && IsKYCBeneficialOwnerOneFEOOther)
            {
                if (string.IsNullOrEmpty(KYCBeneficialOwnerOneFEOOtherName) || !KYCBeneficialOwnerOneFEOOtherName.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerOneFEOOtherName), "Validation failed."));
                }
            }

            // The five inheritance blocks for the first beneficial owner.
            if (KYCInformationBeneficialOwner && IsKYCBeneficialOwnerOneSavingsNatureInheritance)
            {
                if (string.IsNullOrEmpty(KYCBeneficialOwnerOneNatureOfTheInheritance) || !KYCBeneficialOwnerOneNatureOfTheInheritance.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerOneNatureOfTheInheritance), "Validation failed."));
                }
            }

            if (KYCInformationBeneficialOwner && IsKYCBeneficialOwnerOneSavingsNatureInheritance)
            {
                if (KYCBeneficialOwnerOneDateOfDeath.IsValidDate() == false)
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerOneDateOfDeath), "Validation failed."));
                }
            }

            if (KYCInformationBeneficialOwner && IsKYCBeneficialOwnerOneSavingsNatureInheritance)
            {
                if (string.IsNullOrEmpty(KYCBeneficialOwnerOneInheritanceAmount) || !KYCBeneficialOwnerOneInheritanceAmount.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerOneInheritanceAmount), "Validation failed."));
                }
            }

            if (KYCInformationBeneficialOwner && IsKYCBeneficialOwnerOneSavingsNatureInheritance)
            {
                if (string.IsNullOrEmpty(KYCBeneficialOwnerOneInheritanceCurrency) || !KYCBeneficialOwnerOneInheritanceCurrency.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerOneInheritanceCurrency), "Validation failed."));
                }
            }

            if (KYCInformationBeneficialOwner && IsKYCBeneficialOwnerOneSavingsNatureInheritance)
            {
                if (string.IsNullOrEmpty(KYCBeneficialOwnerOneRelationshipToDeceased) || !KYCBeneficialOwnerOneRelationshipToDeceased.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerOneRelationshipToDeceased), "Validation failed."));
                }
            }

            // Speculative gains date and text for the first beneficial owner.
            if (KYCInformationBeneficialOwner && IsKYCBeneficialOwnerOneSavingsNatureSpeculativeGains)
            {
                if (KYCBeneficialOwnerOneDateOfTransaction.IsValidDate() == false)
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerOneDateOfTransaction), "Validation failed."));
                }
            }

            if (KYCInformationBeneficialOwner && IsKYCBeneficialOwnerOneSavingsNatureSpeculativeGains)
            {
                if (string.IsNullOrEmpty(KYCBeneficialOwnerOneSpeculativeGainsransaction) || !KYCBeneficialOwnerOneSpeculativeGainsransaction.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerOneSpeculativeGainsransaction), "Validation failed."));
                }
            }

            // Other savings name for the first beneficial owner.
            if (KYCInformationBeneficialOwner && IsKYCBeneficialOwnerOneSavingsNatureOther)
            {
                if (string.IsNullOrEmpty(KYCBeneficialOwnerOneSavingsNatureOtherName) || !KYCBeneficialOwnerOneSavingsNatureOtherName.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerOneSavingsNatureOtherName), "Validation failed."));
                }
            }

            // The add-second beneficial owner answer is required under the section switch. A blank
            // answer fails here and also keeps the second owner unchecked.
            if (KYCInformationBeneficialOwner)
            {
                if (string.IsNullOrEmpty(KYCAddSecondBeneficialOwner) || !KYCAddSecondBeneficialOwner.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCAddSecondBeneficialOwner), "Validation failed."));
                }
            }

            // Second beneficial owner section. Every gate adds an exact "YES" add-second answer to
            // the first owner's rule.
            if (KYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES")
            {
                if (string.IsNullOrEmpty(KYCBeneficialOwnerTwoOccupation) || !KYCBeneficialOwnerTwoOccupation.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerTwoOccupation), "Validation failed."));
                }
            }

            // Occupation-other for the second beneficial owner needs the add answer and the exact
            // "OTHER" occupation.
            if (KYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCBeneficialOwnerTwoOccupation == "OTHER")
            {
                if (string.IsNullOrEmpty(KYCBeneficialOwnerTwoOccupationOther) || !KYCBeneficialOwnerTwoOccupationOther.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerTwoOccupationOther), "Validation failed."));
                }
            }

            // The second beneficial owner's date goes through IsValidDate under the add gate.
            if (KYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES")
            {
                if (KYCBeneficialOwnerTwoIncorporationDateOfBirth.IsValidDate() == false)
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerTwoIncorporationDateOfBirth), "Validation failed."));
                }
            }

            // This block and the seven after it are the eight always-required text fields for the
            // second beneficial owner.
            if (KYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES")
            {
                if (string.IsNullOrEmpty(KYCBeneficialOwnerTwoOccupationDescription) || !KYCBeneficialOwnerTwoOccupationDescription.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerTwoOccupationDescription), "Validation failed."));
                }
            }

            if (KYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES")
            {
                if (string.IsNullOrEmpty(KYCBeneficialOwnerTwoEmployeeOrCompanyName) || !KYCBeneficialOwnerTwoEmployeeOrCompanyName.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerTwoEmployeeOrCompanyName), "Validation failed."));
                }
            }

            if (KYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES")
            {
                if (string.IsNullOrEmpty(KYCBeneficialOwnerTwoCompanySectorOrActivity) || !KYCBeneficialOwnerTwoCompanySectorOrActivity.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerTwoCompanySectorOrActivity), "Validation failed."));
                }
            }

            if (KYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES")
            {
                if (string.IsNullOrEmpty(KYCBeneficialOwnerTwoCompanyStreetNameAndNumber) || !KYCBeneficialOwnerTwoCompanyStreetNameAndNumber.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerTwoCompanyStreetNameAndNumber), "Validation failed."));
                }
            }

            if (KYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES")
            {
                if (string.IsNullOrEmpty(KYCBeneficialOwnerTwoCompanyPostcodeAndTownOrCity) || !KYCBeneficialOwnerTwoCompanyPostcodeAndTownOrCity.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerTwoCompanyPostcodeAndTownOrCity), "Validation failed."));
                }
            }

            if (KYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES")
            {
                if (string.IsNullOrEmpty(KYCBeneficialOwnerTwoCompanyCountry) || !KYCBeneficialOwnerTwoCompanyCountry.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerTwoCompanyCountry), "Validation failed."));
                }
            }

            if (KYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES")
            {
                if (string.IsNullOrEmpty(KYCBeneficialOwnerTwoSpouseOrPartnerOccupation) || !KYCBeneficialOwnerTwoSpouseOrPartnerOccupation.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerTwoSpouseOrPartnerOccupation), "Validation failed."));
                }
            }

            if (KYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES")
            {
                if (string.IsNullOrEmpty(KYCBeneficialOwnerTwoEstimatedTotalProperty) || !KYCBeneficialOwnerTwoEstimatedTotalProperty.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerTwoEstimatedTotalProperty), "Validation failed."));
                }
            }

            // Asset percentages for the second beneficial owner, each on its own flag.
            if (KYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && IsKYCBeneficialOwnerTwoAssetsRealEstate)
            {
                if (string.IsNullOrEmpty(KYCBeneficialOwnerTwoAssetsRealEstatePercentage) || !KYCBeneficialOwnerTwoAssetsRealEstatePercentage.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerTwoAssetsRealEstatePercentage), "Validation failed."));
                }
            }

            if (KYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && IsKYCBeneficialOwnerTwoAssetsSecurities)
            {
                if (string.IsNullOrEmpty(KYCBeneficialOwnerTwoAssetsSecuritiesPercentage) || !KYCBeneficialOwnerTwoAssetsSecuritiesPercentage.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerTwoAssetsSecuritiesPercentage), "Validation failed."));
                }
            }

            if (KYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && IsKYCBeneficialOwnerTwoAssetsInsurance)
            {
                if (string.IsNullOrEmpty(KYCBeneficialOwnerTwoAssetsInsurancePercentage) || !KYCBeneficialOwnerTwoAssetsInsurancePercentage.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerTwoAssetsInsurancePercentage), "Validation failed."));
                }
            }

            // Other-asset description for the second beneficial owner, gated on the other flag.
            if (KYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && IsKYCBeneficialOwnerTwoAssetsOther)
            {
                if (string.IsNullOrEmpty(KYCBeneficialOwnerTwoAssetsOtherDescription) || !KYCBeneficialOwnerTwoAssetsOtherDescription.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerTwoAssetsOtherDescription), "Validation failed."));
                }
            }

            // The other percentage for the second beneficial owner uses the same flag gate as the
            // description, as for the first owner.
            if (KYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && IsKYCBeneficialOwnerTwoAssetsOther)
            {
                if (string.IsNullOrEmpty(KYCBeneficialOwnerTwoAssetsOtherPercentage) || !KYCBeneficialOwnerTwoAssetsOtherPercentage.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerTwoAssetsOtherPercentage), "Validation failed."));
                }
            }

            // Income band for the second beneficial owner.
            if (KYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES")
            {
                if (string.IsNullOrEmpty(KYCBeneficialOwnerTwoNetAnnualIncome) || !KYCBeneficialOwnerTwoNetAnnualIncome.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerTwoNetAnnualIncome), "Validation failed."));
                }
            }

            // Top-band amount for the second beneficial owner.
            if (KYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCBeneficialOwnerTwoNetAnnualIncome == "EUR_GREATER_THAN_150000")
            {
                if (string.IsNullOrEmpty(KYCBeneficialOwnerTwoNetAnnualIncomeAmount) || !KYCBeneficialOwnerTwoNetAnnualIncomeAmount.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerTwoNetAnnualIncomeAmount), "Validation failed."));
                }
            }

            // Donation answer for the second beneficial owner.
            if (KYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES")
            {
                if (string.IsNullOrEmpty(KYCBeneficialOwnerTwoDonationOrGift) || !KYCBeneficialOwnerTwoDonationOrGift.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerTwoDonationOrGift), "Validation failed."));
                }
            }

            // Donation date for the second beneficial owner, needing two exact "YES" answers.
            if (KYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCBeneficialOwnerTwoDonationOrGift == "YES")
            {
                if (KYCBeneficialOwnerTwoDonationOrGiftDate.IsValidDate() == false)
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerTwoDonationOrGiftDate), "Validation failed."));
                }
            }

            if (KYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCBeneficialOwnerTwoDonationOrGift == "YES")
            {
                if (string.IsNullOrEmpty(KYCBeneficialOwnerTwoNatureOfTheTransaction) || !KYCBeneficialOwnerTwoNatureOfTheTransaction.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerTwoNatureOfTheTransaction), "Validation failed."));
                }
            }

            if (KYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCBeneficialOwnerTwoDonationOrGift == "YES")
            {
                if (string.IsNullOrEmpty(KYCBeneficialOwnerTwoRelationWithDonar) || !KYCBeneficialOwnerTwoRelationWithDonar.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerTwoRelationWithDonar), "Validation failed."));
                }
            }

            // Funds origin for the second beneficial owner.
            if (KYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES")
            {
                if (string.IsNullOrEmpty(KYCBeneficialOwnerTwoFundsGeographicOrigin) || !KYCBeneficialOwnerTwoFundsGeographicOrigin.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerTwoFundsGeographicOrigin), "Validation failed."));
                }
            }

            // FEO names for the second beneficial owner.
            if (KYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && IsKYCBeneficialOwnerTwoFEOSavings && IsKYCBeneficialOwnerTwoFEOProfessionalOrigin)
            {
                if (string.IsNullOrEmpty(KYCBeneficialOwnerTwoFEOProfessionalOriginName) || !KYCBeneficialOwnerTwoFEOProfessionalOriginName.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerTwoFEOProfessionalOriginName), "Validation failed."));
                }
            }

            if (KYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && IsKYCBeneficialOwnerTwoFEOSavings && IsKYCBeneficialOwnerTwoFEOFamilyOrigin)
            {
                if (string.IsNullOrEmpty(KYCBeneficialOwnerTwoFEOFamilyOriginName) || !KYCBeneficialOwnerTwoFEOFamilyOriginName.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerTwoFEOFamilyOriginName), "Validation failed."));
                }
            }

            if (KYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && IsKYCBeneficialOwnerTwoFEOSavings && IsKYCBeneficialOwnerTwoFEOOther)
            {
                if (string.IsNullOrEmpty(KYCBeneficialOwnerTwoFEOOtherName) || !KYCBeneficialOwnerTwoFEOOtherName.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerTwoFEOOtherName), "Validation failed."));
                }
            }

            // The five inheritance blocks for the second beneficial owner.
            if (KYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && IsKYCBeneficialOwnerTwoSavingsNatureInheritance)
            {
                if (string.IsNullOrEmpty(KYCBeneficialOwnerTwoNatureOfTheInheritance) || !KYCBeneficialOwnerTwoNatureOfTheInheritance.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerTwoNatureOfTheInheritance), "Validation failed."));
                }
            }

            if (KYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && IsKYCBeneficialOwnerTwoSavingsNatureInheritance)
            {
                if (KYCBeneficialOwnerTwoDateOfDeath.IsValidDate() == false)
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerTwoDateOfDeath), "Validation failed."));
                }
            }

            if (KYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && IsKYCBeneficialOwnerTwoSavingsNatureInheritance)
            {
                if (string.IsNullOrEmpty(KYCBeneficialOwnerTwoInheritanceAmount) || !KYCBeneficialOwnerTwoInheritanceAmount.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerTwoInheritanceAmount), "Validation failed."));
                }
            }

            if (KYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && IsKYCBeneficialOwnerTwoSavingsNatureInheritance)
            {
                if (string.IsNullOrEmpty(KYCBeneficialOwnerTwoInheritanceCurrency) || !KYCBeneficialOwnerTwoInheritanceCurrency.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerTwoInheritanceCurrency), "Validation failed."));
                }
            }

            if (KYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && IsKYCBeneficialOwnerTwoSavingsNatureInheritance)
            {
                if (string.IsNullOrEmpty(KYCBeneficialOwnerTwoRelationshipToDeceased) || !KYCBeneficialOwnerTwoRelationshipToDeceased.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerTwoRelationshipToDeceased), "Validation failed."));
                }
            }

            // Speculative gains date and text for the second beneficial owner.
            if (KYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && IsKYCBeneficialOwnerTwoSavingsNatureSpeculativeGains)
            {
                if (KYCBeneficialOwnerTwoDateOfTransaction.IsValidDate() == false)
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerTwoDateOfTransaction), "Validation failed."));
                }
            }

            if (KYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && IsKYCBeneficialOwnerTwoSavingsNatureSpeculativeGains)
            {
                if (string.IsNullOrEmpty(KYCBeneficialOwnerTwoSpeculativeGainsransaction) || !KYCBeneficialOwnerTwoSpeculativeGainsransaction.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerTwoSpeculativeGainsransaction), "Validation failed."));
                }
            }

            // Other savings name for the second beneficial owner.
            if (KYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && IsKYCBeneficialOwnerTwoSavingsNatureOther)
            {
                if (string.IsNullOrEmpty(KYCBeneficialOwnerTwoSavingsNatureOtherName) || !KYCBeneficialOwnerTwoSavingsNatureOtherName.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerTwoSavingsNatureOtherName), "Validation failed."));
                }
            }

            // The add-third beneficial owner answer is required only when the add-second answer is
            // "YES".
            if (KYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES")
            {
                if (string.IsNullOrEmpty(KYCAddThirdBeneficialOwner) || !KYCAddThirdBeneficialOwner.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCAddThirdBeneficialOwner), "Validation failed."));
                }
            }

            // Third beneficial owner section. Each gate needs both beneficial owner add answers to
            // be "YES".
            if (KYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES")
            {
                if (string.IsNullOrEmpty(KYCBeneficialOwnerThreeOccupation) || !KYCBeneficialOwnerThreeOccupation.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerThreeOccupation), "Validation failed."));
                }
            }

            // Occupation-other for the third beneficial owner.
            if (KYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES" && KYCBeneficialOwnerThreeOccupation == "OTHER")
            {
                if (string.IsNullOrEmpty(KYCBeneficialOwnerThreeOccupationOther) || !KYCBeneficialOwnerThreeOccupationOther.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerThreeOccupationOther), "Validation failed."));
                }
            }

            // Date for the third beneficial owner, checked with IsValidDate.
            if (KYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES")
            {
                if (KYCBeneficialOwnerThreeIncorporationDateOfBirth.IsValidDate() == false)
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerThreeIncorporationDateOfBirth), "Validation failed."));
                }
            }

            // This block and the seven after it are the eight always-required text fields for the
            // third beneficial owner.
            if (KYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES")
            {
                if (string.IsNullOrEmpty(KYCBeneficialOwnerThreeOccupationDescription) || !KYCBeneficialOwnerThreeOccupationDescription.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerThreeOccupationDescription), "Validation failed."));
                }
            }

            if (KYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES")
            {
                if (string.IsNullOrEmpty(KYCBeneficialOwnerThreeEmployeeOrCompanyName) || !KYCBeneficialOwnerThreeEmployeeOrCompanyName.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerThreeEmployeeOrCompanyName), "Validation failed."));
                }
            }

            if (KYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES")
            {
                if (string.IsNullOrEmpty(KYCBeneficialOwnerThreeCompanySectorOrActivity) || !KYCBeneficialOwnerThreeCompanySectorOrActivity.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerThreeCompanySectorOrActivity), "Validation failed."));
                }
            }

            if (KYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES")
            {
                if (string.IsNullOrEmpty(KYCBeneficialOwnerThreeCompanyStreetNameAndNumber) || !KYCBeneficialOwnerThreeCompanyStreetNameAndNumber.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerThreeCompanyStreetNameAndNumber), "Validation failed."));
                }
            }

            if (KYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES")
            {
                if (string.IsNullOrEmpty(KYCBeneficialOwnerThreeCompanyPostcodeAndTownOrCity) || !KYCBeneficialOwnerThreeCompanyPostcodeAndTownOrCity.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerThreeCompanyPostcodeAndTownOrCity), "Validation failed."));
                }
            }

            if (KYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES")
            {
                if (string.IsNullOrEmpty(KYCBeneficialOwnerThreeCompanyCountry) || !KYCBeneficialOwnerThreeCompanyCountry.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerThreeCompanyCountry), "Validation failed."));
                }
            }

            if (KYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES")
            {
                if (string.IsNullOrEmpty(KYCBeneficialOwnerThreeSpouseOrPartnerOccupation) || !KYCBeneficialOwnerThreeSpouseOrPartnerOccupation.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerThreeSpouseOrPartnerOccupation), "Validation failed."));
                }
            }

            if (KYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES")
            {
                if (string.IsNullOrEmpty(KYCBeneficialOwnerThreeEstimatedTotalProperty) || !KYCBeneficialOwnerThreeEstimatedTotalProperty.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerThreeEstimatedTotalProperty), "Validation failed."));
                }
            }

            // Real estate percentage for the third beneficial owner, on its own flag.
            if (KYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES" && IsKYCBeneficialOwnerThreeAssetsRealEstate)
            {
                if (string.IsNullOrEmpty(KYCBeneficialOwnerThreeAssetsRealEstatePercentage) || !KYCBeneficialOwnerThreeAssetsRealEstatePercentage.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerThreeAssetsRealEstatePercentage), "Validation failed."));
                }
            }

            // The securities percentage for the third beneficial owner is required when the
            // IsPEsecuritiePercentageBeneficialOwner3 flag is true. That is the only flag in its
            // gate besides the section switch and the two add answers.
            if (KYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES" && IsPEsecuritiePercentageBeneficialOwner3)
            {
                if (string.IsNullOrEmpty(KYCBeneficialOwnerThreeAssetsSecuritiesPercentage) || !KYCBeneficialOwnerThreeAssetsSecuritiesPercentage.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerThreeAssetsSecuritiesPercentage), "Validation failed."));
                }
            }

            // Insurance percentage for the third beneficial owner, on its own flag.
            if (KYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES" && IsKYCBeneficialOwnerThreeAssetsInsurance)
            {
                if (string.IsNullOrEmpty(KYCBeneficialOwnerThreeAssetsInsurancePercentage) || !KYCBeneficialOwnerThreeAssetsInsurancePercentage.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerThreeAssetsInsurancePercentage), "Validation failed."));
                }
            }

            // Other-asset description for the third beneficial owner, gated on the other flag.
            if (KYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES" && IsKYCBeneficialOwnerThreeAssetsOther)
            {
                if (string.IsNullOrEmpty(KYCBeneficialOwnerThreeAssetsOtherDescription) || !KYCBeneficialOwnerThreeAssetsOtherDescription.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerThreeAssetsOtherDescription), "Validation failed."));
                }
            }

            // The other percentage for the third beneficial owner uses the other flag, like the
            // description.
            if (KYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES" && IsKYCBeneficialOwnerThreeAssetsOther)
            {
                if (string.IsNullOrEmpty(KYCBeneficialOwnerThreeAssetsOtherPercentage) || !KYCBeneficialOwnerThreeAssetsOtherPercentage.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerThreeAssetsOtherPercentage), "Validation failed."));
                }
            }

            // Income band for the third beneficial owner.
            if (KYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES")
            {
                if (string.IsNullOrEmpty(KYCBeneficialOwnerThreeNetAnnualIncome) || !KYCBeneficialOwnerThreeNetAnnualIncome.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerThreeNetAnnualIncome), "Validation failed."));
                }
            }

            // Top-band amount for the third beneficial owner.
            if (KYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES" && KYCBeneficialOwnerThreeNetAnnualIncome == "EUR_GREATER_THAN_150000")
            {
                if (string.IsNullOrEmpty(KYCBeneficialOwnerThreeNetAnnualIncomeAmount) || !KYCBeneficialOwnerThreeNetAnnualIncomeAmount.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerThreeNetAnnualIncomeAmount), "Validation failed."));
                }
            }

            // Donation answer for the third beneficial owner.
            if (KYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES")
            {
                if (string.IsNullOrEmpty(KYCBeneficialOwnerThreeDonationOrGift) || !KYCBeneficialOwnerThreeDonationOrGift.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerThreeDonationOrGift), "Validation failed."));
                }
            }

            // Donation date for the third beneficial owner, needing three exact "YES" answers.
            if (KYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES" && KYCBeneficialOwnerThreeDonationOrGift == "YES")
            {
                if (KYCBeneficialOwnerThreeDonationOrGiftDate.IsValidDate() == false)
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerThreeDonationOrGiftDate), "Validation failed."));
                }
            }

            if (KYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES" && KYCBeneficialOwnerThreeDonationOrGift == "YES")
            {
                if (string.IsNullOrEmpty(KYCBeneficialOwnerThreeNatureOfTheTransaction) || !KYCBeneficialOwnerThreeNatureOfTheTransaction.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerThreeNatureOfTheTransaction), "Validation failed."));
                }
            }

            if (KYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES" && KYCBeneficialOwnerThreeDonationOrGift == "YES")
            {
                if (string.IsNullOrEmpty(KYCBeneficialOwnerThreeRelationWithDonar) || !KYCBeneficialOwnerThreeRelationWithDonar.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerThreeRelationWithDonar), "Validation failed."));
                }
            }

            // Funds origin for the third beneficial owner.
            if (KYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES")
            {
                if (string.IsNullOrEmpty(KYCBeneficialOwnerThreeFundsGeographicOrigin) || !KYCBeneficialOwnerThreeFundsGeographicOrigin.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerThreeFundsGeographicOrigin), "Validation failed."));
                }
            }

            // FEO names for the third beneficial owner.
            if (KYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES" && IsKYCBeneficialOwnerThreeFEOSavings && IsKYCBeneficialOwnerThreeFEOProfessionalOrigin)
            {
                if (string.IsNullOrEmpty(KYCBeneficialOwnerThreeFEOProfessionalOriginName) || !KYCBeneficialOwnerThreeFEOProfessionalOriginName.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerThreeFEOProfessionalOriginName), "Validation failed."));
                }
            }

            if (KYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES" && IsKYCBeneficialOwnerThreeFEOSavings && IsKYCBeneficialOwnerThreeFEOFamilyOrigin)
            {
                if (string.IsNullOrEmpty(KYCBeneficialOwnerThreeFEOFamilyOriginName) || !KYCBeneficialOwnerThreeFEOFamilyOriginName.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerThreeFEOFamilyOriginName), "Validation failed."));
                }
            }

            if (KYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES" && IsKYCBeneficialOwnerThreeFEOSavings && IsKYCBeneficialOwnerThreeFEOOther)
            {
                if (string.IsNullOrEmpty(KYCBeneficialOwnerThreeFEOOtherName) || !KYCBeneficialOwnerThreeFEOOtherName.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerThreeFEOOtherName), "Validation failed."));
                }
            }

            // The five inheritance blocks for the third beneficial owner.
            if (KYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES" && IsKYCBeneficialOwnerThreeSavingsNatureInheritance)
            {
                if (string.IsNullOrEmpty(KYCBeneficialOwnerThreeNatureOfTheInheritance) || !KYCBeneficialOwnerThreeNatureOfTheInheritance.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerThreeNatureOfTheInheritance), "Validation failed."));
                }
            }

            if (KYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES" && IsKYCBeneficialOwnerThreeSavingsNatureInheritance)
            {
                if (KYCBeneficialOwnerThreeDateOfDeath.IsValidDate() == false)
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerThreeDateOfDeath), "Validation failed."));
                }
            }

            if (KYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES" && IsKYCBeneficialOwnerThreeSavingsNatureInheritance)
            {
                if (string.IsNullOrEmpty(KYCBeneficialOwnerThreeInheritanceAmount) || !KYCBeneficialOwnerThreeInheritanceAmount.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerThreeInheritanceAmount), "Validation failed."));
                }
            }

            if (KYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES" && IsKYCBeneficialOwnerThreeSavingsNatureInheritance)
            {
                if (string.IsNullOrEmpty(KYCBeneficialOwnerThreeInheritanceCurrency) || !KYCBeneficialOwnerThreeInheritanceCurrency.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerThreeInheritanceCurrency), "Validation failed."));
                }
            }

            if (KYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES" && IsKYCBeneficialOwnerThreeSavingsNatureInheritance)
            {
                if (string.IsNullOrEmpty(KYCBeneficialOwnerThreeRelationshipToDeceased) || !KYCBeneficialOwnerThreeRelationshipToDeceased.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerThreeRelationshipToDeceased), "Validation failed."));
                }
            }

            // Speculative gains date and text for the third beneficial owner.
            if (KYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES" && IsKYCBeneficialOwnerThreeSavingsNatureSpeculativeGains)
            {
                if (KYCBeneficialOwnerThreeDateOfTransaction.IsValidDate() == false)
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerThreeDateOfTransaction), "Validation failed."));
                }
            }

            if (KYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES" && IsKYCBeneficialOwnerThreeSavingsNatureSpeculativeGains)
            {
                if (string.IsNullOrEmpty(KYCBeneficialOwnerThreeSpeculativeGainsransaction) || !KYCBeneficialOwnerThreeSpeculativeGainsransaction.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerThreeSpeculativeGainsransaction), "Validation failed."));
                }
            }

            // Other savings name for the third beneficial owner.
            if (KYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES" && IsKYCBeneficialOwnerThreeSavingsNatureOther)
            {
                if (string.IsNullOrEmpty(KYCBeneficialOwnerThreeSavingsNatureOtherName) || !KYCBeneficialOwnerThreeSavingsNatureOtherName.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerThreeSavingsNatureOtherName), "Validation failed."));
                }
            }

            // The add-fourth beneficial owner answer is required when the add-second and add-third
            // answers are both "YES".
            if (KYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES")
            {
                if (string.IsNullOrEmpty(KYCAddFourthBeneficialOwner) || !KYCAddFourthBeneficialOwner.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCAddFourthBeneficialOwner), "Validation failed."));
                }
            }

            // Fourth beneficial owner section. Each gate needs all three beneficial owner add
            // answers to be "YES".
            if (KYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES" && KYCAddFourthBeneficialOwner == "YES")
            {
                if (string.IsNullOrEmpty(KYCBeneficialOwnerFourOccupation) || !KYCBeneficialOwnerFourOccupation.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerFourOccupation), "Validation failed."));
                }
            }

            // Occupation-other for the fourth beneficial owner.
            if (KYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES" && KYCAddFourthBeneficialOwner == "YES" && KYCBeneficialOwnerFourOccupation == "OTHER")
            {
                if (string.IsNullOrEmpty(KYCBeneficialOwnerFourOccupationOther) || !KYCBeneficialOwnerFourOccupationOther.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerFourOccupationOther), "Validation failed."));
                }
            }

            // Date for the fourth beneficial owner, checked with IsValidDate.
            if (KYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES" && KYCAddFourthBeneficialOwner == "YES")
            {
                if (KYCBeneficialOwnerFourIncorporationDateOfBirth.IsValidDate() == false)
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerFourIncorporationDateOfBirth), "Validation failed."));
                }
            }

            // This block and the seven after it are the eight always-required text fields for the
            // fourth beneficial owner.
            if (KYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES" && KYCAddFourthBeneficialOwner == "YES")
            {
                if (string.IsNullOrEmpty(KYCBeneficialOwnerFourOccupationDescription) || !KYCBeneficialOwnerFourOccupationDescription.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerFourOccupationDescription), "Validation failed."));
                }
            }

            if (KYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES" && KYCAddFourthBeneficialOwner == "YES")
            {
                if (string.IsNullOrEmpty(KYCBeneficialOwnerFourEmployeeOrCompanyName) || !KYCBeneficialOwnerFourEmployeeOrCompanyName.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerFourEmployeeOrCompanyName), "Validation failed."));
                }
            }

            if (KYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES" && KYCAddFourthBeneficialOwner == "YES")
            {
                if (string.IsNullOrEmpty(KYCBeneficialOwnerFourCompanySectorOrActivity) || !KYCBeneficialOwnerFourCompanySectorOrActivity.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerFourCompanySectorOrActivity), "Validation failed."));
                }
            }

            if (KYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES" && KYCAddFourthBeneficialOwner == "YES")
            {
                if (string.IsNullOrEmpty(KYCBeneficialOwnerFourCompanyStreetNameAndNumber) || !KYCBeneficialOwnerFourCompanyStreetNameAndNumber.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerFourCompanyStreetNameAndNumber), "Validation failed."));
                }
            }

            if (KYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES" && KYCAddFourthBeneficialOwner == "YES")
            {
                if (string.IsNullOrEmpty(KYCBeneficialOwnerFourCompanyPostcodeAndTownOrCity) || !KYCBeneficialOwnerFourCompanyPostcodeAndTownOrCity.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerFourCompanyPostcodeAndTownOrCity), "Validation failed."));
                }
            }

            if (KYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES" && KYCAddFourthBeneficialOwner == "YES")
            {
                if (string.IsNullOrEmpty(KYCBeneficialOwnerFourCompanyCountry) || !KYCBeneficialOwnerFourCompanyCountry.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerFourCompanyCountry), "Validation failed."));
                }
            }

            if (KYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES" && KYCAddFourthBeneficialOwner == "YES")
            {
                if (string.IsNullOrEmpty(KYCBeneficialOwnerFourSpouseOrPartnerOccupation) || !KYCBeneficialOwnerFourSpouseOrPartnerOccupation.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerFourSpouseOrPartnerOccupation), "Validation failed."));
                }
            }

            if (KYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES" && KYCAddFourthBeneficialOwner == "YES")
            {
                if (string.IsNullOrEmpty(KYCBeneficialOwnerFourEstimatedTotalProperty) || !KYCBeneficialOwnerFourEstimatedTotalProperty.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerFourEstimatedTotalProperty), "Validation failed."));
                }
            }

            // Asset percentages for the fourth beneficial owner, each on its own flag.
            if (KYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES" && KYCAddFourthBeneficialOwner == "YES" && IsKYCBeneficialOwnerFourAssetsRealEstate)
            {
                if (string.IsNullOrEmpty(KYCBeneficialOwnerFourAssetsRealEstatePercentage) || !KYCBeneficialOwnerFourAssetsRealEstatePercentage.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerFourAssetsRealEstatePercentage), "Validation failed."));
                }
            }

            if (KYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES" && KYCAddFourthBeneficialOwner == "YES" && IsKYCBeneficialOwnerFourAssetsSecurities)
            {
                if (string.IsNullOrEmpty(KYCBeneficialOwnerFourAssetsSecuritiesPercentage) || !KYCBeneficialOwnerFourAssetsSecuritiesPercentage.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerFourAssetsSecuritiesPercentage), "Validation failed."));
                }
            }

            if (KYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES" && KYCAddFourthBeneficialOwner == "YES" && IsKYCBeneficialOwnerFourAssetsInsurance)
            {
                if (string.IsNullOrEmpty(KYCBeneficialOwnerFourAssetsInsurancePercentage) || !KYCBeneficialOwnerFourAssetsInsurancePercentage.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerFourAssetsInsurancePercentage), "Validation failed."));
                }
            }

            // Other-asset description for the fourth beneficial owner, gated on the other flag.
            if (KYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES" && KYCAddFourthBeneficialOwner == "YES" && IsKYCBeneficialOwnerFourAssetsOther)
            {
                if (string.IsNullOrEmpty(KYCBeneficialOwnerFourAssetsOtherDescription) || !KYCBeneficialOwnerFourAssetsOtherDescription.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerFourAssetsOtherDescription), "Validation failed."));
                }
            }

            // The other percentage for the fourth beneficial owner is gated on the same flag as
            // the description.
            if (KYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES" && KYCAddFourthBeneficialOwner == "YES" && IsKYCBeneficialOwnerFourAssetsOther)
            {
                if (string.IsNullOrEmpty(KYCBeneficialOwnerFourAssetsOtherPercentage) || !KYCBeneficialOwnerFourAssetsOtherPercentage.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerFourAssetsOtherPercentage), "Validation failed."));
                }
            }

            // Income band for the fourth beneficial owner.
            if (KYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES" && KYCAddFourthBeneficialOwner == "YES")
            {
                if (string.IsNullOrEmpty(KYCBeneficialOwnerFourNetAnnualIncome) || !KYCBeneficialOwnerFourNetAnnualIncome.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerFourNetAnnualIncome), "Validation failed."));
                }
            }

            // Top-band amount for the fourth beneficial owner.
            if (KYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES" && KYCAddFourthBeneficialOwner == "YES" && KYCBeneficialOwnerFourNetAnnualIncome == "EUR_GREATER_THAN_150000")
            {
                if (string.IsNullOrEmpty(KYCBeneficialOwnerFourNetAnnualIncomeAmount) || !KYCBeneficialOwnerFourNetAnnualIncomeAmount.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerFourNetAnnualIncomeAmount), "Validation failed."));
                }
            }

            // Donation answer for the fourth beneficial owner.
            if (KYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES" && KYCAddFourthBeneficialOwner == "YES")
            {
                if (string.IsNullOrEmpty(KYCBeneficialOwnerFourDonationOrGift) || !KYCBeneficialOwnerFourDonationOrGift.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerFourDonationOrGift), "Validation failed."));
                }
            }

            // Donation date for the fourth beneficial owner, needing four exact "YES" answers.
            if (KYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES" && KYCAddFourthBeneficialOwner == "YES" && KYCBeneficialOwnerFourDonationOrGift == "YES")
            {
                if (KYCBeneficialOwnerFourDonationOrGiftDate.IsValidDate() == false)
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerFourDonationOrGiftDate), "Validation failed."));
                }
            }

            if (KYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES" && KYCAddFourthBeneficialOwner == "YES" && KYCBeneficialOwnerFourDonationOrGift == "YES")
            {
                if (string.IsNullOrEmpty(KYCBeneficialOwnerFourNatureOfTheTransaction) || !KYCBeneficialOwnerFourNatureOfTheTransaction.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerFourNatureOfTheTransaction), "Validation failed."));
                }
            }

            if (KYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES" && KYCAddFourthBeneficialOwner == "YES" && KYCBeneficialOwnerFourDonationOrGift == "YES")
            {
                if (string.IsNullOrEmpty(KYCBeneficialOwnerFourRelationWithDonar) || !KYCBeneficialOwnerFourRelationWithDonar.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerFourRelationWithDonar), "Validation failed."));
                }
            }

            // Funds origin for the fourth beneficial owner.
            if (KYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES" && KYCAddFourthBeneficialOwner == "YES")
            {
                if (string.IsNullOrEmpty(KYCBeneficialOwnerFourFundsGeographicOrigin) || !KYCBeneficialOwnerFourFundsGeographicOrigin.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerFourFundsGeographicOrigin), "Validation failed."));
                }
            }

            // FEO names for the fourth beneficial owner.
            if (KYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES" && KYCAddFourthBeneficialOwner == "YES" && IsKYCBeneficialOwnerFourFEOSavings && IsKYCBeneficialOwnerFourFEOProfessionalOrigin)
            {
                if (string.IsNullOrEmpty(KYCBeneficialOwnerFourFEOProfessionalOriginName) || !KYCBeneficialOwnerFourFEOProfessionalOriginName.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerFourFEOProfessionalOriginName), "Validation failed."));
                }
            }

            if (KYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES" && KYCAddFourthBeneficialOwner == "YES" && IsKYCBeneficialOwnerFourFEOSavings && IsKYCBeneficialOwnerFourFEOFamilyOrigin)
            {
                if (string.IsNullOrEmpty(KYCBeneficialOwnerFourFEOFamilyOriginName) || !KYCBeneficialOwnerFourFEOFamilyOriginName.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerFourFEOFamilyOriginName), "Validation failed."));
                }
            }

            if (KYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES" && KYCAddFourthBeneficialOwner == "YES" && IsKYCBeneficialOwnerFourFEOSavings && IsKYCBeneficialOwnerFourFEOOther)
            {
                if (string.IsNullOrEmpty(KYCBeneficialOwnerFourFEOOtherName) || !KYCBeneficialOwnerFourFEOOtherName.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerFourFEOOtherName), "Validation failed."));
                }
            }

            // The five inheritance blocks for the fourth beneficial owner.
            if (KYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES" && KYCAddFourthBeneficialOwner == "YES" && IsKYCBeneficialOwnerFourSavingsNatureInheritance)
            {
                if (string.IsNullOrEmpty(KYCBeneficialOwnerFourNatureOfTheInheritance) || !KYCBeneficialOwnerFourNatureOfTheInheritance.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerFourNatureOfTheInheritance), "Validation failed."));
                }
            }

            if (KYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES" && KYCAddFourthBeneficialOwner == "YES" && IsKYCBeneficialOwnerFourSavingsNatureInheritance)
            {
                if (KYCBeneficialOwnerFourDateOfDeath.IsValidDate() == false)
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerFourDateOfDeath), "Validation failed."));
                }
            }

            if (KYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES" && KYCAddFourthBeneficialOwner == "YES" && IsKYCBeneficialOwnerFourSavingsNatureInheritance)
            {
                if (string.IsNullOrEmpty(KYCBeneficialOwnerFourInheritanceAmount) || !KYCBeneficialOwnerFourInheritanceAmount.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerFourInheritanceAmount), "Validation failed."));
                }
            }

            if (KYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES" && KYCAddFourthBeneficialOwner == "YES" && IsKYCBeneficialOwnerFourSavingsNatureInheritance)
            {
                if (string.IsNullOrEmpty(KYCBeneficialOwnerFourInheritanceCurrency) || !KYCBeneficialOwnerFourInheritanceCurrency.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerFourInheritanceCurrency), "Validation failed."));
                }
            }

            if (KYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES" && KYCAddFourthBeneficialOwner == "YES" && IsKYCBeneficialOwnerFourSavingsNatureInheritance)
            {
                if (string.IsNullOrEmpty(KYCBeneficialOwnerFourRelationshipToDeceased) || !KYCBeneficialOwnerFourRelationshipToDeceased.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerFourRelationshipToDeceased), "Validation failed."));
                }
            }

            // Speculative gains date and text for the fourth beneficial owner.
            if (KYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES" && KYCAddFourthBeneficialOwner == "YES" && IsKYCBeneficialOwnerFourSavingsNatureSpeculativeGains)
            {
                if (KYCBeneficialOwnerFourDateOfTransaction.IsValidDate() == false)
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerFourDateOfTransaction), "Validation failed."));
                }
            }

            if (KYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES" && KYCAddFourthBeneficialOwner == "YES" && IsKYCBeneficialOwnerFourSavingsNatureSpeculativeGains)
            {
                if (string.IsNullOrEmpty(KYCBeneficialOwnerFourSpeculativeGainsransaction) || !KYCBeneficialOwnerFourSpeculativeGainsransaction.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerFourSpeculativeGainsransaction), "Validation failed."));
                }
            }

            // Last beneficial owner check. The payment and politically exposed person blocks that
            // follow use neither section switch.
            if (KYCInformationBeneficialOwner && KYCAddSecondBeneficialOwner == "YES" && KYCAddThirdBeneficialOwner == "YES" && KYCAddFourthBeneficialOwner == "YES" && IsKYCBeneficialOwnerFourSavingsNatureOther)
            {
                if (string.IsNullOrEmpty(KYCBeneficialOwnerFourSavingsNatureOtherName) || !KYCBeneficialOwnerFourSavingsNatureOtherName.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCBeneficialOwnerFourSavingsNatureOtherName), "Validation failed."));
                }
            }

            // Payment section. Bank name is required whenever the bank transfer switch is true,
            // for every entity, regardless of the policyholder or beneficial owner switches.
            if (IsKYCPaymentMethodBankTransfer)
            {
                if (string.IsNullOrEmpty(KYCPaymentMethodBankName) || !KYCPaymentMethodBankName.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPaymentMethodBankName), "Validation failed."));
                }
            }

            // The IBAN is checked only with the text rule. No format or checksum test is applied
            // in this method, so any non-empty text that passes IsTextLengthValid is accepted.
            if (IsKYCPaymentMethodBankTransfer)
            {
                if (string.IsNullOrEmpty(KYCPaymentMethodIBAN) || !KYCPaymentMethodIBAN.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPaymentMethodIBAN), "Validation failed."));
                }
            }

            // The account holder type is required under bank transfer. Its exact value decides the
            // mutual-account blocks that follow.
            if (IsKYCPaymentMethodBankTransfer)
            {
                if (string.IsNullOrEmpty(KYCPaymentMethodAccountHolderType) || !KYCPaymentMethodAccountHolderType.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPaymentMethodAccountHolderType), "Validation failed."));
                }
            }

            // The condition amounts to bank transfer true and holder type exactly
            // "MUTUAL_ACCOUNT". With any other holder type, the holder's details below are not
            // examined.
            if (IsKYCPaymentMethodBankTransfer && (IsKYCPaymentMethodBankTransfer && KYCPaymentMethodAccountHolderType == "MUTUAL_ACCOUNT"))
            {
                if (string.IsNullOrEmpty(KYCPaymentMethodAccountHolderSurname) || !KYCPaymentMethodAccountHolderSurname.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPaymentMethodAccountHolderSurname), "Validation failed."));
                }
            }

            if (IsKYCPaymentMethodBankTransfer && (IsKYCPaymentMethodBankTransfer && KYCPaymentMethodAccountHolderType == "MUTUAL_ACCOUNT"))
            {
                // The first name is the one optional text in this method. It fails only when it is
                // non-empty and rejected by IsTextLengthValid. For example, null or "" adds
                // nothing, while a non-empty value the length check rejects adds a failure.
                if (!string.IsNullOrEmpty(KYCPaymentMethodAccountHolderFirstName) && !KYCPaymentMethodAccountHolderFirstName.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPaymentMethodAccountHolderFirstName), "Validation failed."));
                }
            }

            // The mutual-account holder's date goes through IsValidDate only under the
            // mutual-account gate.
            if (IsKYCPaymentMethodBankTransfer && (IsKYCPaymentMethodBankTransfer && KYCPaymentMethodAccountHolderType == "MUTUAL_ACCOUNT"))
            {
                if (KYCPaymentMethodIncorporationDate.IsValidDate() == false)
                {
                    result.Add(new ValidationFailure(nameof(KYCPaymentMethodIncorporationDate), "Validation failed."));
                }
            }

            // Account holder street, required under the mutual-account gate.
            if (IsKYCPaymentMethodBankTransfer && (IsKYCPaymentMethodBankTransfer && KYCPaymentMethodAccountHolderType == "MUTUAL_ACCOUNT"))
            {
                if (string.IsNullOrEmpty(KYCPaymentMethodAccountHolderStreet) || !KYCPaymentMethodAccountHolderStreet.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPaymentMethodAccountHolderStreet), "Validation failed."));
                }
            }

            // Account holder postcode, required under the same gate.
            if (IsKYCPaymentMethodBankTransfer && (IsKYCPaymentMethodBankTransfer && KYCPaymentMethodAccountHolderType == "MUTUAL_ACCOUNT"))
            {
                if (string.IsNullOrEmpty(KYCPaymentMethodAccountHolderPostcode) || !KYCPaymentMethodAccountHolderPostcode.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPaymentMethodAccountHolderPostcode), "Validation failed."));
                }
            }

            // Account holder country, required under the same gate.
            if (IsKYCPaymentMethodBankTransfer && (IsKYCPaymentMethodBankTransfer && KYCPaymentMethodAccountHolderType == "MUTUAL_ACCOUNT"))
            {
                if (string.IsNullOrEmpty(KYCPaymentMethodAccountHolderCountry) || !KYCPaymentMethodAccountHolderCountry.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPaymentMethodAccountHolderCountry), "Validation failed."));
                }
            }

            // Account holder relation, the last mutual-account field. With every holder field
            // failing, the mutual-account blocks add six failures, since the first name cannot
            // fail when it is empty.
            if (IsKYCPaymentMethodBankTransfer && (IsKYCPaymentMethodBankTransfer && KYCPaymentMethodAccountHolderType == "MUTUAL_ACCOUNT"))
            {
                if (string.IsNullOrEmpty(KYCPaymentMethodAccountHolderRelation) || !KYCPaymentMethodAccountHolderRelation.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPaymentMethodAccountHolderRelation), "Validation failed."));
                }
            }

            // The account type is required under bank transfer alone, whatever the holder type is.
            if (IsKYCPaymentMethodBankTransfer)
            {
                if (string.IsNullOrEmpty(KYCPaymentMethodAccountType) || !KYCPaymentMethodAccountType.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPaymentMethodAccountType), "Validation failed."));
                }
            }

            // The other-method name is required when the other payment switch is true,
            // independently of bank transfer.
            if (IsKYCPaymentMethodOther)
            {
                if (string.IsNullOrEmpty(KYCPaymentMethodOtherName) || !KYCPaymentMethodOtherName.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPaymentMethodOtherName), "Validation failed."));
                }
            }

            // The politically exposed person answer is required for every entity, with no gate. It
            // is the only unconditional check in this method.
            if (string.IsNullOrEmpty(KYCPoliticallyExposedPerson) || !KYCPoliticallyExposedPerson.IsTextLengthValid())
            {
                result.Add(new ValidationFailure(nameof(KYCPoliticallyExposedPerson), "Validation failed."));
            }

            // Any answer other than exactly "NO" requires the duration, including null, empty or
            // an unexpected value. For example, a null answer adds the answer failure above plus
            // up to three detail failures here and in the next two blocks.
            if (KYCPoliticallyExposedPerson != "NO")
            {
                if (string.IsNullOrEmpty(KYCPoliticallyExposedPersonDuration) || !KYCPoliticallyExposedPersonDuration.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPoliticallyExposedPersonDuration), "Validation failed."));
                }
            }

            // Country, required under the same not-"NO" gate as the duration.
            if (KYCPoliticallyExposedPerson != "NO")
            {
                if (string.IsNullOrEmpty(KYCPoliticallyExposedPersonCountry) || !KYCPoliticallyExposedPersonCountry.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPoliticallyExposedPersonCountry), "Validation failed."));
                }
            }

            // Organisation, the third detail required for every answer except "NO".
            if (KYCPoliticallyExposedPerson != "NO")
            {
                if (string.IsNullOrEmpty(KYCPoliticallyExposedPersonOrganisation) || !KYCPoliticallyExposedPersonOrganisation.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPoliticallyExposedPersonOrganisation), "Validation failed."));
                }
            }

            // The exact value "YES_RELATIVE" adds four more requirements: first name, date of
            // birth, nationality and relationship. For example, "YES" needs three details,
            // "YES_RELATIVE" needs seven and "NO" needs none.
            if (KYCPoliticallyExposedPerson == "YES_RELATIVE")
            {
                if (string.IsNullOrEmpty(KYCPoliticallyExposedPersonFirstName) || !KYCPoliticallyExposedPersonFirstName.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPoliticallyExposedPersonFirstName), "Validation failed."));
                }
            }

            // The relative's date of birth goes through IsValidDate only for "YES_RELATIVE".
            if (KYCPoliticallyExposedPerson == "YES_RELATIVE")
            {
                if (KYCPoliticallyExposedPersondateOfBirth.IsValidDate() == false)
                {
                    result.Add(new ValidationFailure(nameof(KYCPoliticallyExposedPersondateOfBirth), "Validation failed."));
                }
            }

            // Nationality, required only for "YES_RELATIVE".
            if (KYCPoliticallyExposedPerson == "YES_RELATIVE")
            {
                if (string.IsNullOrEmpty(KYCPoliticallyExposedPersonNationality) || !KYCPoliticallyExposedPersonNationality.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPoliticallyExposedPersonNationality), "Validation failed."));
                }
            }

            // Relationship, the last "YES_RELATIVE" field and the last check in the method.
            if (KYCPoliticallyExposedPerson == "YES_RELATIVE")
            {
                if (string.IsNullOrEmpty(KYCPoliticallyExposedPersonRelationship) || !KYCPoliticallyExposedPersonRelationship.IsTextLengthValid())
                {
                    result.Add(new ValidationFailure(nameof(KYCPoliticallyExposedPersonRelationship), "Validation failed."));
                }
            }

            // Wraps every collected failure in a ValidationResult. An empty list gives a result
            // with no errors. Otherwise the errors appear in the order the checks ran:
            // policyholders, then beneficial owners, then payment, then politically exposed
            // person.
            return new ValidationResult(result);
        }
    }
}
