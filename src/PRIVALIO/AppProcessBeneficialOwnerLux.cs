/*
 * Checks a beneficial-owner form stored in an EntityBase. It reads every tag value up front, then
 * runs a long, fixed sequence of conditional field checks and collects every failure instead of
 * stopping at the first. Up to four owners are covered: the first owner's title is always checked,
 * and each later owner is checked only when the earlier "Add…BeneficialOwner" answers are exactly
 * "YES". Within an owner, a title of "OTHERS" turns on the personal, tax and relationship fields,
 * and an other-title of "LE" opens a chain of up to four legal representatives, each linked to the
 * next by its own YES flag. Text tags go through string.IsNullOrEmpty and
 * ValidatorHelpers.IsTextLengthValid, and date tags go through
 * ValidatorHelpers.IsValidDateOfBirth. Each failed check adds one ValidationFailure named after
 * its tag to the list that becomes the returned ValidationResult.
 */
using FluentValidation.Results;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.TagValidator;
using System;
using System.Collections.Generic;
using Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PRIVALIO
{
    /// <summary>
    /// The class holds no fields, so each call works only on the entity passed in, and separate
    /// calls share no state. Two validations of the same entity give the same failures as long as
    /// the tag values and the helper results stay the same.
    /// </summary>
    public class AppProcessBeneficialOwnerLux : ITagSpecificValidator
    {
        /// <summary>
        /// Returns a ValidationResult whose Errors hold one failure per failed check, in the order
        /// the checks appear in the method body. No check returns early or throws on purpose, so a
        /// single call reports every failing tag at once. An entity whose required tags are all
        /// present and valid gets an empty list, which FluentValidation reports as IsValid true.
        /// </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            // This list is the method's only accumulator. Checks only append to it, never remove
            // or reorder, so the final order of failures matches the order of the checks in the
            // method body.
            var errors = new List<ValidationFailure>();
     // Every tag value is read before any check runs, including the tags of owners and
     // representatives that the later conditions will never examine. So the number of GetValue
     // calls is the same whatever the answers are. Later the string tags are compared with ==,
     // which in C# is an ordinal, case-sensitive equality: a stored "Others" or "yes" does not
     // match "OTHERS" or "YES", and so leaves the checks that depend on it switched off.
     var fboTitle = entity.GetValue<string>("FBOTitle");
    var fboOtherTitle = entity.GetValue<string>("FBOOtherTitle");
    var fboOtherSurname = entity.GetValue<string>("FBOOtherSurname");
    // This bool reverses the first-name rule for the first owner. When it reads true, the
    // first-name check further down is skipped entirely. When it reads false, the first name is
    // required under an OTHERS title. It takes part in no other check.
    var isFBOOtherFirstNameApplicable = entity.GetValue<bool>("IsFBOOtherFirstNameApplicable");
    var fboOtherFirstName = entity.GetValue<string>("FBOOtherFirstName");
    var fboOtherStreet = entity.GetValue<string>("FBOOtherStreet");
    var fboOtherPostcode = entity.GetValue<string>("FBOOtherPostcode");
    var fboOtherCountry = entity.GetValue<string>("FBOOtherCountry");
    // Date tags are read as DateTime rather than string and passed straight to
    // ValidatorHelpers.IsValidDateOfBirth. Unlike the text tags, they get no null or empty test in
    // this method, so whatever GetValue produces for an absent date is the value the helper
    // judges.
    var fboOtherDateOfBirth = entity.GetValue<DateTime>("FBOOtherDateOfBirth");
    var fboOtherBirthPlace = entity.GetValue<string>("FBOOtherBirthPlace");
    var fboOtherNationality = entity.GetValue<string>("FBOOtherNationality");
    var fboOtherOccupation = entity.GetValue<string>("FBOOtherOccupation");
    var fboOtherPassportNumber = entity.GetValue<string>("FBOOtherPassportNumber");
    // The four TIN tags belong together. Country, number and reason are each required under an
    // OTHERS title. The explanation becomes required only when the reason is exactly
    // "UNABLE_TO_OBTAIN_TIN".
    var fboTINOneCountry = entity.GetValue<string>("FBOTINOneCountry");
    var fboTINOne = entity.GetValue<string>("FBOTINOne");
    var fboTINOneReason = entity.GetValue<string>("FBOTINOneReason");
    var fboTINOneReasonExplanation = entity.GetValue<string>("FBOTINOneReasonExplanation");
    var fboRelationshipToThePolicyholder = entity.GetValue<string>("FBORelationshipToThePolicyholder");
    // Each owner has four legal-representative slots with the same eight fields: surname, first
    // name, street, postcode-and-town, country, date of birth, nationality and shareholding. The
    // first slot has no flag of its own; it is opened by the owner's other-title reading "LE".
    // Each later slot is opened by the "Add…LegalRepresentative" flag read just before its fields.
    var fboFirstLegalRepresentativeSurname = entity.GetValue<string>("FBOFirstLegalRepresentativeSurname");
    var fboFirstLegalRepresentativeFirstName = entity.GetValue<string>("FBOFirstLegalRepresentativeFirstName");
    var fboFirstLegalRepresentativeStreetNameAndNumber = entity.GetValue<string>("FBOFirstLegalRepresentativeStreetNameAndNumber");
    var fboFirstLegalRepresentativePostcodeAndTownOrCity = entity.GetValue<string>("FBOFirstLegalRepresentativePostcodeAndTownOrCity");
    var fboFirstLegalRepresentativeCountry = entity.GetValue<string>("FBOFirstLegalRepresentativeCountry");
    var fboFirstLegalRepresentativeDateOfBirth = entity.GetValue<DateTime>("FBOFirstLegalRepresentativeDateOfBirth");
    var fboFirstLegalRepresentativeNationality = entity.GetValue<string>("FBOFirstLegalRepresentativeNationality");
    var fboFirstLegalRepresentativeShareholding = entity.GetValue<string>("FBOFirstLegalRepresentativeShareholding");
    // This flag is itself a required field once the first slot is open, and the value "YES" opens
    // slot two. Any other non-empty value that passes IsTextLengthValid satisfies the flag's own
    // check but leaves slot two unchecked.
    var fboAddSecondLegalRepresentative = entity.GetValue<string>("FBOAddSecondLegalRepresentative");
    var fboSecondLegalRepresentativeSurname = entity.GetValue<string>("FBOSecondLegalRepresentativeSurname");
    var fboSecondLegalRepresentativeFirstName = entity.GetValue<string>("FBOSecondLegalRepresentativeFirstName");
    var fboSecondLegalRepresentativeStreetNameAndNumber = entity.GetValue<string>("FBOSecondLegalRepresentativeStreetNameAndNumber");
    var fboSecondLegalRepresentativePostcodeAndTownOrCity = entity.GetValue<string>("FBOSecondLegalRepresentativePostcodeAndTownOrCity");
    var fboSecondLegalRepresentativeCountry = entity.GetValue<string>("FBOSecondLegalRepresentativeCountry");
    var fboSecondLegalRepresentativeDateOfBirth = entity.GetValue<DateTime>("FBOSecondLegalRepresentativeDateOfBirth");
    var fboSecondLegalRepresentativeNationality = entity.GetValue<string>("FBOSecondLegalRepresentativeNationality");
    var fboSecondLegalRepresentativeShareholding = entity.GetValue<string>("FBOSecondLegalRepresentativeShareholding");
    var fboAddThirdLegalRepresentative = entity.GetValue<string>("FBOAddThirdLegalRepresentative");
    var fboThirdLegalRepresentativeSurname = entity.GetValue<string>("FBOThirdLegalRepresentativeSurname");
    var fboThirdLegalRepresentativeFirstName = entity.GetValue<string>("FBOThirdLegalRepresentativeFirstName");
    var fboThirdLegalRepresentativeStreetNameAndNumber = entity.GetValue<string>("FBOThirdLegalRepresentativeStreetNameAndNumber");
    var fboThirdLegalRepresentativePostcodeAndTownOrCity = entity.GetValue<string>("FBOThirdLegalRepresentativePostcodeAndTownOrCity");
    var fboThirdLegalRepresentativeCountry = entity.GetValue<string>("FBOThirdLegalRepresentativeCountry");
    var fboThirdLegalRepresentativeDateOfBirth = entity.GetValue<DateTime>("FBOThirdLegalRepresentativeDateOfBirth");
    var fboThirdLegalRepresentativeNationality = entity.GetValue<string>("FBOThirdLegalRepresentativeNationality");
    var fboThirdLegalRepresentativeShareholding = entity.GetValue<string>("FBOThirdLegalRepresentativeShareholding");
    var fboAddForthLegalRepresentative = entity.GetValue<string>("FBOAddForthLegalRepresentative");
    var fboForthLegalRepresentativeSurname = entity.GetValue<string>("FBOForthLegalRepresentativeSurname");
    var fboForthLegalRepresentativeFirstName = entity.GetValue<string>("FBOForthLegalRepresentativeFirstName");
    var fboForthLegalRepresentativeStreetNameAndNumber = entity.GetValue<string>("FBOForthLegalRepresentativeStreetNameAndNumber");
    var fboForthLegalRepresentativePostcodeAndTownOrCity = entity.GetValue<string>("FBOForthLegalRepresentativePostcodeAndTownOrCity");
    var fboForthLegalRepresentativeCountry = entity.GetValue<string>("FBOForthLegalRepresentativeCountry");
    var fboForthLegalRepresentativeDateOfBirth = entity.GetValue<DateTime>("FBOForthLegalRepresentativeDateOfBirth");
    var fboForthLegalRepresentativeNationality = entity.GetValue<string>("FBOForthLegalRepresentativeNationality");
    var fboForthLegalRepresentativeShareholding = entity.GetValue<string>("FBOForthLegalRepresentativeShareholding");
    // The second-owner answer is the master switch for everything after the first owner. Every
    // check on second-, third- and fourth-owner tags, and on the AddThird and AddForth answers,
    // starts with addSecondBeneficialOwner == "YES".
    var addSecondBeneficialOwner = entity.GetValue<string>("AddSecondBeneficialOwner");
    var sboTitle = entity.GetValue<string>("SBOTitle");
    var sboOtherTitle = entity.GetValue<string>("SBOOtherTitle");
    var sboOtherSurname = entity.GetValue<string>("SBOOtherSurname");
    // Same role as the first owner's flag. When true, the second owner's first name is never
    // checked. When false, it is required under an OTHERS title.
    var isSBOOtherFirstNameApplicable = entity.GetValue<bool>("IsSBOOtherFirstNameApplicable");
    var sboOtherFirstName = entity.GetValue<string>("SBOOtherFirstName");
    var sboOtherStreet = entity.GetValue<string>("SBOOtherStreet");
    var sboOtherPostcode = entity.GetValue<string>("SBOOtherPostcode");
    var sboOtherCountry = entity.GetValue<string>("SBOOtherCountry");
    var sboOtherDateOfBirth = entity.GetValue<DateTime>("SBOOtherDateOfBirth");
    var sboOtherBirthPlace = entity.GetValue<string>("SBOOtherBirthPlace");
    var sboOtherNationality = entity.GetValue<string>("SBOOtherNationality");
    var sboOtherOccupation = entity.GetValue<string>("SBOOtherOccupation");
    var sboOtherPassportNumber = entity.GetValue<string>("SBOOtherPassportNumber");
    var sboTINOneCountry = entity.GetValue<string>("SBOTINOneCountry");
    var sboTINOne = entity.GetValue<string>("SBOTINOne");
    var sboTINOneReason = entity.GetValue<string>("SBOTINOneReason");
    var sboTINOneReasonExplanation = entity.GetValue<string>("SBOTINOneReasonExplanation");
    // The relationship tag is required for the second owner only when that owner is added and
    // titled OTHERS. It is checked with the same presence and length test as the other text tags.
    var sboRelationshipToThePolicyholder = entity.GetValue<string>("SBORelationshipToThePolicyholder");
    var sboFirstLegalRepresentativeSurname = entity.GetValue<string>("SBOFirstLegalRepresentativeSurname");
    var sboFirstLegalRepresentativeFirstName = entity.GetValue<string>("SBOFirstLegalRepresentativeFirstName");
    var sboFirstLegalRepresentativeStreetNameAndNumber = entity.GetValue<string>("SBOFirstLegalRepresentativeStreetNameAndNumber");
    var sboFirstLegalRepresentativePostcodeAndTownOrCity = entity.GetValue<string>("SBOFirstLegalRepresentativePostcodeAndTownOrCity");
    var sboFirstLegalRepresentativeCountry = entity.GetValue<string>("SBOFirstLegalRepresentativeCountry");
    var sboFirstLegalRepresentativeDateOfBirth = entity.GetValue<DateTime>("SBOFirstLegalRepresentativeDateOfBirth");
    var sboFirstLegalRepresentativeNationality = entity.GetValue<string>("SBOFirstLegalRepresentativeNationality");
    var sboFirstLegalRepresentativeShareholding = entity.GetValue<string>("SBOFirstLegalRepresentativeShareholding");
    var sboAddSecondLegalRepresentative = entity.GetValue<string>("SBOAddSecondLegalRepresentative");
    var sboSecondLegalRepresentativeSurname = entity.GetValue<string>("SBOSecondLegalRepresentativeSurname");
    var sboSecondLegalRepresentativeFirstName = entity.GetValue<string>("SBOSecondLegalRepresentativeFirstName");
    var sboSecondLegalRepresentativeStreetNameAndNumber = entity.GetValue<string>("SBOSecondLegalRepresentativeStreetNameAndNumber");
    var sboSecondLegalRepresentativePostcodeAndTownOrCity = entity.GetValue<string>("SBOSecondLegalRepresentativePostcodeAndTownOrCity");
    var sboSecondLegalRepresentativeCountry = entity.GetValue<string>("SBOSecondLegalRepresentativeCountry");
    var sboSecondLegalRepresentativeDateOfBirth = entity.GetValue<DateTime>("SBOSecondLegalRepresentativeDateOfBirth");
    var sboSecondLegalRepresentativeNationality = entity.GetValue<string>("SBOSecondLegalRepresentativeNationality");
    var sboSecondLegalRepresentativeShareholding = entity.GetValue<string>("SBOSecondLegalRepresentativeShareholding");
    var sboAddThirdLegalRepresentative = entity.GetValue<string>("SBOAddThirdLegalRepresentative");
    var sboThirdLegalRepresentativeSurname = entity.GetValue<string>("SBOThirdLegalRepresentativeSurname");
    var sboThirdLegalRepresentativeFirstName = entity.GetValue<string>("SBOThirdLegalRepresentativeFirstName");
    var sboThirdLegalRepresentativeStreetNameAndNumber = entity.GetValue<string>("SBOThirdLegalRepresentativeStreetNameAndNumber");
    var sboThirdLegalRepresentativePostcodeAndTownOrCity = entity.GetValue<string>("SBOThirdLegalRepresentativePostcodeAndTownOrCity");
    var sboThirdLegalRepresentativeCountry = entity.GetValue<string>("SBOThirdLegalRepresentativeCountry");
    var sboThirdLegalRepresentativeDateOfBirth = entity.GetValue<DateTime>("SBOThirdLegalRepresentativeDateOfBirth");
    var sboThirdLegalRepresentativeNationality = entity.GetValue<string>("SBOThirdLegalRepresentativeNationality");
    var sboThirdLegalRepresentativeShareholding = entity.GetValue<string>("SBOThirdLegalRepresentativeShareholding");
    var sboAddForthLegalRepresentative = entity.GetValue<string>("SBOAddForthLegalRepresentative");
    var sboForthLegalRepresentativeSurname = entity.GetValue<string>("SBOForthLegalRepresentativeSurname");
    var sboForthLegalRepresentativeFirstName = entity.GetValue<string>("SBOForthLegalRepresentativeFirstName");
    var sboForthLegalRepresentativeStreetNameAndNumber = entity.GetValue<string>("SBOForthLegalRepresentativeStreetNameAndNumber");
    var sboForthLegalRepresentativePostcodeAndTownOrCity = entity.GetValue<string>("SBOForthLegalRepresentativePostcodeAndTownOrCity");
    var sboForthLegalRepresentativeCountry = entity.GetValue<string>("SBOForthLegalRepresentativeCountry");
    var sboForthLegalRepresentativeDateOfBirth = entity.GetValue<DateTime>("SBOForthLegalRepresentativeDateOfBirth");
    var sboForthLegalRepresentativeNationality = entity.GetValue<string>("SBOForthLegalRepresentativeNationality");
    var sboForthLegalRepresentativeShareholding = entity.GetValue<string>("SBOForthLegalRepresentativeShareholding");
    // Third-owner tags mirror the second owner's layout tag for tag under the TBO prefix. Their
    // checks need both addSecondBeneficialOwner and addThirdBeneficialOwner to read "YES", so a
    // third owner entered while the second answer is "NO" is ignored entirely.
    var addThirdBeneficialOwner = entity.GetValue<string>("AddThirdBeneficialOwner");
    var tboTitle = entity.GetValue<string>("TBOTitle");
    var tboOtherTitle = entity.GetValue<string>("TBOOtherTitle");
    var tboOtherSurname = entity.GetValue<string>("TBOOtherSurname");
    // Controls only the third owner's first-name check: true skips it, false makes the first name
    // required when the third owner is titled OTHERS.
    var isTBOOtherFirstNameApplicable = entity.GetValue<bool>("IsTBOOtherFirstNameApplicable");
    var tboOtherFirstName = entity.GetValue<string>("TBOOtherFirstName");
    var tboOtherStreet = entity.GetValue<string>("TBOOtherStreet");
    var tboOtherPostcode = entity.GetValue<string>("TBOOtherPostcode");
    var tboOtherCountry = entity.GetValue<string>("TBOOtherCountry");
    var tboOtherDateOfBirth = entity.GetValue<DateTime>("TBOOtherDateOfBirth");
    var tboOtherBirthPlace = entity.GetValue<string>("TBOOtherBirthPlace");
    var tboOtherNationality = entity.GetValue<string>("TBOOtherNationality");
    var tboOtherOccupation = entity.GetValue<string>("TBOOtherOccupation");
    var tboOtherPassportNumber = entity.GetValue<string>("TBOOtherPassportNumber");
    var tboTINOneCountry = entity.GetValue<string>("TBOTINOneCountry");
    var tboTINOne = entity.GetValue<string>("TBOTINOne");
    var tboTINOneReason = entity.GetValue<string>("TBOTINOneReason");
    var tboTINOneReasonExplanation = entity.GetValue<string>("TBOTINOneReasonExplanation");
    var tboRelationshipToThePolicyholder = entity.GetValue<string>("TBORelationshipToThePolicyholder");
    var tboFirstLegalRepresentativeSurname = entity.GetValue<string>("TBOFirstLegalRepresentativeSurname");
    var tboFirstLegalRepresentativeFirstName = entity.GetValue<string>("TBOFirstLegalRepresentativeFirstName");
    var tboFirstLegalRepresentativeStreetNameAndNumber = entity.GetValue<string>("TBOFirstLegalRepresentativeStreetNameAndNumber");
    var tboFirstLegalRepresentativePostcodeAndTownOrCity = entity.GetValue<string>("TBOFirstLegalRepresentativePostcodeAndTownOrCity");
    var tboFirstLegalRepresentativeCountry = entity.GetValue<string>("TBOFirstLegalRepresentativeCountry");
    var tboFirstLegalRepresentativeDateOfBirth = entity.GetValue<DateTime>("TBOFirstLegalRepresentativeDateOfBirth");
    var tboFirstLegalRepresentativeNationality = entity.GetValue<string>("TBOFirstLegalRepresentativeNationality");
    var tboFirstLegalRepresentativeShareholding = entity.GetValue<string>("TBOFirstLegalRepresentativeShareholding");
    var tboAddSecondLegalRepresentative = entity.GetValue<string>("TBOAddSecondLegalRepresentative");
    var tboSecondLegalRepresentativeSurname = entity.GetValue<string>("TBOSecondLegalRepresentativeSurname");
    var tboSecondLegalRepresentativeFirstName = entity.GetValue<string>("TBOSecondLegalRepresentativeFirstName");
    var tboSecondLegalRepresentativeStreetNameAndNumber = entity.GetValue<string>("TBOSecondLegalRepresentativeStreetNameAndNumber");
    var tboSecondLegalRepresentativePostcodeAndTownOrCity = entity.GetValue<string>("TBOSecondLegalRepresentativePostcodeAndTownOrCity");
    var tboSecondLegalRepresentativeCountry = entity.GetValue<string>("TBOSecondLegalRepresentativeCountry");
    var tboSecondLegalRepresentativeDateOfBirth = entity.GetValue<DateTime>("TBOSecondLegalRepresentativeDateOfBirth");
    var tboSecondLegalRepresentativeNationality = entity.GetValue<string>("TBOSecondLegalRepresentativeNationality");
    var tboSecondLegalRepresentativeShareholding = entity.GetValue<string>("TBOSecondLegalRepresentativeShareholding");
    var tboAddThirdLegalRepresentative = entity.GetValue<string>("TBOAddThirdLegalRepresentative");
    var tboThirdLegalRepresentativeSurname = entity.GetValue<string>("TBOThirdLegalRepresentativeSurname");
    var tboThirdLegalRepresentativeFirstName = entity.GetValue<string>("TBOThirdLegalRepresentativeFirstName");
    var tboThirdLegalRepresentativeStreetNameAndNumber = entity.GetValue<string>("TBOThirdLegalRepresentativeStreetNameAndNumber");
    var tboThirdLegalRepresentativePostcodeAndTownOrCity = entity.GetValue<string>("TBOThirdLegalRepresentativePostcodeAndTownOrCity");
    var tboThirdLegalRepresentativeCountry = entity.GetValue<string>("TBOThirdLegalRepresentativeCountry");
    var tboThirdLegalRepresentativeDateOfBirth = entity.GetValue<DateTime>("TBOThirdLegalRepresentativeDateOfBirth");
    var tboThirdLegalRepresentativeNationality = entity.GetValue<string>("TBOThirdLegalRepresentativeNationality");
    var tboThirdLegalRepresentativeShareholding = entity.GetValue<string>("TBOThirdLegalRepresentativeShareholding");
    var tboAddForthLegalRepresentative = entity.GetValue<string>("TBOAddForthLegalRepresentative");
    var tboForthLegalRepresentativeSurname = entity.GetValue<string>("TBOForthLegalRepresentativeSurname");
    var tboForthLegalRepresentativeFirstName = entity.GetValue<string>("TBOForthLegalRepresentativeFirstName");
    var tboForthLegalRepresentativeStreetNameAndNumber = entity.GetValue<string>("TBOForthLegalRepresentativeStreetNameAndNumber");
    var tboForthLegalRepresentativePostcodeAndTownOrCity = entity.GetValue<string>("TBOForthLegalRepresentativePostcodeAndTownOrCity");
    var tboForthLegalRepresentativeCountry = entity.GetValue<string>("TBOForthLegalRepresentativeCountry");
    var tboForthLegalRepresentativeDateOfBirth = entity.GetValue<DateTime>("TBOForthLegalRepresentativeDateOfBirth");
    var tboForthLegalRepresentativeNationality = entity.GetValue<string>("TBOForthLegalRepresentativeNationality");
    var tboForthLegalRepresentativeShareholding = entity.GetValue<string>("TBOForthLegalRepresentativeShareholding");
    // Fourth-owner tags use the FrthBO prefix. Their checks require all three owner answers
    // (second, third and fourth) to be "YES". No first-name applicability flag is read for this
    // owner.
    var addForthBeneficialOwner = entity.GetValue<string>("AddForthBeneficialOwner");
    var frthBOTitle = entity.GetValue<string>("FrthBOTitle");
    var frthBOOtherTitle = entity.GetValue<string>("FrthBOOtherTitle");
    var frthBOOtherSurname = entity.GetValue<string>("FrthBOOtherSurname");
    var frthBOOtherFirstName = entity.GetValue<string>("FrthBOOtherFirstName");
    var frthBOOtherStreet = entity.GetValue<string>("FrthBOOtherStreet");
    var frthBOOtherPostcode = entity.GetValue<string>("FrthBOOtherPostcode");
    var frthBOOtherCountry = entity.GetValue<string>("FrthBOOtherCountry");
    var frthBOOtherDateOfBirth = entity.GetValue<DateTime>("FrthBOOtherDateOfBirth");
    var frthBOOtherBirthPlace = entity.GetValue<string>("FrthBOOtherBirthPlace");
    var frthBOOtherNationality = entity.GetValue<string>("FrthBOOtherNationality");
    var frthBOOtherOccupation = entity.GetValue<string>("FrthBOOtherOccupation");
    var frthBOOtherPassportNumber = entity.GetValue<string>("FrthBOOtherPassportNumber");
    var frthBOTINOneCountry = entity.GetValue<string>("FrthBOTINOneCountry");
    var frthBOTINOne = entity.GetValue<string>("FrthBOTINOne");
    var frthBOTINOneReason = entity.GetValue<string>("FrthBOTINOneReason");
    var frthBOTINOneReasonExplanation = entity.GetValue<string>("FrthBOTINOneReasonExplanation");
    var frthBORelationshipToThePolicyholder = entity.GetValue<string>("FrthBORelationshipToThePolicyholder");
    var frthBOFirstLegalRepresentativeSurname = entity.GetValue<string>("FrthBOFirstLegalRepresentativeSurname");
    var frthBOFirstLegalRepresentativeFirstName = entity.GetValue<string>("FrthBOFirstLegalRepresentativeFirstName");
    var frthBOFirstLegalRepresentativeStreetNameAndNumber = entity.GetValue<string>("FrthBOFirstLegalRepresentativeStreetNameAndNumber");
    var frthBOFirstLegalRepresentativePostcodeAndTownOrCity = entity.GetValue<string>("FrthBOFirstLegalRepresentativePostcodeAndTownOrCity");
    var frthBOFirstLegalRepresentativeCountry = entity.GetValue<string>("FrthBOFirstLegalRepresentativeCountry");
    var frthBOFirstLegalRepresentativeDateOfBirth = entity.GetValue<DateTime>("FrthBOFirstLegalRepresentativeDateOfBirth");
    var frthBOFirstLegalRepresentativeNationality = entity.GetValue<string>("FrthBOFirstLegalRepresentativeNationality");
    var frthBOFirstLegalRepresentativeShareholding = entity.GetValue<string>("FrthBOFirstLegalRepresentativeShareholding");
    var frthBOAddSecondLegalRepresentative = entity.GetValue<string>("FrthBOAddSecondLegalRepresentative");
    var frthBOSecondLegalRepresentativeSurname = entity.GetValue<string>("FrthBOSecondLegalRepresentativeSurname");
    var frthBOSecondLegalRepresentativeFirstName = entity.GetValue<string>("FrthBOSecondLegalRepresentativeFirstName");
    var frthBOSecondLegalRepresentativeStreetNameAndNumber = entity.GetValue<string>("FrthBOSecondLegalRepresentativeStreetNameAndNumber");
    var frthBOSecondLegalRepresentativePostcodeAndTownOrCity = entity.GetValue<string>("FrthBOSecondLegalRepresentativePostcodeAndTownOrCity");
    var frthBOSecondLegalRepresentativeCountry = entity.GetValue<string>("FrthBOSecondLegalRepresentativeCountry");
    var frthBOSecondLegalRepresentativeDateOfBirth = entity.GetValue<DateTime>("FrthBOSecondLegalRepresentativeDateOfBirth");
    var frthBOSecondLegalRepresentativeNationality = entity.GetValue<string>("FrthBOSecondLegalRepresentativeNationality");
    var frthBOSecondLegalRepresentativeShareholding = entity.GetValue<string>("FrthBOSecondLegalRepresentativeShareholding");
    var frthBOAddThirdLegalRepresentative = entity.GetValue<string>("FrthBOAddThirdLegalRepresentative");
    var frthBOThirdLegalRepresentativeSurname = entity.GetValue<string>("FrthBOThirdLegalRepresentativeSurname");
    var frthBOThirdLegalRepresentativeFirstName = entity.GetValue<string>("FrthBOThirdLegalRepresentativeFirstName");
    var frthBOThirdLegalRepresentativeStreetNameAndNumber = entity.GetValue<string>("FrthBOThirdLegalRepresentativeStreetNameAndNumber");
    var frthBOThirdLegalRepresentativePostcodeAndTownOrCity = entity.GetValue<string>("FrthBOThirdLegalRepresentativePostcodeAndTownOrCity");
    var frthBOThirdLegalRepresentativeCountry = entity.GetValue<string>("FrthBOThirdLegalRepresentativeCountry");
    var frthBOThirdLegalRepresentativeDateOfBirth = entity.GetValue<DateTime>("FrthBOThirdLegalRepresentativeDateOfBirth");
    var frthBOThirdLegalRepresentativeNationality = entity.GetValue<string>("FrthBOThirdLegalRepresentativeNationality");
    var frthBOThirdLegalRepresentativeShareholding = entity.GetValue<string>("FrthBOThirdLegalRepresentativeShareholding");
    var frthBOAddForthLegalRepresentative = entity.GetValue<string>("FrthBOAddForthLegalRepresentative");
    var frthBOForthLegalRepresentativeSurname = entity.GetValue<string>("FrthBOForthLegalRepresentativeSurname");
    var frthBOForthLegalRepresentativeFirstName = entity.GetValue<string>("FrthBOForthLegalRepresentativeFirstName");
    var frthBOForthLegalRepresentativeStreetNameAndNumber = entity.GetValue<string>("FrthBOForthLegalRepresentativeStreetNameAndNumber");
    var frthBOForthLegalRepresentativePostcodeAndTownOrCity = entity.GetValue<string>("FrthBOForthLegalRepresentativePostcodeAndTownOrCity");
    var frthBOForthLegalRepresentativeCountry = entity.GetValue<string>("FrthBOForthLegalRepresentativeCountry");
    var frthBOForthLegalRepresentativeDateOfBirth = entity.GetValue<DateTime>("FrthBOForthLegalRepresentativeDateOfBirth");
    var frthBOForthLegalRepresentativeNationality = entity.GetValue<string>("FrthBOForthLegalRepresentativeNationality");
    var frthBOForthLegalRepresentativeShareholding = entity.GetValue<string>("FrthBOForthLegalRepresentativeShareholding");
    // The first owner's title is checked for every entity, with no condition. It must be non-empty
    // and pass IsTextLengthValid. Because || short-circuits, IsTextLengthValid is called only with
    // a non-empty string, and a null title fails on the first test. Example: "MR" passes here and,
    // not being "OTHERS", switches off every OTHERS-gated check for the first owner.
    if ((string.IsNullOrEmpty(fboTitle) || !ValidatorHelpers.IsTextLengthValid(fboTitle)))
    {
        // Every failure in this method uses the tag name as PropertyName and the same fixed
        // message. Callers can tell failures apart only by PropertyName, so renaming a tag string
        // here changes what consumers see.
        errors.Add(new ValidationFailure("FBOTitle", "Validation failed."));
    }

    // From here on each first-owner field has its own if with the "OTHERS" test, rather than one
    // shared block. The outcome is the same, but a new first-owner field must repeat the guard, or
    // it will be checked whatever the title is.
    if (fboTitle == "OTHERS")
    {
        // The other-title is required under OTHERS. Its value also decides the
        // legal-representative slots below: only the exact string "LE" opens the first slot, so an
        // empty or different value leaves every representative field of this owner unchecked.
        if ((string.IsNullOrEmpty(fboOtherTitle) || !ValidatorHelpers.IsTextLengthValid(fboOtherTitle)))
        {
            errors.Add(new ValidationFailure("FBOOtherTitle", "Validation failed."));
        }
    }

    if (fboTitle == "OTHERS")
    {
        // The surname uses the required-text pattern: null or "" fails on presence, and a
        // non-empty value then has to pass IsTextLengthValid. This pattern repeats for most text
        // tags in the method.
        if ((string.IsNullOrEmpty(fboOtherSurname) || !ValidatorHelpers.IsTextLengthValid(fboOtherSurname)))
        {
            errors.Add(new ValidationFailure("FBOOtherSurname", "Validation failed."));
        }
    }

    // Required only when the title is OTHERS and the applicability flag is false. Trace: title
    // "OTHERS", flag true, first name "" gives no failure. The same values with the flag false
    // give a FBOOtherFirstName failure. With title "MR", the flag has no effect.
    if (fboTitle == "OTHERS" && !isFBOOtherFirstNameApplicable)
    {
        if ((string.IsNullOrEmpty(fboOtherFirstName) || !ValidatorHelpers.IsTextLengthValid(fboOtherFirstName)))
        {
            errors.Add(new ValidationFailure("FBOOtherFirstName", "Validation failed."));
        }
    }

    if (fboTitle == "OTHERS")
    {
        // The street, postcode and country of the first owner each follow the required-text
        // pattern under the same OTHERS guard, each adding its own failure. So an OTHERS owner
        // with no address produces three separate entries.
        if ((string.IsNullOrEmpty(fboOtherStreet) || !ValidatorHelpers.IsTextLengthValid(fboOtherStreet)))
        {
            errors.Add(new ValidationFailure("FBOOtherStreet", "Validation failed."));
        }
    }

    if (fboTitle == "OTHERS")
    {
        if ((string.IsNullOrEmpty(fboOtherPostcode) || !ValidatorHelpers.IsTextLengthValid(fboOtherPostcode)))
        {
            errors.Add(new ValidationFailure("FBOOtherPostcode", "Validation failed."));
        }
    }

    if (fboTitle == "OTHERS")
    {
        if ((string.IsNullOrEmpty(fboOtherCountry) || !ValidatorHelpers.IsTextLengthValid(fboOtherCountry)))
        {
            errors.Add(new ValidationFailure("FBOOtherCountry", "Validation failed."));
        }
    }

    // No empty test here, because the value is a DateTime. The whole rule is what
    // ValidatorHelpers.IsValidDateOfBirth returns, and a false result adds FBOOtherDateOfBirth.
    if (fboTitle == "OTHERS")
    {
        if (!ValidatorHelpers.IsValidDateOfBirth(fboOtherDateOfBirth))
        {
            errors.Add(new ValidationFailure("FBOOtherDateOfBirth", "Validation failed."));
        }
    }

    if (fboTitle == "OTHERS")
    {
        // Birthplace and nationality are required text under OTHERS. Neither is compared to any
        // list of values in this method, so any non-empty string that IsTextLengthValid accepts
        // passes.
        if ((string.IsNullOrEmpty(fboOtherBirthPlace) || !ValidatorHelpers.IsTextLengthValid(fboOtherBirthPlace)))
        {
            errors.Add(new ValidationFailure("FBOOtherBirthPlace", "Validation failed."));
        }
    }

    if (fboTitle == "OTHERS")
    {
        if ((string.IsNullOrEmpty(fboOtherNationality) || !ValidatorHelpers.IsTextLengthValid(fboOtherNationality)))
        {
            errors.Add(new ValidationFailure("FBOOtherNationality", "Validation failed."));
        }
    }

    if (fboTitle == "OTHERS")
    {
        // Occupation follows the same required-text rule. An OTHERS first owner with every
        // personal field empty collects separate failures for other-title, surname, street,
        // postcode, country, birthplace, nationality and occupation, plus the first name when its
        // flag is false and whatever the date helper rejects.
        if ((string.IsNullOrEmpty(fboOtherOccupation) || !ValidatorHelpers.IsTextLengthValid(fboOtherOccupation)))
        {
            errors.Add(new ValidationFailure("FBOOtherOccupation", "Validation failed."));
        }
    }

    if (fboTitle == "OTHERS" && fboTitle == "OTHERS" && addSecondBeneficialOwner == "YES" && addSecondBeneficialOwner == "YES" && addSecondBeneficialOwner == "YES" && addSecondBeneficialOwner == "YES" && addSecondBeneficialOwner == "YES" && addSecondBeneficialOwner == "YES" && sboTitle == "OTHERS" && sboTitle == "OTHERS" && addThirdBeneficialOwner == "YES" && addThirdBeneficialOwner == "YES" && addThirdBeneficialOwner == "YES" && addThirdBeneficialOwner == "YES" && tboTitle == "OTHERS" && tboTitle == "OTHERS" && addForthBeneficialOwner == "YES" && addForthBeneficialOwner == "YES" && frthBOTitle == "OTHERS" && frthBOTitle == "OTHERS")
    {
        if ((string.IsNullOrEmpty(fboOtherPassportNumber) || !ValidatorHelpers.IsTextLengthValid(fboOtherPassportNumber)))
        {
            errors.Add(new ValidationFailure("FBOOtherPassportNumber", "Validation failed."));
        }
    }

    // The passport number is required under OTHERS, using the same presence-then-length test as
    // the other first-owner text tags.
    if (fboTitle == "OTHERS")
    {
        if ((string.IsNullOrEmpty(fboOtherPassportNumber) || !ValidatorHelpers.IsTextLengthValid(fboOtherPassportNumber)))
        {
            errors.Add(new ValidationFailure("FBOOtherPassportNumber", "Validation failed."));
        }
    }

    // The TIN country is required under OTHERS, whatever the TIN number or reason holds. A filled
    // TIN does not excuse an empty country, because each of the three tags is checked on its own.
    if (fboTitle == "OTHERS")
    {
        if ((string.IsNullOrEmpty(fboTINOneCountry) || !ValidatorHelpers.IsTextLengthValid(fboTINOneCountry)))
        {
            errors.Add(new ValidationFailure("FBOTINOneCountry", "Validation failed."));
        }
    }

    if (fboTitle == "OTHERS")
    {
        // The TIN number and the TIN reason are each required under OTHERS, independently.
        // Supplying a reason does not relax the number check, and supplying a number does not
        // relax the reason check.
        if ((string.IsNullOrEmpty(fboTINOne) || !ValidatorHelpers.IsTextLengthValid(fboTINOne)))
        {
            errors.Add(new ValidationFailure("FBOTINOne", "Validation failed."));
        }
    }

    if (fboTitle == "OTHERS")
    {
        if ((string.IsNullOrEmpty(fboTINOneReason) || !ValidatorHelpers.IsTextLengthValid(fboTINOneReason)))
        {
            errors.Add(new ValidationFailure("FBOTINOneReason", "Validation failed."));
        }
    }

    // The explanation is needed only for the literal, case-sensitive reason
    // "UNABLE_TO_OBTAIN_TIN". Example: that reason with explanation "" gives a
    // FBOTINOneReasonExplanation failure. Any other reason skips this check, and an empty reason
    // has already failed in the block above.
    if (fboTitle == "OTHERS" && fboTINOneReason == "UNABLE_TO_OBTAIN_TIN")
    {
        if ((string.IsNullOrEmpty(fboTINOneReasonExplanation) || !ValidatorHelpers.IsTextLengthValid(fboTINOneReasonExplanation)))
        {
            errors.Add(new ValidationFailure("FBOTINOneReasonExplanation", "Validation failed."));
        }
    }

    if (fboTitle == "OTHERS")
    {
        // The relationship to the policyholder is required text for an OTHERS first owner. It is
        // not compared with any fixed set of values in this method.
        if ((string.IsNullOrEmpty(fboRelationshipToThePolicyholder) || !ValidatorHelpers.IsTextLengthValid(fboRelationshipToThePolicyholder)))
        {
            errors.Add(new ValidationFailure("FBORelationshipToThePolicyholder", "Validation failed."));
        }
    }

    // The first representative slot opens when the title is OTHERS and the other-title is exactly
    // "LE". A value such as "le" keeps it closed. Inside the slot, surname, street,
    // postcode-and-town, country, nationality, shareholding and the add-second flag are required,
    // the date goes to the date helper, and the first name is optional.
    if (fboTitle == "OTHERS" && fboOtherTitle == "LE")
    {
        if ((string.IsNullOrEmpty(fboFirstLegalRepresentativeSurname) || !ValidatorHelpers.IsTextLengthValid(fboFirstLegalRepresentativeSurname)))
        {
            errors.Add(new ValidationFailure("FBOFirstLegalRepresentativeSurname", "Validation failed."));
        }
    }

    if (fboTitle == "OTHERS" && fboOtherTitle == "LE")
    {
        // Optional-text pattern: && short-circuits, so a null or empty first name passes without
        // calling IsTextLengthValid, and only a non-empty value is length-checked. Example: ""
        // gives no failure. A non-empty value that IsTextLengthValid rejects adds
        // FBOFirstLegalRepresentativeFirstName.
        if (!string.IsNullOrEmpty(fboFirstLegalRepresentativeFirstName) && !ValidatorHelpers.IsTextLengthValid(fboFirstLegalRepresentativeFirstName))
        {
            errors.Add(new ValidationFailure("FBOFirstLegalRepresentativeFirstName", "Validation failed."));
        }
    }

    if (fboTitle == "OTHERS" && fboOtherTitle == "LE")
    {
        // The street and the combined postcode-and-town tags are required separately. Each uses
        // the presence-then-length test, so either one can fail without the other.
        if ((string.IsNullOrEmpty(fboFirstLegalRepresentativeStreetNameAndNumber) || !ValidatorHelpers.IsTextLengthValid(fboFirstLegalRepresentativeStreetNameAndNumber)))
        {
            errors.Add(new ValidationFailure("FBOFirstLegalRepresentativeStreetNameAndNumber", "Validation failed."));
        }
    }

    if (fboTitle == "OTHERS" && fboOtherTitle == "LE")
    {
        if ((string.IsNullOrEmpty(fboFirstLegalRepresentativePostcodeAndTownOrCity) || !ValidatorHelpers.IsTextLengthValid(fboFirstLegalRepresentativePostcodeAndTownOrCity)))
        {
            errors.Add(new ValidationFailure("FBOFirstLegalRepresentativePostcodeAndTownOrCity", "Validation failed."));
        }
    }

    if (fboTitle == "OTHERS" && fboOtherTitle == "LE")
    {
        if ((string.IsNullOrEmpty(fboFirstLegalRepresentativeCountry) || !ValidatorHelpers.IsTextLengthValid(fboFirstLegalRepresentativeCountry)))
        {
            errors.Add(new ValidationFailure("FBOFirstLegalRepresentativeCountry", "Validation failed."));
        }
    }

    if (fboTitle == "OTHERS" && fboOtherTitle == "LE")
    {
        // The representative's date of birth is judged only by
        // ValidatorHelpers.IsValidDateOfBirth, exactly like the owner's own date. A false result
        // adds FBOFirstLegalRepresentativeDateOfBirth.
        if (!ValidatorHelpers.IsValidDateOfBirth(fboFirstLegalRepresentativeDateOfBirth))
        {
            errors.Add(new ValidationFailure("FBOFirstLegalRepresentativeDateOfBirth", "Validation failed."));
        }
    }

    if (fboTitle == "OTHERS" && fboOtherTitle == "LE")
    {
        if ((string.IsNullOrEmpty(fboFirstLegalRepresentativeNationality) || !ValidatorHelpers.IsTextLengthValid(fboFirstLegalRepresentativeNationality)))
        {
            errors.Add(new ValidationFailure("FBOFirstLegalRepresentativeNationality", "Validation failed."));
        }
    }

    if (fboTitle == "OTHERS" && fboOtherTitle == "LE")
    {
        // Shareholding is handled as text: only presence and IsTextLengthValid are checked. No
        // numeric parsing or range check happens in this method, so it does not total or compare
        // shareholdings between representatives.
        if ((string.IsNullOrEmpty(fboFirstLegalRepresentativeShareholding) || !ValidatorHelpers.IsTextLengthValid(fboFirstLegalRepresentativeShareholding)))
        {
            errors.Add(new ValidationFailure("FBOFirstLegalRepresentativeShareholding", "Validation failed."));
        }
    }

    // The add-second flag is required inside the LE slot, so a first representative must be
    // followed by an answer on whether a second one exists. The empty and length failures both
    // report FBOAddSecondLegalRepresentative.
    if (fboTitle == "OTHERS" && fboOtherTitle == "LE")
    {
        if ((string.IsNullOrEmpty(fboAddSecondLegalRepresentative) || !ValidatorHelpers.IsTextLengthValid(fboAddSecondLegalRepresentative)))
        {
            errors.Add(new ValidationFailure("FBOAddSecondLegalRepresentative", "Validation failed."));
        }
    }

    // Slot two opens on title OTHERS plus the add-second flag reading "YES". The other-title is
    // not part of this condition, so once the title is OTHERS the flag alone decides whether slot
    // two is checked.
    if (fboTitle == "OTHERS" && fboAddSecondLegalRepresentative == "YES")
    {
        if ((string.IsNullOrEmpty(fboSecondLegalRepresentativeSurname) || !ValidatorHelpers.IsTextLengthValid(fboSecondLegalRepresentativeSurname)))
        {
            errors.Add(new ValidationFailure("FBOSecondLegalRepresentativeSurname", "Validation failed."));
        }
    }

    if (fboTitle == "OTHERS" && fboAddSecondLegalRepresentative == "YES")
    {
        // The second representative's first name is optional, like the first one's: empty passes,
        // and a non-empty value must pass IsTextLengthValid.
        if (!string.IsNullOrEmpty(fboSecondLegalRepresentativeFirstName) && !ValidatorHelpers.IsTextLengthValid(fboSecondLegalRepresentativeFirstName))
        {
            errors.Add(new ValidationFailure("FBOSecondLegalRepresentativeFirstName", "Validation failed."));
        }
    }

    if (fboTitle == "OTHERS" && fboAddSecondLegalRepresentative == "YES")
    {
        if ((string.IsNullOrEmpty(fboSecondLegalRepresentativeStreetNameAndNumber) || !ValidatorHelpers.IsTextLengthValid(fboSecondLegalRepresentativeStreetNameAndNumber)))
        {
            errors.Add(new ValidationFailure("FBOSecondLegalRepresentativeStreetNameAndNumber", "Validation failed."));
        }
    }

    if (fboTitle == "OTHERS" && fboAddSecondLegalRepresentative == "YES")
    {
        if ((string.IsNullOrEmpty(fboSecondLegalRepresentativePostcodeAndTownOrCity) || !ValidatorHelpers.IsTextLengthValid(fboSecondLegalRepresentativePostcodeAndTownOrCity)))
        {
            errors.Add(new ValidationFailure("FBOSecondLegalRepresentativePostcodeAndTownOrCity", "Validation failed."));
        }
    }

    if (fboTitle == "OTHERS" && fboAddSecondLegalRepresentative == "YES")
    {
        if ((string.IsNullOrEmpty(fboSecondLegalRepresentativeCountry) || !ValidatorHelpers.IsTextLengthValid(fboSecondLegalRepresentativeCountry)))
        {
            errors.Add(new ValidationFailure("FBOSecondLegalRepresentativeCountry", "Validation failed."));
        }
    }

    if (fboTitle == "OTHERS" && fboAddSecondLegalRepresentative == "YES")
    {
        // The second representative's date of birth is checked with the same helper. A false
        // result adds FBOSecondLegalRepresentativeDateOfBirth.
        if (!ValidatorHelpers.IsValidDateOfBirth(fboSecondLegalRepresentativeDateOfBirth))
        {
            errors.Add(new ValidationFailure("FBOSecondLegalRepresentativeDateOfBirth", "Validation failed."));
        }
    }

    if (fboTitle == "OTHERS" && fboAddSecondLegalRepresentative == "YES")
    {
        if ((string.IsNullOrEmpty(fboSecondLegalRepresentativeNationality) || !ValidatorHelpers.IsTextLengthValid(fboSecondLegalRepresentativeNationality)))
        {
            errors.Add(new ValidationFailure("FBOSecondLegalRepresentativeNationality", "Validation failed."));
        }
    }

    if (fboTitle == "OTHERS" && fboAddSecondLegalRepresentative == "YES")
    {
        if ((string.IsNullOrEmpty(fboSecondLegalRepresentativeShareholding) || !ValidatorHelpers.IsTextLengthValid(fboSecondLegalRepresentativeShareholding)))
        {
            errors.Add(new ValidationFailure("FBOSecondLegalRepresentativeShareholding", "Validation failed."));
        }
    }

    // The add-third flag becomes required only when slot two is open. This keeps the chain: each
    // open slot demands the flag that may open the next one, and a slot whose flag is not "YES"
    // ends the chain for this owner.
    if (fboTitle == "OTHERS" && fboAddSecondLegalRepresentative == "YES")
    {
        if ((string.IsNullOrEmpty(fboAddThirdLegalRepresentative) || !ValidatorHelpers.IsTextLengthValid(fboAddThirdLegalRepresentative)))
        {
            errors.Add(new ValidationFailure("FBOAddThirdLegalRepresentative", "Validation failed."));
        }
    }

    // Slot three is controlled only by FBOAddThirdLegalRepresentative reading "YES". The condition
    // contains no title or other-title test, and all eight slot-three checks share it.
    if (fboAddThirdLegalRepresentative == "YES")
    {
        if ((string.IsNullOrEmpty(fboThirdLegalRepresentativeSurname) || !ValidatorHelpers.IsTextLengthValid(fboThirdLegalRepresentativeSurname)))
        {
            errors.Add(new ValidationFailure("FBOThirdLegalRepresentativeSurname", "Validation failed."));
        }
    }

    if (fboAddThirdLegalRepresentative == "YES")
    {
        // The third representative's first name follows the optional-text pattern: null and ""
        // pass, and only non-empty text meets IsTextLengthValid.
        if (!string.IsNullOrEmpty(fboThirdLegalRepresentativeFirstName) && !ValidatorHelpers.IsTextLengthValid(fboThirdLegalRepresentativeFirstName))
        {
            errors.Add(new ValidationFailure("FBOThirdLegalRepresentativeFirstName", "Validation failed."));
        }
    }

    if (fboAddThirdLegalRepresentative == "YES")
    {
        if ((string.IsNullOrEmpty(fboThirdLegalRepresentativeStreetNameAndNumber) || !ValidatorHelpers.IsTextLengthValid(fboThirdLegalRepresentativeStreetNameAndNumber)))
        {
            errors.Add(new ValidationFailure("FBOThirdLegalRepresentativeStreetNameAndNumber", "Validation failed."));
        }
    }

    if (fboAddThirdLegalRepresentative == "YES")
    {
        if ((string.IsNullOrEmpty(fboThirdLegalRepresentativePostcodeAndTownOrCity) || !ValidatorHelpers.IsTextLengthValid(fboThirdLegalRepresentativePostcodeAndTownOrCity)))
        {
            errors.Add(new ValidationFailure("FBOThirdLegalRepresentativePostcodeAndTownOrCity", "Validation failed."));
        }
    }

    if (fboAddThirdLegalRepresentative == "YES")
    {
        if ((string.IsNullOrEmpty(fboThirdLegalRepresentativeCountry) || !ValidatorHelpers.IsTextLengthValid(fboThirdLegalRepresentativeCountry)))
        {
            errors.Add(new ValidationFailure("FBOThirdLegalRepresentativeCountry", "Validation failed."));
        }
    }

    if (fboAddThirdLegalRepresentative == "YES")
    {
        // The third representative's date is judged by IsValidDateOfBirth alone.
        if (!ValidatorHelpers.IsValidDateOfBirth(fboThirdLegalRepresentativeDateOfBirth))
        {
            errors.Add(new ValidationFailure("FBOThirdLegalRepresentativeDateOfBirth", "Validation failed."));
        }
    }

    if (fboAddThirdLegalRepresentative == "YES")
    {
        if ((string.IsNullOrEmpty(fboThirdLegalRepresentativeNationality) || !ValidatorHelpers.IsTextLengthValid(fboThirdLegalRepresentativeNationality)))
        {
            errors.Add(new ValidationFailure("FBOThirdLegalRepresentativeNationality", "Validation failed."));
        }
    }

    if (fboAddThirdLegalRepresentative == "YES")
    {
        // Third-representative shareholding is required text, with no numeric check, the same as
        // for the other slots.
        if ((string.IsNullOrEmpty(fboThirdLegalRepresentativeShareholding) || !ValidatorHelpers.IsTextLengthValid(fboThirdLegalRepresentativeShareholding)))
        {
            errors.Add(new ValidationFailure("FBOThirdLegalRepresentativeShareholding", "Validation failed."));
        }
    }

    // The add-fourth flag is required whenever slot three is open, and its value "YES" then opens
    // slot four below.
    if (fboAddThirdLegalRepresentative == "YES")
    {
        if ((string.IsNullOrEmpty(fboAddForthLegalRepresentative) || !ValidatorHelpers.IsTextLengthValid(fboAddForthLegalRepresentative)))
        {
            errors.Add(new ValidationFailure("FBOAddForthLegalRepresentative", "Validation failed."));
        }
    }

    // Slot four is controlled only by FBOAddForthLegalRepresentative reading "YES", and the same
    // single condition repeats on each of its checks.
    if (fboAddForthLegalRepresentative == "YES")
    {
        if ((string.IsNullOrEmpty(fboForthLegalRepresentativeSurname) || !ValidatorHelpers.IsTextLengthValid(fboForthLegalRepresentativeSurname)))
        {
            errors.Add(new ValidationFailure("FBOForthLegalRepresentativeSurname", "Validation failed."));
        }
    }

    if (fboAddForthLegalRepresentative == "YES")
    {
        // The fourth representative's first name is optional: empty passes, and non-empty text
        // must pass IsTextLengthValid.
        if (!string.IsNullOrEmpty(fboForthLegalRepresentativeFirstName) && !ValidatorHelpers.IsTextLengthValid(fboForthLegalRepresentativeFirstName))
        {
            errors.Add(new ValidationFailure("FBOForthLegalRepresentativeFirstName", "Validation failed."));
        }
    }

    if (fboAddForthLegalRepresentative == "YES")
    {
        if ((string.IsNullOrEmpty(fboForthLegalRepresentativeStreetNameAndNumber) || !ValidatorHelpers.IsTextLengthValid(fboForthLegalRepresentativeStreetNameAndNumber)))
        {
            errors.Add(new ValidationFailure("FBOForthLegalRepresentativeStreetNameAndNumber", "Validation failed."));
        }
    }

    if (fboAddForthLegalRepresentative == "YES")
    {
        if ((string.IsNullOrEmpty(fboForthLegalRepresentativePostcodeAndTownOrCity) || !ValidatorHelpers.IsTextLengthValid(fboForthLegalRepresentativePostcodeAndTownOrCity)))
        {
            errors.Add(new ValidationFailure("FBOForthLegalRepresentativePostcodeAndTownOrCity", "Validation failed."));
        }
    }

    if (fboAddForthLegalRepresentative == "YES")
    {
        if ((string.IsNullOrEmpty(fboForthLegalRepresentativeCountry) || !ValidatorHelpers.IsTextLengthValid(fboForthLegalRepresentativeCountry)))
        {
            errors.Add(new ValidationFailure("FBOForthLegalRepresentativeCountry", "Validation failed."));
        }
    }

    if (fboAddForthLegalRepresentative == "YES")
    {
        // The fourth representative's date of birth goes through the shared helper. A false result
        // adds FBOForthLegalRepresentativeDateOfBirth.
        if (!ValidatorHelpers.IsValidDateOfBirth(fboForthLegalRepresentativeDateOfBirth))
        {
            errors.Add(new ValidationFailure("FBOForthLegalRepresentativeDateOfBirth", "Validation failed."));
        }
    }

    if (fboAddForthLegalRepresentative == "YES")
    {
        if ((string.IsNullOrEmpty(fboForthLegalRepresentativeNationality) || !ValidatorHelpers.IsTextLengthValid(fboForthLegalRepresentativeNationality)))
        {
            errors.Add(new ValidationFailure("FBOForthLegalRepresentativeNationality", "Validation failed."));
        }
    }

    if (fboAddForthLegalRepresentative == "YES")
    {
        // This ends the first owner. The first owner has no further flag after slot four, so a
        // maximum of four representatives is validated for it.
        if ((string.IsNullOrEmpty(fboForthLegalRepresentativeShareholding) || !ValidatorHelpers.IsTextLengthValid(fboForthLegalRepresentativeShareholding)))
        {
            errors.Add(new ValidationFailure("FBOForthLegalRepresentativeShareholding", "Validation failed."));
        }
    }

    // AddSecondBeneficialOwner is required for every entity, whatever the first owner's title. An
    // empty answer fails here and, since it does not equal "YES", also skips every later-owner
    // check. Trace: title "MR", AddSecondBeneficialOwner "NO" means no later-owner checks run at
    // all.
    if ((string.IsNullOrEmpty(addSecondBeneficialOwner) || !ValidatorHelpers.IsTextLengthValid(addSecondBeneficialOwner)))
    {
        errors.Add(new ValidationFailure("AddSecondBeneficialOwner", "Validation failed."));
    }

    // Second owner: every check in this section starts with addSecondBeneficialOwner == "YES". Any
    // other value, including null or "no", makes the whole section add nothing. Within it, only
    // the title is checked unconditionally.
    if (addSecondBeneficialOwner == "YES")
    {
        if ((string.IsNullOrEmpty(sboTitle) || !ValidatorHelpers.IsTextLengthValid(sboTitle)))
        {
            errors.Add(new ValidationFailure("SBOTitle", "Validation failed."));
        }
    }

    // From here the second owner's OTHERS-gated fields follow the first owner's rules one for one,
    // with the extra leading test on the second-owner answer.
    if (addSecondBeneficialOwner == "YES" && sboTitle == "OTHERS")
    {
        if ((string.IsNullOrEmpty(sboOtherTitle) || !ValidatorHelpers.IsTextLengthValid(sboOtherTitle)))
        {
            errors.Add(new ValidationFailure("SBOOtherTitle", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && sboTitle == "OTHERS")
    {
        if ((string.IsNullOrEmpty(sboOtherSurname) || !ValidatorHelpers.IsTextLengthValid(sboOtherSurname)))
        {
            errors.Add(new ValidationFailure("SBOOtherSurname", "Validation failed."));
        }
    }

    // The first name is required only when the second owner is added, titled OTHERS, and
    // isSBOOtherFirstNameApplicable is false. Example: flag true with an empty first name gives no
    // failure; flag false with an empty first name gives SBOOtherFirstName.
    if (addSecondBeneficialOwner == "YES" && sboTitle == "OTHERS" && !isSBOOtherFirstNameApplicable)
    {
        if ((string.IsNullOrEmpty(sboOtherFirstName) || !ValidatorHelpers.IsTextLengthValid(sboOtherFirstName)))
        {
            errors.Add(new ValidationFailure("SBOOtherFirstName", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && sboTitle == "OTHERS")
    {
        // The second owner's street, postcode and country are each required separately under the
        // same three-part-free condition of added plus OTHERS, and each adds its own failure.
        if ((string.IsNullOrEmpty(sboOtherStreet) || !ValidatorHelpers.IsTextLengthValid(sboOtherStreet)))
        {
            errors.Add(new ValidationFailure("SBOOtherStreet", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && sboTitle == "OTHERS")
    {
        if ((string.IsNullOrEmpty(sboOtherPostcode) || !ValidatorHelpers.IsTextLengthValid(sboOtherPostcode)))
        {
            errors.Add(new ValidationFailure("SBOOtherPostcode", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && sboTitle == "OTHERS")
    {
        if ((string.IsNullOrEmpty(sboOtherCountry) || !ValidatorHelpers.IsTextLengthValid(sboOtherCountry)))
        {
            errors.Add(new ValidationFailure("SBOOtherCountry", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && sboTitle == "OTHERS")
    {
        // The second owner's date of birth is judged only by IsValidDateOfBirth, with no separate
        // empty test, because the value is a DateTime.
        if (!ValidatorHelpers.IsValidDateOfBirth(sboOtherDateOfBirth))
        {
            errors.Add(new ValidationFailure("SBOOtherDateOfBirth", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && sboTitle == "OTHERS")
    {
        if ((string.IsNullOrEmpty(sboOtherBirthPlace) || !ValidatorHelpers.IsTextLengthValid(sboOtherBirthPlace)))
        {
            errors.Add(new ValidationFailure("SBOOtherBirthPlace", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && sboTitle == "OTHERS")
    {
        if ((string.IsNullOrEmpty(sboOtherNationality) || !ValidatorHelpers.IsTextLengthValid(sboOtherNationality)))
        {
            errors.Add(new ValidationFailure("SBOOtherNationality", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && sboTitle == "OTHERS")
    {
        if ((string.IsNullOrEmpty(sboOtherOccupation) || !ValidatorHelpers.IsTextLengthValid(sboOtherOccupation)))
        {
            errors.Add(new ValidationFailure("SBOOtherOccupation", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && sboTitle == "OTHERS")
    {
        // The second owner's passport number is required text once that owner is added and titled
        // OTHERS.
        if ((string.IsNullOrEmpty(sboOtherPassportNumber) || !ValidatorHelpers.IsTextLengthValid(sboOtherPassportNumber)))
        {
            errors.Add(new ValidationFailure("SBOOtherPassportNumber", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && sboTitle == "OTHERS")
    {
        // TIN country, number and reason are each required for an added OTHERS second owner. They
        // are checked independently, so a missing country still fails when the number is present.
        if ((string.IsNullOrEmpty(sboTINOneCountry) || !ValidatorHelpers.IsTextLengthValid(sboTINOneCountry)))
        {
            errors.Add(new ValidationFailure("SBOTINOneCountry", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && sboTitle == "OTHERS")
    {
        if ((string.IsNullOrEmpty(sboTINOne) || !ValidatorHelpers.IsTextLengthValid(sboTINOne)))
        {
            errors.Add(new ValidationFailure("SBOTINOne", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && sboTitle == "OTHERS")
    {
        if ((string.IsNullOrEmpty(sboTINOneReason) || !ValidatorHelpers.IsTextLengthValid(sboTINOneReason)))
        {
            errors.Add(new ValidationFailure("SBOTINOneReason", "Validation failed."));
        }
    }

    // The explanation is required only when the second owner's TIN reason is exactly
    // "UNABLE_TO_OBTAIN_TIN". Any other reason, or a different casing, leaves the explanation
    // unchecked.
    if (addSecondBeneficialOwner == "YES" && sboTitle == "OTHERS" && sboTINOneReason == "UNABLE_TO_OBTAIN_TIN")
    {
        if ((string.IsNullOrEmpty(sboTINOneReasonExplanation) || !ValidatorHelpers.IsTextLengthValid(sboTINOneReasonExplanation)))
        {
            errors.Add(new ValidationFailure("SBOTINOneReasonExplanation", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && sboTitle == "OTHERS")
    {
        // The second owner's relationship to the policyholder is required text under the
        // added-plus-OTHERS condition.
        if ((string.IsNullOrEmpty(sboRelationshipToThePolicyholder) || !ValidatorHelpers.IsTextLengthValid(sboRelationshipToThePolicyholder)))
        {
            errors.Add(new ValidationFailure("SBORelationshipToThePolicyholder", "Validation failed."));
        }
    }

    // The second owner's first slot needs three conditions together: added, title OTHERS and
    // other-title "LE". Trace: added "YES", title "OTHERS", other-title "PERSON" leaves all eight
    // slot-one fields and the add-second flag unchecked.
    if (addSecondBeneficialOwner == "YES" && sboTitle == "OTHERS" && sboOtherTitle == "LE")
    {
        if ((string.IsNullOrEmpty(sboFirstLegalRepresentativeSurname) || !ValidatorHelpers.IsTextLengthValid(sboFirstLegalRepresentativeSurname)))
        {
            errors.Add(new ValidationFailure("SBOFirstLegalRepresentativeSurname", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && sboTitle == "OTHERS" && sboOtherTitle == "LE")
    {
        // Optional first name for the second owner's first representative: empty passes, and
        // non-empty text must pass IsTextLengthValid.
        if (!string.IsNullOrEmpty(sboFirstLegalRepresentativeFirstName) && !ValidatorHelpers.IsTextLengthValid(sboFirstLegalRepresentativeFirstName))
        {
            errors.Add(new ValidationFailure("SBOFirstLegalRepresentativeFirstName", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && sboTitle == "OTHERS" && sboOtherTitle == "LE")
    {
        if ((string.IsNullOrEmpty(sboFirstLegalRepresentativeStreetNameAndNumber) || !ValidatorHelpers.IsTextLengthValid(sboFirstLegalRepresentativeStreetNameAndNumber)))
        {
            errors.Add(new ValidationFailure("SBOFirstLegalRepresentativeStreetNameAndNumber", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && sboTitle == "OTHERS" && sboOtherTitle == "LE")
    {
        if ((string.IsNullOrEmpty(sboFirstLegalRepresentativePostcodeAndTownOrCity) || !ValidatorHelpers.IsTextLengthValid(sboFirstLegalRepresentativePostcodeAndTownOrCity)))
        {
            errors.Add(new ValidationFailure("SBOFirstLegalRepresentativePostcodeAndTownOrCity", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && sboTitle == "OTHERS" && sboOtherTitle == "LE")
    {
        if ((string.IsNullOrEmpty(sboFirstLegalRepresentativeCountry) || !ValidatorHelpers.IsTextLengthValid(sboFirstLegalRepresentativeCountry)))
        {
            errors.Add(new ValidationFailure("SBOFirstLegalRepresentativeCountry", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && sboTitle == "OTHERS" && sboOtherTitle == "LE")
    {
        // Slot-one date of birth for the second owner, judged only by the shared helper.
        if (!ValidatorHelpers.IsValidDateOfBirth(sboFirstLegalRepresentativeDateOfBirth))
        {
            errors.Add(new ValidationFailure("SBOFirstLegalRepresentativeDateOfBirth", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && sboTitle == "OTHERS" && sboOtherTitle == "LE")
    {
        if ((string.IsNullOrEmpty(sboFirstLegalRepresentativeNationality) || !ValidatorHelpers.IsTextLengthValid(sboFirstLegalRepresentativeNationality)))
        {
            errors.Add(new ValidationFailure("SBOFirstLegalRepresentativeNationality", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && sboTitle == "OTHERS" && sboOtherTitle == "LE")
    {
        // Slot-one shareholding for the second owner is checked as text presence and length only,
        // with no numeric rule.
        if ((string.IsNullOrEmpty(sboFirstLegalRepresentativeShareholding) || !ValidatorHelpers.IsTextLengthValid(sboFirstLegalRepresentativeShareholding)))
        {
            errors.Add(new ValidationFailure("SBOFirstLegalRepresentativeShareholding", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && sboTitle == "OTHERS" && sboOtherTitle == "LE")
    {
        // The second owner's add-second-representative flag is required inside the LE slot. Its
        // value "YES" opens slot two.
        if ((string.IsNullOrEmpty(sboAddSecondLegalRepresentative) || !ValidatorHelpers.IsTextLengthValid(sboAddSecondLegalRepresentative)))
        {
            errors.Add(new ValidationFailure("SBOAddSecondLegalRepresentative", "Validation failed."));
        }
    }

    // The second owner's slot two depends on added, title OTHERS and its own flag. The other-title
    // is not tested here, so with title OTHERS a "YES" flag opens the slot.
    if (addSecondBeneficialOwner == "YES" && sboTitle == "OTHERS" && sboAddSecondLegalRepresentative == "YES")
    {
        if ((string.IsNullOrEmpty(sboSecondLegalRepresentativeSurname) || !ValidatorHelpers.IsTextLengthValid(sboSecondLegalRepresentativeSurname)))
        {
            errors.Add(new ValidationFailure("SBOSecondLegalRepresentativeSurname", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && sboTitle == "OTHERS" && sboAddSecondLegalRepresentative == "YES")
    {
        // The second owner's second-representative first name is optional: checked for length only
        // when non-empty.
        if (!string.IsNullOrEmpty(sboSecondLegalRepresentativeFirstName) && !ValidatorHelpers.IsTextLengthValid(sboSecondLegalRepresentativeFirstName))
        {
            errors.Add(new ValidationFailure("SBOSecondLegalRepresentativeFirstName", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && sboTitle == "OTHERS" && sboAddSecondLegalRepresentative == "YES")
    {
        if ((string.IsNullOrEmpty(sboSecondLegalRepresentativeStreetNameAndNumber) || !ValidatorHelpers.IsTextLengthValid(sboSecondLegalRepresentativeStreetNameAndNumber)))
        {
            errors.Add(new ValidationFailure("SBOSecondLegalRepresentativeStreetNameAndNumber", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && sboTitle == "OTHERS" && sboAddSecondLegalRepresentative == "YES")
    {
        if ((string.IsNullOrEmpty(sboSecondLegalRepresentativePostcodeAndTownOrCity) || !ValidatorHelpers.IsTextLengthValid(sboSecondLegalRepresentativePostcodeAndTownOrCity)))
        {
            errors.Add(new ValidationFailure("SBOSecondLegalRepresentativePostcodeAndTownOrCity", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && sboTitle == "OTHERS" && sboAddSecondLegalRepresentative == "YES")
    {
        if ((string.IsNullOrEmpty(sboSecondLegalRepresentativeCountry) || !ValidatorHelpers.IsTextLengthValid(sboSecondLegalRepresentativeCountry)))
        {
            errors.Add(new ValidationFailure("SBOSecondLegalRepresentativeCountry", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && sboTitle == "OTHERS" && sboAddSecondLegalRepresentative == "YES")
    {
        // The second owner's second-representative date is judged only by IsValidDateOfBirth.
        if (!ValidatorHelpers.IsValidDateOfBirth(sboSecondLegalRepresentativeDateOfBirth))
        {
            errors.Add(new ValidationFailure("SBOSecondLegalRepresentativeDateOfBirth", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && sboTitle == "OTHERS" && sboAddSecondLegalRepresentative == "YES")
    {
        if ((string.IsNullOrEmpty(sboSecondLegalRepresentativeNationality) || !ValidatorHelpers.IsTextLengthValid(sboSecondLegalRepresentativeNationality)))
        {
            errors.Add(new ValidationFailure("SBOSecondLegalRepresentativeNationality", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && sboTitle == "OTHERS" && sboAddSecondLegalRepresentative == "YES")
    {
        if ((string.IsNullOrEmpty(sboSecondLegalRepresentativeShareholding) || !ValidatorHelpers.IsTextLengthValid(sboSecondLegalRepresentativeShareholding)))
        {
            errors.Add(new ValidationFailure("SBOSecondLegalRepresentativeShareholding", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && sboTitle == "OTHERS" && sboAddSecondLegalRepresentative == "YES")
    {
        // The add-third flag is required for the second owner once slot two is open, continuing
        // the slot chain.
        if ((string.IsNullOrEmpty(sboAddThirdLegalRepresentative) || !ValidatorHelpers.IsTextLengthValid(sboAddThirdLegalRepresentative)))
        {
            errors.Add(new ValidationFailure("SBOAddThirdLegalRepresentative", "Validation failed."));
        }
    }

    // The second owner's slot three depends on added, title OTHERS and the add-third flag reading
    // "YES". The add-second flag is not repeated in this condition.
    if (addSecondBeneficialOwner == "YES" && sboTitle == "OTHERS" && sboAddThirdLegalRepresentative == "YES")
    {
        if ((string.IsNullOrEmpty(sboThirdLegalRepresentativeSurname) || !ValidatorHelpers.IsTextLengthValid(sboThirdLegalRepresentativeSurname)))
        {
            errors.Add(new ValidationFailure("SBOThirdLegalRepresentativeSurname", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && sboTitle == "OTHERS" && sboAddThirdLegalRepresentative == "YES")
    {
        // The second owner's third-representative first name follows the optional-text pattern.
        if (!string.IsNullOrEmpty(sboThirdLegalRepresentativeFirstName) && !ValidatorHelpers.IsTextLengthValid(sboThirdLegalRepresentativeFirstName))
        {
            errors.Add(new ValidationFailure("SBOThirdLegalRepresentativeFirstName", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && sboTitle == "OTHERS" && sboAddThirdLegalRepresentative == "YES")
    {
        if ((string.IsNullOrEmpty(sboThirdLegalRepresentativeStreetNameAndNumber) || !ValidatorHelpers.IsTextLengthValid(sboThirdLegalRepresentativeStreetNameAndNumber)))
        {
            errors.Add(new ValidationFailure("SBOThirdLegalRepresentativeStreetNameAndNumber", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && sboTitle == "OTHERS" && sboAddThirdLegalRepresentative == "YES")
    {
        if ((string.IsNullOrEmpty(sboThirdLegalRepresentativePostcodeAndTownOrCity) || !ValidatorHelpers.IsTextLengthValid(sboThirdLegalRepresentativePostcodeAndTownOrCity)))
        {
            errors.Add(new ValidationFailure("SBOThirdLegalRepresentativePostcodeAndTownOrCity", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && sboTitle == "OTHERS" && sboAddThirdLegalRepresentative == "YES")
    {
        if ((string.IsNullOrEmpty(sboThirdLegalRepresentativeCountry) || !ValidatorHelpers.IsTextLengthValid(sboThirdLegalRepresentativeCountry)))
        {
            errors.Add(new ValidationFailure("SBOThirdLegalRepresentativeCountry", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && sboTitle == "OTHERS" && sboAddThirdLegalRepresentative == "YES")
    {
        // The second owner's third-representative date of birth goes through the shared helper.
        if (!ValidatorHelpers.IsValidDateOfBirth(sboThirdLegalRepresentativeDateOfBirth))
        {
            errors.Add(new ValidationFailure("SBOThirdLegalRepresentativeDateOfBirth", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && sboTitle == "OTHERS" && sboAddThirdLegalRepresentative == "YES")
    {
        if ((string.IsNullOrEmpty(sboThirdLegalRepresentativeNationality) || !ValidatorHelpers.IsTextLengthValid(sboThirdLegalRepresentativeNationality)))
        {
            errors.Add(new ValidationFailure("SBOThirdLegalRepresentativeNationality", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && sboTitle == "OTHERS" && sboAddThirdLegalRepresentative == "YES")
    {
        if ((string.IsNullOrEmpty(sboThirdLegalRepresentativeShareholding) || !ValidatorHelpers.IsTextLengthValid(sboThirdLegalRepresentativeShareholding)))
        {
            errors.Add(new ValidationFailure("SBOThirdLegalRepresentativeShareholding", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && sboTitle == "OTHERS" && sboAddThirdLegalRepresentative == "YES")
    {
        // The second owner's add-fourth flag is required when slot three is open, and "YES" opens
        // slot four.
        if ((string.IsNullOrEmpty(sboAddForthLegalRepresentative) || !ValidatorHelpers.IsTextLengthValid(sboAddForthLegalRepresentative)))
        {
            errors.Add(new ValidationFailure("SBOAddForthLegalRepresentative", "Validation failed."));
        }
    }

    // The second owner's slot four uses the same shape: added, title OTHERS and its own flag. This
    // is the last representative slot for the second owner.
    if (addSecondBeneficialOwner == "YES" && sboTitle == "OTHERS" && sboAddForthLegalRepresentative == "YES")
    {
        if ((string.IsNullOrEmpty(sboForthLegalRepresentativeSurname) || !ValidatorHelpers.IsTextLengthValid(sboForthLegalRepresentativeSurname)))
        {
            errors.Add(new ValidationFailure("SBOForthLegalRepresentativeSurname", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && sboTitle == "OTHERS" && sboAddForthLegalRepresentative == "YES")
    {
        // The second owner's fourth-representative first name is optional: empty passes, and
        // non-empty text is length-checked.
        if (!string.IsNullOrEmpty(sboForthLegalRepresentativeFirstName) && !ValidatorHelpers.IsTextLengthValid(sboForthLegalRepresentativeFirstName))
        {
            errors.Add(new ValidationFailure("SBOForthLegalRepresentativeFirstName", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && sboTitle == "OTHERS" && sboAddForthLegalRepresentative == "YES")
    {
        if ((string.IsNullOrEmpty(sboForthLegalRepresentativeStreetNameAndNumber) || !ValidatorHelpers.IsTextLengthValid(sboForthLegalRepresentativeStreetNameAndNumber)))
        {
            errors.Add(new ValidationFailure("SBOForthLegalRepresentativeStreetNameAndNumber", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && sboTitle == "OTHERS" && sboAddForthLegalRepresentative == "YES")
    {
        if ((string.IsNullOrEmpty(sboForthLegalRepresentativePostcodeAndTownOrCity) || !ValidatorHelpers.IsTextLengthValid(sboForthLegalRepresentativePostcodeAndTownOrCity)))
        {
            errors.Add(new ValidationFailure("SBOForthLegalRepresentativePostcodeAndTownOrCity", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && sboTitle == "OTHERS" && sboAddForthLegalRepresentative == "YES")
    {
        if ((string.IsNullOrEmpty(sboForthLegalRepresentativeCountry) || !ValidatorHelpers.IsTextLengthValid(sboForthLegalRepresentativeCountry)))
        {
            errors.Add(new ValidationFailure("SBOForthLegalRepresentativeCountry", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && sboTitle == "OTHERS" && sboAddForthLegalRepresentative == "YES")
    {
        // The second owner's fourth-representative date of birth, judged by IsValidDateOfBirth.
        if (!ValidatorHelpers.IsValidDateOfBirth(sboForthLegalRepresentativeDateOfBirth))
        {
            errors.Add(new ValidationFailure("SBOForthLegalRepresentativeDateOfBirth", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && sboTitle == "OTHERS" && sboAddForthLegalRepresentative == "YES")
    {
        if ((string.IsNullOrEmpty(sboForthLegalRepresentativeNationality) || !ValidatorHelpers.IsTextLengthValid(sboForthLegalRepresentativeNationality)))
        {
            errors.Add(new ValidationFailure("SBOForthLegalRepresentativeNationality", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && sboTitle == "OTHERS" && sboAddForthLegalRepresentative == "YES")
    {
        if ((string.IsNullOrEmpty(sboForthLegalRepresentativeShareholding) || !ValidatorHelpers.IsTextLengthValid(sboForthLegalRepresentativeShareholding)))
        {
            errors.Add(new ValidationFailure("SBOForthLegalRepresentativeShareholding", "Validation failed."));
        }
    }

    // AddThirdBeneficialOwner is demanded only once a second owner exists. With
    // AddSecondBeneficialOwner "NO", an empty third-owner answer produces no failure.
    if (addSecondBeneficialOwner == "YES")
    {
        if ((string.IsNullOrEmpty(addThirdBeneficialOwner) || !ValidatorHelpers.IsTextLengthValid(addThirdBeneficialOwner)))
        {
            errors.Add(new ValidationFailure("AddThirdBeneficialOwner", "Validation failed."));
        }
    }

    // The third owner's title is required whenever both the second and third answers are "YES". It
    // is the only third-owner field checked without an OTHERS condition.
    if (addSecondBeneficialOwner == "YES" && addThirdBeneficialOwner == "YES")
    {
        if ((string.IsNullOrEmpty(tboTitle) || !ValidatorHelpers.IsTextLengthValid(tboTitle)))
        {
            errors.Add(new ValidationFailure("TBOTitle", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && addThirdBeneficialOwner == "YES" && tboTitle == "OTHERS")
    {
        // The third owner's OTHERS fields repeat the second owner's rules, each guarded by the two
        // owner answers plus the OTHERS title.
        if ((string.IsNullOrEmpty(tboOtherTitle) || !ValidatorHelpers.IsTextLengthValid(tboOtherTitle)))
        {
            errors.Add(new ValidationFailure("TBOOtherTitle", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && addThirdBeneficialOwner == "YES" && tboTitle == "OTHERS")
    {
        if ((string.IsNullOrEmpty(tboOtherSurname) || !ValidatorHelpers.IsTextLengthValid(tboOtherSurname)))
        {
            errors.Add(new ValidationFailure("TBOOtherSurname", "Validation failed."));
        }
    }

    // The third owner's first name is skipped when isTBOOtherFirstNameApplicable is true. Example:
    // both answers "YES", title "OTHERS", flag false and an empty name gives a TBOOtherFirstName
    // failure.
    if (addSecondBeneficialOwner == "YES" && addThirdBeneficialOwner == "YES" && tboTitle == "OTHERS" && !isTBOOtherFirstNameApplicable)
    {
        if ((string.IsNullOrEmpty(tboOtherFirstName) || !ValidatorHelpers.IsTextLengthValid(tboOtherFirstName)))
        {
            errors.Add(new ValidationFailure("TBOOtherFirstName", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && addThirdBeneficialOwner == "YES" && tboTitle == "OTHERS")
    {
        if ((string.IsNullOrEmpty(tboOtherStreet) || !ValidatorHelpers.IsTextLengthValid(tboOtherStreet)))
        {
            errors.Add(new ValidationFailure("TBOOtherStreet", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && addThirdBeneficialOwner == "YES" && tboTitle == "OTHERS")
    {
        if ((string.IsNullOrEmpty(tboOtherPostcode) || !ValidatorHelpers.IsTextLengthValid(tboOtherPostcode)))
        {
            errors.Add(new ValidationFailure("TBOOtherPostcode", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && addThirdBeneficialOwner == "YES" && tboTitle == "OTHERS")
    {
        if ((string.IsNullOrEmpty(tboOtherCountry) || !ValidatorHelpers.IsTextLengthValid(tboOtherCountry)))
        {
            errors.Add(new ValidationFailure("TBOOtherCountry", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && addThirdBeneficialOwner == "YES" && tboTitle == "OTHERS")
    {
        // The third owner's date of birth is judged only by the shared date helper.
        if (!ValidatorHelpers.IsValidDateOfBirth(tboOtherDateOfBirth))
        {
            errors.Add(new ValidationFailure("TBOOtherDateOfBirth", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && addThirdBeneficialOwner == "YES" && tboTitle == "OTHERS")
    {
        if ((string.IsNullOrEmpty(tboOtherBirthPlace) || !ValidatorHelpers.IsTextLengthValid(tboOtherBirthPlace)))
        {
            errors.Add(new ValidationFailure("TBOOtherBirthPlace", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && addThirdBeneficialOwner == "YES" && tboTitle == "OTHERS")
    {
        if ((string.IsNullOrEmpty(tboOtherNationality) || !ValidatorHelpers.IsTextLengthValid(tboOtherNationality)))
        {
            errors.Add(new ValidationFailure("TBOOtherNationality", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && addThirdBeneficialOwner == "YES" && tboTitle == "OTHERS")
    {
        if ((string.IsNullOrEmpty(tboOtherOccupation) || !ValidatorHelpers.IsTextLengthValid(tboOtherOccupation)))
        {
            errors.Add(new ValidationFailure("TBOOtherOccupation", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && addThirdBeneficialOwner == "YES" && tboTitle == "OTHERS")
    {
        // The third owner's passport is required text under the two owner answers plus OTHERS.
        if ((string.IsNullOrEmpty(tboOtherPassportNumber) || !ValidatorHelpers.IsTextLengthValid(tboOtherPassportNumber)))
        {
            errors.Add(new ValidationFailure("TBOOtherPassportNumber", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && addThirdBeneficialOwner == "YES" && tboTitle == "OTHERS")
    {
        // TIN country, number and reason are each required for an added OTHERS third owner, and
        // each fails independently.
        if ((string.IsNullOrEmpty(tboTINOneCountry) || !ValidatorHelpers.IsTextLengthValid(tboTINOneCountry)))
        {
            errors.Add(new ValidationFailure("TBOTINOneCountry", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && addThirdBeneficialOwner == "YES" && tboTitle == "OTHERS")
    {
        if ((string.IsNullOrEmpty(tboTINOne) || !ValidatorHelpers.IsTextLengthValid(tboTINOne)))
        {
            errors.Add(new ValidationFailure("TBOTINOne", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && addThirdBeneficialOwner == "YES" && tboTitle == "OTHERS")
    {
        if ((string.IsNullOrEmpty(tboTINOneReason) || !ValidatorHelpers.IsTextLengthValid(tboTINOneReason)))
        {
            errors.Add(new ValidationFailure("TBOTINOneReason", "Validation failed."));
        }
    }

    // The third owner's explanation is required only for the exact reason "UNABLE_TO_OBTAIN_TIN".
    if (addSecondBeneficialOwner == "YES" && addThirdBeneficialOwner == "YES" && tboTitle == "OTHERS" && tboTINOneReason == "UNABLE_TO_OBTAIN_TIN")
    {
        if ((string.IsNullOrEmpty(tboTINOneReasonExplanation) || !ValidatorHelpers.IsTextLengthValid(tboTINOneReasonExplanation)))
        {
            errors.Add(new ValidationFailure("TBOTINOneReasonExplanation", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && addThirdBeneficialOwner == "YES" && tboTitle == "OTHERS")
    {
        // The third owner's relationship to the policyholder is required text for an added OTHERS
        // third owner.
        if ((string.IsNullOrEmpty(tboRelationshipToThePolicyholder) || !ValidatorHelpers.IsTextLengthValid(tboRelationshipToThePolicyholder)))
        {
            errors.Add(new ValidationFailure("TBORelationshipToThePolicyholder", "Validation failed."));
        }
    }

    // The third owner's first slot needs both owner answers "YES", title OTHERS and other-title
    // exactly "LE". The same four-part condition repeats on every slot-one check and on the
    // add-second flag.
    if (addSecondBeneficialOwner == "YES" && addThirdBeneficialOwner == "YES" && tboTitle == "OTHERS" && tboOtherTitle == "LE")
    {
        if ((string.IsNullOrEmpty(tboFirstLegalRepresentativeSurname) || !ValidatorHelpers.IsTextLengthValid(tboFirstLegalRepresentativeSurname)))
        {
            errors.Add(new ValidationFailure("TBOFirstLegalRepresentativeSurname", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && addThirdBeneficialOwner == "YES" && tboTitle == "OTHERS" && tboOtherTitle == "LE")
    {
        // The third owner's first-representative first name is optional, and only non-empty text
        // is length-checked.
        if (!string.IsNullOrEmpty(tboFirstLegalRepresentativeFirstName) && !ValidatorHelpers.IsTextLengthValid(tboFirstLegalRepresentativeFirstName))
        {
            errors.Add(new ValidationFailure("TBOFirstLegalRepresentativeFirstName", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && addThirdBeneficialOwner == "YES" && tboTitle == "OTHERS" && tboOtherTitle == "LE")
    {
        if ((string.IsNullOrEmpty(tboFirstLegalRepresentativeStreetNameAndNumber) || !ValidatorHelpers.IsTextLengthValid(tboFirstLegalRepresentativeStreetNameAndNumber)))
        {
            errors.Add(new ValidationFailure("TBOFirstLegalRepresentativeStreetNameAndNumber", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && addThirdBeneficialOwner == "YES" && tboTitle == "OTHERS" && tboOtherTitle == "LE")
    {
        if ((string.IsNullOrEmpty(tboFirstLegalRepresentativePostcodeAndTownOrCity) || !ValidatorHelpers.IsTextLengthValid(tboFirstLegalRepresentativePostcodeAndTownOrCity)))
        {
            errors.Add(new ValidationFailure("TBOFirstLegalRepresentativePostcodeAndTownOrCity", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && addThirdBeneficialOwner == "YES" && tboTitle == "OTHERS" && tboOtherTitle == "LE")
    {
        if ((string.IsNullOrEmpty(tboFirstLegalRepresentativeCountry) || !ValidatorHelpers.IsTextLengthValid(tboFirstLegalRepresentativeCountry)))
        {
            errors.Add(new ValidationFailure("TBOFirstLegalRepresentativeCountry", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && addThirdBeneficialOwner == "YES" && tboTitle == "OTHERS" && tboOtherTitle == "LE")
    {
        // The third owner's first-representative date of birth is judged by IsValidDateOfBirth
        // alone.
        if (!ValidatorHelpers.IsValidDateOfBirth(tboFirstLegalRepresentativeDateOfBirth))
        {
            errors.Add(new ValidationFailure("TBOFirstLegalRepresentativeDateOfBirth", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && addThirdBeneficialOwner == "YES" && tboTitle == "OTHERS" && tboOtherTitle == "LE")
    {
        if ((string.IsNullOrEmpty(tboFirstLegalRepresentativeNationality) || !ValidatorHelpers.IsTextLengthValid(tboFirstLegalRepresentativeNationality)))
        {
            errors.Add(new ValidationFailure("TBOFirstLegalRepresentativeNationality", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && addThirdBeneficialOwner == "YES" && tboTitle == "OTHERS" && tboOtherTitle == "LE")
    {
        if ((string.IsNullOrEmpty(tboFirstLegalRepresentativeShareholding) || !ValidatorHelpers.IsTextLengthValid(tboFirstLegalRepresentativeShareholding)))
        {
            errors.Add(new ValidationFailure("TBOFirstLegalRepresentativeShareholding", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && addThirdBeneficialOwner == "YES" && tboTitle == "OTHERS" && tboOtherTitle == "LE")
    {
        // The third owner's add-second flag is required inside the LE slot, and "YES" opens slot
        // two.
        if ((string.IsNullOrEmpty(tboAddSecondLegalRepresentative) || !ValidatorHelpers.IsTextLengthValid(tboAddSecondLegalRepresentative)))
        {
            errors.Add(new ValidationFailure("TBOAddSecondLegalRepresentative", "Validation failed."));
        }
    }

    // For the third owner, slot two also requires tboOtherTitle == "LE" alongside its own flag,
    // and so do slots three and four below. So when the other-title is not "LE", none of this
    // owner's representative slots are checked, whatever the flags say.
    if (addSecondBeneficialOwner == "YES" && addThirdBeneficialOwner == "YES" && tboTitle == "OTHERS" && tboOtherTitle == "LE" && tboAddSecondLegalRepresentative == "YES")
    {
        if ((string.IsNullOrEmpty(tboSecondLegalRepresentativeSurname) || !ValidatorHelpers.IsTextLengthValid(tboSecondLegalRepresentativeSurname)))
        {
            errors.Add(new ValidationFailure("TBOSecondLegalRepresentativeSurname", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && addThirdBeneficialOwner == "YES" && tboTitle == "OTHERS" && tboOtherTitle == "LE" && tboAddSecondLegalRepresentative == "YES")
    {
        // The third owner's second-representative first name is optional, following the same
        // pattern.
        if (!string.IsNullOrEmpty(tboSecondLegalRepresentativeFirstName) && !ValidatorHelpers.IsTextLengthValid(tboSecondLegalRepresentativeFirstName))
        {
            errors.Add(new ValidationFailure("TBOSecondLegalRepresentativeFirstName", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && addThirdBeneficialOwner == "YES" && tboTitle == "OTHERS" && tboOtherTitle == "LE" && tboAddSecondLegalRepresentative == "YES")
    {
        if ((string.IsNullOrEmpty(tboSecondLegalRepresentativeStreetNameAndNumber) || !ValidatorHelpers.IsTextLengthValid(tboSecondLegalRepresentativeStreetNameAndNumber)))
        {
            errors.Add(new ValidationFailure("TBOSecondLegalRepresentativeStreetNameAndNumber", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && addThirdBeneficialOwner == "YES" && tboTitle == "OTHERS" && tboOtherTitle == "LE" && tboAddSecondLegalRepresentative == "YES")
    {
        if ((string.IsNullOrEmpty(tboSecondLegalRepresentativePostcodeAndTownOrCity) || !ValidatorHelpers.IsTextLengthValid(tboSecondLegalRepresentativePostcodeAndTownOrCity)))
        {
            errors.Add(new ValidationFailure("TBOSecondLegalRepresentativePostcodeAndTownOrCity", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && addThirdBeneficialOwner == "YES" && tboTitle == "OTHERS" && tboOtherTitle == "LE" && tboAddSecondLegalRepresentative == "YES")
    {
        if ((string.IsNullOrEmpty(tboSecondLegalRepresentativeCountry) || !ValidatorHelpers.IsTextLengthValid(tboSecondLegalRepresentativeCountry)))
        {
            errors.Add(new ValidationFailure("TBOSecondLegalRepresentativeCountry", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && addThirdBeneficialOwner == "YES" && tboTitle == "OTHERS" && tboOtherTitle == "LE" && tboAddSecondLegalRepresentative == "YES")
    {
        // The third owner's second-representative date of birth, judged by the shared helper.
        if (!ValidatorHelpers.IsValidDateOfBirth(tboSecondLegalRepresentativeDateOfBirth))
        {
            errors.Add(new ValidationFailure("TBOSecondLegalRepresentativeDateOfBirth", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && addThirdBeneficialOwner == "YES" && tboTitle == "OTHERS" && tboOtherTitle == "LE" && tboAddSecondLegalRepresentative == "YES")
    {
        if ((string.IsNullOrEmpty(tboSecondLegalRepresentativeNationality) || !ValidatorHelpers.IsTextLengthValid(tboSecondLegalRepresentativeNationality)))
        {
            errors.Add(new ValidationFailure("TBOSecondLegalRepresentativeNationality", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && addThirdBeneficialOwner == "YES" && tboTitle == "OTHERS" && tboOtherTitle == "LE" && tboAddSecondLegalRepresentative == "YES")
    {
        if ((string.IsNullOrEmpty(tboSecondLegalRepresentativeShareholding) || !ValidatorHelpers.IsTextLengthValid(tboSecondLegalRepresentativeShareholding)))
        {
            errors.Add(new ValidationFailure("TBOSecondLegalRepresentativeShareholding", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && addThirdBeneficialOwner == "YES" && tboTitle == "OTHERS" && tboOtherTitle == "LE" && tboAddSecondLegalRepresentative == "YES")
    {
        // The add-third flag is required when the third owner's slot two is open, continuing the
        // chain.
        if ((string.IsNullOrEmpty(tboAddThirdLegalRepresentative) || !ValidatorHelpers.IsTextLengthValid(tboAddThirdLegalRepresentative)))
        {
            errors.Add(new ValidationFailure("TBOAddThirdLegalRepresentative", "Validation failed."));
        }
    }

    // The third owner's slot three needs the four base conditions plus
    // tboAddThirdLegalRepresentative reading "YES".
    if (addSecondBeneficialOwner == "YES" && addThirdBeneficialOwner == "YES" && tboTitle == "OTHERS" && tboOtherTitle == "LE" && tboAddThirdLegalRepresentative == "YES")
    {
        if ((string.IsNullOrEmpty(tboThirdLegalRepresentativeSurname) || !ValidatorHelpers.IsTextLengthValid(tboThirdLegalRepresentativeSurname)))
        {
            errors.Add(new ValidationFailure("TBOThirdLegalRepresentativeSurname", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && addThirdBeneficialOwner == "YES" && tboTitle == "OTHERS" && tboOtherTitle == "LE" && tboAddThirdLegalRepresentative == "YES")
    {
        // The third owner's third-representative first name is optional.
        if (!string.IsNullOrEmpty(tboThirdLegalRepresentativeFirstName) && !ValidatorHelpers.IsTextLengthValid(tboThirdLegalRepresentativeFirstName))
        {
            errors.Add(new ValidationFailure("TBOThirdLegalRepresentativeFirstName", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && addThirdBeneficialOwner == "YES" && tboTitle == "OTHERS" && tboOtherTitle == "LE" && tboAddThirdLegalRepresentative == "YES")
    {
        if ((string.IsNullOrEmpty(tboThirdLegalRepresentativeStreetNameAndNumber) || !ValidatorHelpers.IsTextLengthValid(tboThirdLegalRepresentativeStreetNameAndNumber)))
        {
            errors.Add(new ValidationFailure("TBOThirdLegalRepresentativeStreetNameAndNumber", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && addThirdBeneficialOwner == "YES" && tboTitle == "OTHERS" && tboOtherTitle == "LE" && tboAddThirdLegalRepresentative == "YES")
    {
        if ((string.IsNullOrEmpty(tboThirdLegalRepresentativePostcodeAndTownOrCity) || !ValidatorHelpers.IsTextLengthValid(tboThirdLegalRepresentativePostcodeAndTownOrCity)))
        {
            errors.Add(new ValidationFailure("TBOThirdLegalRepresentativePostcodeAndTownOrCity", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && addThirdBeneficialOwner == "YES" && tboTitle == "OTHERS" && tboOtherTitle == "LE" && tboAddThirdLegalRepresentative == "YES")
    {
        if ((string.IsNullOrEmpty(tboThirdLegalRepresentativeCountry) || !ValidatorHelpers.IsTextLengthValid(tboThirdLegalRepresentativeCountry)))
        {
            errors.Add(new ValidationFailure("TBOThirdLegalRepresentativeCountry", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && addThirdBeneficialOwner == "YES" && tboTitle == "OTHERS" && tboOtherTitle == "LE" && tboAddThirdLegalRepresentative == "YES")
    {
        // The third owner's third-representative date of birth is judged only by
        // IsValidDateOfBirth.
        if (!ValidatorHelpers.IsValidDateOfBirth(tboThirdLegalRepresentativeDateOfBirth))
        {
            errors.Add(new ValidationFailure("TBOThirdLegalRepresentativeDateOfBirth", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && addThirdBeneficialOwner == "YES" && tboTitle == "OTHERS" && tboOtherTitle == "LE" && tboAddThirdLegalRepresentative == "YES")
    {
        if ((string.IsNullOrEmpty(tboThirdLegalRepresentativeNationality) || !ValidatorHelpers.IsTextLengthValid(tboThirdLegalRepresentativeNationality)))
        {
            errors.Add(new ValidationFailure("TBOThirdLegalRepresentativeNationality", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && addThirdBeneficialOwner == "YES" && tboTitle == "OTHERS" && tboOtherTitle == "LE" && tboAddThirdLegalRepresentative == "YES")
    {
        if ((string.IsNullOrEmpty(tboThirdLegalRepresentativeShareholding) || !ValidatorHelpers.IsTextLengthValid(tboThirdLegalRepresentativeShareholding)))
        {
            errors.Add(new ValidationFailure("TBOThirdLegalRepresentativeShareholding", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && addThirdBeneficialOwner == "YES" && tboTitle == "OTHERS" && tboOtherTitle == "LE" && tboAddThirdLegalRepresentative == "YES")
    {
        // The add-fourth flag is required once the third owner's slot three is open.
        if ((string.IsNullOrEmpty(tboAddForthLegalRepresentative) || !ValidatorHelpers.IsTextLengthValid(tboAddForthLegalRepresentative)))
        {
            errors.Add(new ValidationFailure("TBOAddForthLegalRepresentative", "Validation failed."));
        }
    }

    // The third owner's slot four is the last in the chain. It needs the four base conditions plus
    // its own flag.
    if (addSecondBeneficialOwner == "YES" && addThirdBeneficialOwner == "YES" && tboTitle == "OTHERS" && tboOtherTitle == "LE" && tboAddForthLegalRepresentative == "YES")
    {
        if ((string.IsNullOrEmpty(tboForthLegalRepresentativeSurname) || !ValidatorHelpers.IsTextLengthValid(tboForthLegalRepresentativeSurname)))
        {
            errors.Add(new ValidationFailure("TBOForthLegalRepresentativeSurname", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && addThirdBeneficialOwner == "YES" && tboTitle == "OTHERS" && tboOtherTitle == "LE" && tboAddForthLegalRepresentative == "YES")
    {
        // The third owner's fourth-representative first name is optional: null or empty passes.
        if (!string.IsNullOrEmpty(tboForthLegalRepresentativeFirstName) && !ValidatorHelpers.IsTextLengthValid(tboForthLegalRepresentativeFirstName))
        {
            errors.Add(new ValidationFailure("TBOForthLegalRepresentativeFirstName", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && addThirdBeneficialOwner == "YES" && tboTitle == "OTHERS" && tboOtherTitle == "LE" && tboAddForthLegalRepresentative == "YES")
    {
        if ((string.IsNullOrEmpty(tboForthLegalRepresentativeStreetNameAndNumber) || !ValidatorHelpers.IsTextLengthValid(tboForthLegalRepresentativeStreetNameAndNumber)))
        {
            errors.Add(new ValidationFailure("TBOForthLegalRepresentativeStreetNameAndNumber", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && addThirdBeneficialOwner == "YES" && tboTitle == "OTHERS" && tboOtherTitle == "LE" && tboAddForthLegalRepresentative == "YES")
    {
        if ((string.IsNullOrEmpty(tboForthLegalRepresentativePostcodeAndTownOrCity) || !ValidatorHelpers.IsTextLengthValid(tboForthLegalRepresentativePostcodeAndTownOrCity)))
        {
            errors.Add(new ValidationFailure("TBOForthLegalRepresentativePostcodeAndTownOrCity", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && addThirdBeneficialOwner == "YES" && tboTitle == "OTHERS" && tboOtherTitle == "LE" && tboAddForthLegalRepresentative == "YES")
    {
        if ((string.IsNullOrEmpty(tboForthLegalRepresentativeCountry) || !ValidatorHelpers.IsTextLengthValid(tboForthLegalRepresentativeCountry)))
        {
            errors.Add(new ValidationFailure("TBOForthLegalRepresentativeCountry", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && addThirdBeneficialOwner == "YES" && tboTitle == "OTHERS" && tboOtherTitle == "LE" && tboAddForthLegalRepresentative == "YES")
    {
        // The third owner's fourth-representative date of birth, judged by the shared helper.
        if (!ValidatorHelpers.IsValidDateOfBirth(tboForthLegalRepresentativeDateOfBirth))
        {
            errors.Add(new ValidationFailure("TBOForthLegalRepresentativeDateOfBirth", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && addThirdBeneficialOwner == "YES" && tboTitle == "OTHERS" && tboOtherTitle == "LE" && tboAddForthLegalRepresentative == "YES")
    {
        if ((string.IsNullOrEmpty(tboForthLegalRepresentativeNationality) || !ValidatorHelpers.IsTextLengthValid(tboForthLegalRepresentativeNationality)))
        {
            errors.Add(new ValidationFailure("TBOForthLegalRepresentativeNationality", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && addThirdBeneficialOwner == "YES" && tboTitle == "OTHERS" && tboOtherTitle == "LE" && tboAddForthLegalRepresentative == "YES")
    {
        if ((string.IsNullOrEmpty(tboForthLegalRepresentativeShareholding) || !ValidatorHelpers.IsTextLengthValid(tboForthLegalRepresentativeShareholding)))
        {
            errors.Add(new ValidationFailure("TBOForthLegalRepresentativeShareholding", "Validation failed."));
        }
    }

    // AddForthBeneficialOwner is required only when both the second and third answers are "YES".
    // Trace: second "YES", third "NO" means this answer is never checked and no fourth-owner field
    // is validated.
    if (addSecondBeneficialOwner == "YES" && addThirdBeneficialOwner == "YES")
    {
        if ((string.IsNullOrEmpty(addForthBeneficialOwner) || !ValidatorHelpers.IsTextLengthValid(addForthBeneficialOwner)))
        {
            errors.Add(new ValidationFailure("AddForthBeneficialOwner", "Validation failed."));
        }
    }

    // The fourth owner's title is required once all three owner answers are "YES". Its value
    // "OTHERS" turns on the personal and tax fields below.
    if (addSecondBeneficialOwner == "YES" && addThirdBeneficialOwner == "YES" && addForthBeneficialOwner == "YES")
    {
        if ((string.IsNullOrEmpty(frthBOTitle) || !ValidatorHelpers.IsTextLengthValid(frthBOTitle)))
        {
            errors.Add(new ValidationFailure("FrthBOTitle", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && addThirdBeneficialOwner == "YES" && addForthBeneficialOwner == "YES" && frthBOTitle == "OTHERS")
    {
        // The fourth owner's other-title is required under OTHERS, with the same
        // presence-then-length test used throughout.
        if ((string.IsNullOrEmpty(frthBOOtherTitle) || !ValidatorHelpers.IsTextLengthValid(frthBOOtherTitle)))
        {
            errors.Add(new ValidationFailure("FrthBOOtherTitle", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && addThirdBeneficialOwner == "YES" && addForthBeneficialOwner == "YES" && frthBOTitle == "OTHERS")
    {
        if ((string.IsNullOrEmpty(frthBOOtherSurname) || !ValidatorHelpers.IsTextLengthValid(frthBOOtherSurname)))
        {
            errors.Add(new ValidationFailure("FrthBOOtherSurname", "Validation failed."));
        }
    }

    // No applicability flag takes part here. With all three owner answers "YES" and title OTHERS,
    // an empty fourth-owner first name always adds FrthBOOtherFirstName.
    if (addSecondBeneficialOwner == "YES" && addThirdBeneficialOwner == "YES" && addForthBeneficialOwner == "YES" && frthBOTitle == "OTHERS")
    {
        if ((string.IsNullOrEmpty(frthBOOtherFirstName) || !ValidatorHelpers.IsTextLengthValid(frthBOOtherFirstName)))
        {
            errors.Add(new ValidationFailure("FrthBOOtherFirstName", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && addThirdBeneficialOwner == "YES" && addForthBeneficialOwner == "YES" && frthBOTitle == "OTHERS")
    {
        // The fourth owner's street, postcode and country are each required separately under the
        // three answers plus OTHERS.
        if ((string.IsNullOrEmpty(frthBOOtherStreet) || !ValidatorHelpers.IsTextLengthValid(frthBOOtherStreet)))
        {
            errors.Add(new ValidationFailure("FrthBOOtherStreet", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && addThirdBeneficialOwner == "YES" && addForthBeneficialOwner == "YES" && frthBOTitle == "OTHERS")
    {
        if ((string.IsNullOrEmpty(frthBOOtherPostcode) || !ValidatorHelpers.IsTextLengthValid(frthBOOtherPostcode)))
        {
            errors.Add(new ValidationFailure("FrthBOOtherPostcode", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && addThirdBeneficialOwner == "YES" && addForthBeneficialOwner == "YES" && frthBOTitle == "OTHERS")
    {
        if ((string.IsNullOrEmpty(frthBOOtherCountry) || !ValidatorHelpers.IsTextLengthValid(frthBOOtherCountry)))
        {
            errors.Add(new ValidationFailure("FrthBOOtherCountry", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && addThirdBeneficialOwner == "YES" && addForthBeneficialOwner == "YES" && frthBOTitle == "OTHERS")
    {
        // The fourth owner's date of birth is judged only by IsValidDateOfBirth.
        if (!ValidatorHelpers.IsValidDateOfBirth(frthBOOtherDateOfBirth))
        {
            errors.Add(new ValidationFailure("FrthBOOtherDateOfBirth", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && addThirdBeneficialOwner == "YES" && addForthBeneficialOwner == "YES" && frthBOTitle == "OTHERS")
    {
        if ((string.IsNullOrEmpty(frthBOOtherBirthPlace) || !ValidatorHelpers.IsTextLengthValid(frthBOOtherBirthPlace)))
        {
            errors.Add(new ValidationFailure("FrthBOOtherBirthPlace", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && addThirdBeneficialOwner == "YES" && addForthBeneficialOwner == "YES" && frthBOTitle == "OTHERS")
    {
        if ((string.IsNullOrEmpty(frthBOOtherNationality) || !ValidatorHelpers.IsTextLengthValid(frthBOOtherNationality)))
        {
            errors.Add(new ValidationFailure("FrthBOOtherNationality", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && addThirdBeneficialOwner == "YES" && addForthBeneficialOwner == "YES" && frthBOTitle == "OTHERS")
    {
        if ((string.IsNullOrEmpty(frthBOOtherOccupation) || !ValidatorHelpers.IsTextLengthValid(frthBOOtherOccupation)))
        {
            errors.Add(new ValidationFailure("FrthBOOtherOccupation", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && addThirdBeneficialOwner == "YES" && addForthBeneficialOwner == "YES" && frthBOTitle == "OTHERS")
    {
        // The fourth owner's passport number is required text under the same four-part condition.
        if ((string.IsNullOrEmpty(frthBOOtherPassportNumber) || !ValidatorHelpers.IsTextLengthValid(frthBOOtherPassportNumber)))
        {
            errors.Add(new ValidationFailure("FrthBOOtherPassportNumber", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && addThirdBeneficialOwner == "YES" && addForthBeneficialOwner == "YES" && frthBOTitle == "OTHERS")
    {
        // TIN country, number and reason are each required for an added OTHERS fourth owner, and
        // each fails on its own.
        if ((string.IsNullOrEmpty(frthBOTINOneCountry) || !ValidatorHelpers.IsTextLengthValid(frthBOTINOneCountry)))
        {
            errors.Add(new ValidationFailure("FrthBOTINOneCountry", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && addThirdBeneficialOwner == "YES" && addForthBeneficialOwner == "YES" && frthBOTitle == "OTHERS")
    {
        if ((string.IsNullOrEmpty(frthBOTINOne) || !ValidatorHelpers.IsTextLengthValid(frthBOTINOne)))
        {
            errors.Add(new ValidationFailure("FrthBOTINOne", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && addThirdBeneficialOwner == "YES" && addForthBeneficialOwner == "YES" && frthBOTitle == "OTHERS")
    {
        if ((string.IsNullOrEmpty(frthBOTINOneReason) || !ValidatorHelpers.IsTextLengthValid(frthBOTINOneReason)))
        {
            errors.Add(new ValidationFailure("FrthBOTINOneReason", "Validation failed."));
        }
    }

    // The fourth owner's explanation is required only when the reason is exactly
    // "UNABLE_TO_OBTAIN_TIN".
    if (addSecondBeneficialOwner == "YES" && addThirdBeneficialOwner == "YES" && addForthBeneficialOwner == "YES" && frthBOTitle == "OTHERS" && frthBOTINOneReason == "UNABLE_TO_OBTAIN_TIN")
    {
        if ((string.IsNullOrEmpty(frthBOTINOneReasonExplanation) || !ValidatorHelpers.IsTextLengthValid(frthBOTINOneReasonExplanation)))
        {
            errors.Add(new ValidationFailure("FrthBOTINOneReasonExplanation", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && addThirdBeneficialOwner == "YES" && addForthBeneficialOwner == "YES")
    {
        if ((string.IsNullOrEmpty(frthBORelationshipToThePolicyholder) || !ValidatorHelpers.IsTextLengthValid(frthBORelationshipToThePolicyholder)))
        {
            errors.Add(new ValidationFailure("FrthBORelationshipToThePolicyholder", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && addThirdBeneficialOwner == "YES" && addForthBeneficialOwner == "YES" && frthBOOtherTitle == "LE")
    {
        if ((string.IsNullOrEmpty(frthBOFirstLegalRepresentativeSurname) || !ValidatorHelpers.IsTextLengthValid(frthBOFirstLegalRepresentativeSurname)))
        {
            errors.Add(new ValidationFailure("FrthBOFirstLegalRepresentativeSurname", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && addThirdBeneficialOwner == "YES" && addForthBeneficialOwner == "YES" && frthBOOtherTitle == "LE")
    {
        // The fourth owner's first-representative first name is optional: && short-circuits, so
        // null or empty passes without calling IsTextLengthValid.
        if (!string.IsNullOrEmpty(frthBOFirstLegalRepresentativeFirstName) && !ValidatorHelpers.IsTextLengthValid(frthBOFirstLegalRepresentativeFirstName))
        {
            errors.Add(new ValidationFailure("FrthBOFirstLegalRepresentativeFirstName", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && addThirdBeneficialOwner == "YES" && addForthBeneficialOwner == "YES" && frthBOOtherTitle == "LE")
    {
        if ((string.IsNullOrEmpty(frthBOFirstLegalRepresentativeStreetNameAndNumber) || !ValidatorHelpers.IsTextLengthValid(frthBOFirstLegalRepresentativeStreetNameAndNumber)))
        {
            errors.Add(new ValidationFailure("FrthBOFirstLegalRepresentativeStreetNameAndNumber", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && addThirdBeneficialOwner == "YES" && addForthBeneficialOwner == "YES" && frthBOOtherTitle == "LE")
    {
        if ((string.IsNullOrEmpty(frthBOFirstLegalRepresentativePostcodeAndTownOrCity) || !ValidatorHelpers.IsTextLengthValid(frthBOFirstLegalRepresentativePostcodeAndTownOrCity)))
        {
            errors.Add(new ValidationFailure("FrthBOFirstLegalRepresentativePostcodeAndTownOrCity", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && addThirdBeneficialOwner == "YES" && addForthBeneficialOwner == "YES" && frthBOOtherTitle == "LE")
    {
        if ((string.IsNullOrEmpty(frthBOFirstLegalRepresentativeCountry) || !ValidatorHelpers.IsTextLengthValid(frthBOFirstLegalRepresentativeCountry)))
        {
            errors.Add(new ValidationFailure("FrthBOFirstLegalRepresentativeCountry", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && addThirdBeneficialOwner == "YES" && addForthBeneficialOwner == "YES" && frthBOOtherTitle == "LE")
    {
        // The fourth owner's first-representative date of birth goes through the shared helper.
        if (!ValidatorHelpers.IsValidDateOfBirth(frthBOFirstLegalRepresentativeDateOfBirth))
        {
            errors.Add(new ValidationFailure("FrthBOFirstLegalRepresentativeDateOfBirth", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && addThirdBeneficialOwner == "YES" && addForthBeneficialOwner == "YES" && frthBOOtherTitle == "LE")
    {
        if ((string.IsNullOrEmpty(frthBOFirstLegalRepresentativeNationality) || !ValidatorHelpers.IsTextLengthValid(frthBOFirstLegalRepresentativeNationality)))
        {
            errors.Add(new ValidationFailure("FrthBOFirstLegalRepresentativeNationality", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && addThirdBeneficialOwner == "YES" && addForthBeneficialOwner == "YES" && frthBOOtherTitle == "LE")
    {
        // The fourth owner's first-representative shareholding is checked as text presence and
        // length only.
        if ((string.IsNullOrEmpty(frthBOFirstLegalRepresentativeShareholding) || !ValidatorHelpers.IsTextLengthValid(frthBOFirstLegalRepresentativeShareholding)))
        {
            errors.Add(new ValidationFailure("FrthBOFirstLegalRepresentativeShareholding", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && addThirdBeneficialOwner == "YES" && addForthBeneficialOwner == "YES" && frthBOOtherTitle == "LE")
    {
        if ((string.IsNullOrEmpty(frthBOAddSecondLegalRepresentative) || !ValidatorHelpers.IsTextLengthValid(frthBOAddSecondLegalRepresentative)))
        {
            errors.Add(new ValidationFailure("FrthBOAddSecondLegalRepresentative", "Validation failed."));
        }
    }

    // The fourth owner's slot two opens when all three owner answers and
    // FrthBOAddSecondLegalRepresentative read "YES". The same condition repeats on each of its
    // eight checks and on the add-third flag.
    if (addSecondBeneficialOwner == "YES" && addThirdBeneficialOwner == "YES" && addForthBeneficialOwner == "YES" && frthBOAddSecondLegalRepresentative == "YES")
    {
        if ((string.IsNullOrEmpty(frthBOSecondLegalRepresentativeSurname) || !ValidatorHelpers.IsTextLengthValid(frthBOSecondLegalRepresentativeSurname)))
        {
            errors.Add(new ValidationFailure("FrthBOSecondLegalRepresentativeSurname", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && addThirdBeneficialOwner == "YES" && addForthBeneficialOwner == "YES" && frthBOAddSecondLegalRepresentative == "YES")
    {
        // The fourth owner's second-representative first name is optional, like every
        // representative first name in this method.
        if (!string.IsNullOrEmpty(frthBOSecondLegalRepresentativeFirstName) && !ValidatorHelpers.IsTextLengthValid(frthBOSecondLegalRepresentativeFirstName))
        {
            errors.Add(new ValidationFailure("FrthBOSecondLegalRepresentativeFirstName", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && addThirdBeneficialOwner == "YES" && addForthBeneficialOwner == "YES" && frthBOAddSecondLegalRepresentative == "YES")
    {
        if ((string.IsNullOrEmpty(frthBOSecondLegalRepresentativeStreetNameAndNumber) || !ValidatorHelpers.IsTextLengthValid(frthBOSecondLegalRepresentativeStreetNameAndNumber)))
        {
            errors.Add(new ValidationFailure("FrthBOSecondLegalRepresentativeStreetNameAndNumber", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && addThirdBeneficialOwner == "YES" && addForthBeneficialOwner == "YES" && frthBOAddSecondLegalRepresentative == "YES")
    {
        if ((string.IsNullOrEmpty(frthBOSecondLegalRepresentativePostcodeAndTownOrCity) || !ValidatorHelpers.IsTextLengthValid(frthBOSecondLegalRepresentativePostcodeAndTownOrCity)))
        {
            errors.Add(new ValidationFailure("FrthBOSecondLegalRepresentativePostcodeAndTownOrCity", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && addThirdBeneficialOwner == "YES" && addForthBeneficialOwner == "YES" && frthBOAddSecondLegalRepresentative == "YES")
    {
        if ((string.IsNullOrEmpty(frthBOSecondLegalRepresentativeCountry) || !ValidatorHelpers.IsTextLengthValid(frthBOSecondLegalRepresentativeCountry)))
        {
            errors.Add(new ValidationFailure("FrthBOSecondLegalRepresentativeCountry", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && addThirdBeneficialOwner == "YES" && addForthBeneficialOwner == "YES" && frthBOAddSecondLegalRepresentative == "YES")
    {
        // The fourth owner's second-representative date of birth, judged by IsValidDateOfBirth.
        if (!ValidatorHelpers.IsValidDateOfBirth(frthBOSecondLegalRepresentativeDateOfBirth))
        {
            errors.Add(new ValidationFailure("FrthBOSecondLegalRepresentativeDateOfBirth", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && addThirdBeneficialOwner == "YES" && addForthBeneficialOwner == "YES" && frthBOAddSecondLegalRepresentative == "YES")
    {
        if ((string.IsNullOrEmpty(frthBOSecondLegalRepresentativeNationality) || !ValidatorHelpers.IsTextLengthValid(frthBOSecondLegalRepresentativeNationality)))
        {
            errors.Add(new ValidationFailure("FrthBOSecondLegalRepresentativeNationality", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && addThirdBeneficialOwner == "YES" && addForthBeneficialOwner == "YES" && frthBOAddSecondLegalRepresentative == "YES")
    {
        if ((string.IsNullOrEmpty(frthBOSecondLegalRepresentativeShareholding) || !ValidatorHelpers.IsTextLengthValid(frthBOSecondLegalRepresentativeShareholding)))
        {
            errors.Add(new ValidationFailure("FrthBOSecondLegalRepresentativeShareholding", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && addThirdBeneficialOwner == "YES" && addForthBeneficialOwner == "YES" && frthBOAddSecondLegalRepresentative == "YES")
    {
        // The add-third flag is required once the fourth owner's slot two is open.
        if ((string.IsNullOrEmpty(frthBOAddThirdLegalRepresentative) || !ValidatorHelpers.IsTextLengthValid(frthBOAddThirdLegalRepresentative)))
        {
            errors.Add(new ValidationFailure("FrthBOAddThirdLegalRepresentative", "Validation failed."));
        }
    }

    // The fourth owner's slot three uses the three owner answers plus
    // FrthBOAddThirdLegalRepresentative reading "YES".
    if (addSecondBeneficialOwner == "YES" && addThirdBeneficialOwner == "YES" && addForthBeneficialOwner == "YES" && frthBOAddThirdLegalRepresentative == "YES")
    {
        if ((string.IsNullOrEmpty(frthBOThirdLegalRepresentativeSurname) || !ValidatorHelpers.IsTextLengthValid(frthBOThirdLegalRepresentativeSurname)))
        {
            errors.Add(new ValidationFailure("FrthBOThirdLegalRepresentativeSurname", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && addThirdBeneficialOwner == "YES" && addForthBeneficialOwner == "YES" && frthBOAddThirdLegalRepresentative == "YES")
    {
        // The fourth owner's third-representative first name is optional.
        if (!string.IsNullOrEmpty(frthBOThirdLegalRepresentativeFirstName) && !ValidatorHelpers.IsTextLengthValid(frthBOThirdLegalRepresentativeFirstName))
        {
            errors.Add(new ValidationFailure("FrthBOThirdLegalRepresentativeFirstName", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && addThirdBeneficialOwner == "YES" && addForthBeneficialOwner == "YES" && frthBOAddThirdLegalRepresentative == "YES")
    {
        if ((string.IsNullOrEmpty(frthBOThirdLegalRepresentativeStreetNameAndNumber) || !ValidatorHelpers.IsTextLengthValid(frthBOThirdLegalRepresentativeStreetNameAndNumber)))
        {
            errors.Add(new ValidationFailure("FrthBOThirdLegalRepresentativeStreetNameAndNumber", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && addThirdBeneficialOwner == "YES" && addForthBeneficialOwner == "YES" && frthBOAddThirdLegalRepresentative == "YES")
    {
        if ((string.IsNullOrEmpty(frthBOThirdLegalRepresentativePostcodeAndTownOrCity) || !ValidatorHelpers.IsTextLengthValid(frthBOThirdLegalRepresentativePostcodeAndTownOrCity)))
        {
            errors.Add(new ValidationFailure("FrthBOThirdLegalRepresentativePostcodeAndTownOrCity", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && addThirdBeneficialOwner == "YES" && addForthBeneficialOwner == "YES" && frthBOAddThirdLegalRepresentative == "YES")
    {
        if ((string.IsNullOrEmpty(frthBOThirdLegalRepresentativeCountry) || !ValidatorHelpers.IsTextLengthValid(frthBOThirdLegalRepresentativeCountry)))
        {
            errors.Add(new ValidationFailure("FrthBOThirdLegalRepresentativeCountry", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && addThirdBeneficialOwner == "YES" && addForthBeneficialOwner == "YES" && frthBOAddThirdLegalRepresentative == "YES")
    {
        // The fourth owner's third-representative date of birth is judged by the shared helper.
        if (!ValidatorHelpers.IsValidDateOfBirth(frthBOThirdLegalRepresentativeDateOfBirth))
        {
            errors.Add(new ValidationFailure("FrthBOThirdLegalRepresentativeDateOfBirth", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && addThirdBeneficialOwner == "YES" && addForthBeneficialOwner == "YES" && frthBOAddThirdLegalRepresentative == "YES")
    {
        if ((string.IsNullOrEmpty(frthBOThirdLegalRepresentativeNationality) || !ValidatorHelpers.IsTextLengthValid(frthBOThirdLegalRepresentativeNationality)))
        {
            errors.Add(new ValidationFailure("FrthBOThirdLegalRepresentativeNationality", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && addThirdBeneficialOwner == "YES" && addForthBeneficialOwner == "YES" && frthBOAddThirdLegalRepresentative == "YES")
    {
        if ((string.IsNullOrEmpty(frthBOThirdLegalRepresentativeShareholding) || !ValidatorHelpers.IsTextLengthValid(frthBOThirdLegalRepresentativeShareholding)))
        {
            errors.Add(new ValidationFailure("FrthBOThirdLegalRepresentativeShareholding", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && addThirdBeneficialOwner == "YES" && addForthBeneficialOwner == "YES" && frthBOAddThirdLegalRepresentative == "YES")
    {
        // The add-fourth flag is required once the fourth owner's slot three is open, and "YES"
        // opens the final slot.
        if ((string.IsNullOrEmpty(frthBOAddForthLegalRepresentative) || !ValidatorHelpers.IsTextLengthValid(frthBOAddForthLegalRepresentative)))
        {
            errors.Add(new ValidationFailure("FrthBOAddForthLegalRepresentative", "Validation failed."));
        }
    }

    // This is the final slot. No flag follows slot four, so at most four representatives are
    // validated for the fourth owner.
    if (addSecondBeneficialOwner == "YES" && addThirdBeneficialOwner == "YES" && addForthBeneficialOwner == "YES" && frthBOAddForthLegalRepresentative == "YES")
    {
        if ((string.IsNullOrEmpty(frthBOForthLegalRepresentativeSurname) || !ValidatorHelpers.IsTextLengthValid(frthBOForthLegalRepresentativeSurname)))
        {
            errors.Add(new ValidationFailure("FrthBOForthLegalRepresentativeSurname", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && addThirdBeneficialOwner == "YES" && addForthBeneficialOwner == "YES" && frthBOAddForthLegalRepresentative == "YES")
    {
        // The fourth owner's fourth-representative first name is optional: empty passes, and
        // non-empty text is length-checked.
        if (!string.IsNullOrEmpty(frthBOForthLegalRepresentativeFirstName) && !ValidatorHelpers.IsTextLengthValid(frthBOForthLegalRepresentativeFirstName))
        {
            errors.Add(new ValidationFailure("FrthBOForthLegalRepresentativeFirstName", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && addThirdBeneficialOwner == "YES" && addForthBeneficialOwner == "YES" && frthBOAddForthLegalRepresentative == "YES")
    {
        if ((string.IsNullOrEmpty(frthBOForthLegalRepresentativeStreetNameAndNumber) || !ValidatorHelpers.IsTextLengthValid(frthBOForthLegalRepresentativeStreetNameAndNumber)))
        {
            errors.Add(new ValidationFailure("FrthBOForthLegalRepresentativeStreetNameAndNumber", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && addThirdBeneficialOwner == "YES" && addForthBeneficialOwner == "YES" && frthBOAddForthLegalRepresentative == "YES")
    {
        if ((string.IsNullOrEmpty(frthBOForthLegalRepresentativePostcodeAndTownOrCity) || !ValidatorHelpers.IsTextLengthValid(frthBOForthLegalRepresentativePostcodeAndTownOrCity)))
        {
            errors.Add(new ValidationFailure("FrthBOForthLegalRepresentativePostcodeAndTownOrCity", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && addThirdBeneficialOwner == "YES" && addForthBeneficialOwner == "YES" && frthBOAddForthLegalRepresentative == "YES")
    {
        if ((string.IsNullOrEmpty(frthBOForthLegalRepresentativeCountry) || !ValidatorHelpers.IsTextLengthValid(frthBOForthLegalRepresentativeCountry)))
        {
            errors.Add(new ValidationFailure("FrthBOForthLegalRepresentativeCountry", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && addThirdBeneficialOwner == "YES" && addForthBeneficialOwner == "YES" && frthBOAddForthLegalRepresentative == "YES")
    {
        // The fourth owner's fourth-representative date of birth, judged only by
        // IsValidDateOfBirth.
        if (!ValidatorHelpers.IsValidDateOfBirth(frthBOForthLegalRepresentativeDateOfBirth))
        {
            errors.Add(new ValidationFailure("FrthBOForthLegalRepresentativeDateOfBirth", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && addThirdBeneficialOwner == "YES" && addForthBeneficialOwner == "YES" && frthBOAddForthLegalRepresentative == "YES")
    {
        if ((string.IsNullOrEmpty(frthBOForthLegalRepresentativeNationality) || !ValidatorHelpers.IsTextLengthValid(frthBOForthLegalRepresentativeNationality)))
        {
            errors.Add(new ValidationFailure("FrthBOForthLegalRepresentativeNationality", "Validation failed."));
        }
    }

    if (addSecondBeneficialOwner == "YES" && addThirdBeneficialOwner == "YES" && addForthBeneficialOwner == "YES" && frthBOAddForthLegalRepresentative == "YES")
    {
        // This is the last check in the method. Its failure, like all the others, lands at the end
        // of the list, so consumers reading Errors in order see first-owner failures first and
        // fourth-owner ones last.
        if ((string.IsNullOrEmpty(frthBOForthLegalRepresentativeShareholding) || !ValidatorHelpers.IsTextLengthValid(frthBOForthLegalRepresentativeShareholding)))
        {
            errors.Add(new ValidationFailure("FrthBOForthLegalRepresentativeShareholding", "Validation failed."));
        }
    }

            // Wraps the collected failures. FluentValidation's ValidationResult treats an empty
            // list as valid, so an entity that passes every applicable check returns IsValid true,
            // and callers find each failing tag through PropertyName.
            return new ValidationResult(errors);
        }
    }
}
