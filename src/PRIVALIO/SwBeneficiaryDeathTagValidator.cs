/*
 * Validates the death-beneficiary section of an entity record for up to four beneficiaries and
 * reports each field that fails by its entity key. IsSatisfiedby reads every value from the entity
 * first, then walks a chain of gates. The first beneficiary's type is always required, and each
 * later beneficiary is checked only when its "Add" flag, itself required, equals "YES". Within a
 * slot, the detailed fields are checked only when the type is "Other", a name only when its
 * not-applicable flag is false, and a business identification only when the title is "LE". Every
 * failure goes into one list that becomes the returned ValidationResult, so checking never stops
 * at the first error.
 */
using Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow;
using Dalsalix.Zalvalor.TagValidator;
using FluentValidation.Results;
using Dalsalix.Zalvalor.Entity;
using System;
using System.Collections.Generic;
using System.Data;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PRIVALIO
{
    /// <summary>
    /// Holds no fields, so each call works only on the entity passed in and calls share no state
    /// between them.
    /// </summary>
    public class SwBeneficiaryDeathTagValidator : ITagSpecificValidator
    {
        /// <summary>
        /// Returns a FluentValidation result that is valid exactly when no check added a failure.
        /// The slot gates are nested: the third slot is reachable only through the second, and the
        /// fourth only through the third. With AddSecondBeneficiaryDeath set to "NO", the AddThird
        /// and AddFourth values are never examined, even when they are empty.
        /// </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
		{
			// Collects failures in the order the checks run: the first slot, then each later
			// slot's Add flag followed by its fields. Every entry uses the entity key as its
			// property name with the same fixed message, so callers can tell errors apart only by
			// property name.
			List<ValidationFailure> failures = new List<ValidationFailure>();
			// All values are read up front, whether or not a later branch uses them, so every key
			// below is fetched on every call. Each key string is repeated as the property name in
			// the matching failure, so renaming a key means changing both places.
			var mwbeneficiaryDeathFirstType = entity.GetValue<string>("BeneficiaryDeathFirstType");
			var mwbeneficiaryDeathFirstOtherTitle = entity.GetValue<string>("BeneficiaryDeathFirstOtherTitle");
			var mwbeneficiaryDeathFirstOtherRank = entity.GetValue<string>("BeneficiaryDeathFirstOtherRank");
			var mwbeneficiaryDeathFirstOtherPercentage = entity.GetValue<string>("BeneficiaryDeathFirstOtherPercentage");
			var mwbeneficiaryDeathFirstOtherCorporateName = entity.GetValue<string>("BeneficiaryDeathFirstOtherCorporateName");
			var mwbeneficiaryDeathFirstOtherFirstName = entity.GetValue<string>("BeneficiaryDeathFirstOtherFirstName");
			// Read as bool rather than string; when true, this flag switches off the FirstName
			// check inside the "Other" block.
			var mwbeneficiaryDeathFirstOtherFirstNameNotApplicable = entity.GetValue<bool>("BeneficiaryDeathFirstOtherFirstNameNotApplicable");
			var mwbeneficiaryDeathFirstOtherStreetName = entity.GetValue<string>("BeneficiaryDeathFirstOtherStreetName");
			var mwbeneficiaryDeathFirstOtherPostCode = entity.GetValue<string>("BeneficiaryDeathFirstOtherPostCode");
			var mwbeneficiaryDeathFirstOtherCountry = entity.GetValue<string>("BeneficiaryDeathFirstOtherCountry");
			// Read as DateTime, so there is no emptiness check for it; the only test applied is
			// ValidatorHelpers.IsValidDateOfBirth, and only inside the "Other" block.
			var mwbeneficiaryDeathFirstDOB = entity.GetValue<DateTime>("BeneficiaryDeathFirstDOB");
			var mwbeneficiaryDeathFirstOtherBirthPlace = entity.GetValue<string>("BeneficiaryDeathFirstOtherBirthPlace");
			var mwbeneficiaryDeathFirstOtherNationality = entity.GetValue<string>("BeneficiaryDeathFirstOtherNationality");
			var mwbeneficiaryDeathFirstOtherPolicyholderRelation = entity.GetValue<string>("BeneficiaryDeathFirstOtherPolicyholderRelation");
			var mwbeneficiaryDeathFirstOtherBusinessIdentification = entity.GetValue<string>("BeneficiaryDeathFirstOtherBusinessIdentification");
			// A text flag, not a bool. Only the exact value "YES" opens the second slot, and any
			// other non-empty value means nothing after this flag's own check is validated.
			var mwaddSecondBeneficiaryDeath = entity.GetValue<string>("AddSecondBeneficiaryDeath");
			var mwbeneficiaryDeathSecondType = entity.GetValue<string>("BeneficiaryDeathSecondType");
			var mwbeneficiaryDeathSecondOtherTitle = entity.GetValue<string>("BeneficiaryDeathSecondOtherTitle");
			var mwbeneficiaryDeathSecondOtherRank = entity.GetValue<string>("BeneficiaryDeathSecondOtherRank");
			var mwbeneficiaryDeathSecondOtherPercentage = entity.GetValue<string>("BeneficiaryDeathSecondOtherPercentage");
			var mwbeneficiaryDeathSecondOtherCorporateName = entity.GetValue<string>("BeneficiaryDeathSecondOtherCorporateName");
			// In each slot's name key the slot word appears twice, such as Second...SecondName, so
			// renaming by slot must change both occurrences.
			var mwbeneficiaryDeathSecondOtherSecondName = entity.GetValue<string>("BeneficiaryDeathSecondOtherSecondName");
			// Plays the same role for the second slot as the first slot's not-applicable flag:
			// when true, the SecondName check is skipped.
			var mwbeneficiaryDeathSecondOtherSecondNameNotApplicable = entity.GetValue<bool>("BeneficiaryDeathSecondOtherSecondNameNotApplicable");
			var mwbeneficiaryDeathSecondOtherStreetName = entity.GetValue<string>("BeneficiaryDeathSecondOtherStreetName");
			var mwbeneficiaryDeathSecondOtherPostCode = entity.GetValue<string>("BeneficiaryDeathSecondOtherPostCode");
			var mwbeneficiaryDeathSecondOtherCountry = entity.GetValue<string>("BeneficiaryDeathSecondOtherCountry");
			var mwbeneficiaryDeathSecondDOB = entity.GetValue<DateTime>("BeneficiaryDeathSecondDOB");
			var mwbeneficiaryDeathSecondOtherBirthPlace = entity.GetValue<string>("BeneficiaryDeathSecondOtherBirthPlace");
			var mwbeneficiaryDeathSecondOtherNationality = entity.GetValue<string>("BeneficiaryDeathSecondOtherNationality");
			var mwbeneficiaryDeathSecondOtherPolicyholderRelation = entity.GetValue<string>("BeneficiaryDeathSecondOtherPolicyholderRelation");
			var mwbeneficiaryDeathSecondOtherBusinessIdentification = entity.GetValue<string>("BeneficiaryDeathSecondOtherBusinessIdentification");
			// Only consulted inside the second slot's block, so its value matters only when
			// AddSecondBeneficiaryDeath is "YES".
			var mwaddThirdBeneficiaryDeath = entity.GetValue<string>("AddThirdBeneficiaryDeath");
			var mwbeneficiaryDeathThirdType = entity.GetValue<string>("BeneficiaryDeathThirdType");
			var mwbeneficiaryDeathThirdOtherTitle = entity.GetValue<string>("BeneficiaryDeathThirdOtherTitle");
			var mwbeneficiaryDeathThirdOtherRank = entity.GetValue<string>("BeneficiaryDeathThirdOtherRank");
			var mwbeneficiaryDeathThirdOtherPercentage = entity.GetValue<string>("BeneficiaryDeathThirdOtherPercentage");
			var mwbeneficiaryDeathThirdOtherCorporateName = entity.GetValue<string>("BeneficiaryDeathThirdOtherCorporateName");
			var mwbeneficiaryDeathThirdOtherThirdName = entity.GetValue<string>("BeneficiaryDeathThirdOtherThirdName");
			var mwbeneficiaryDeathThirdOtherThirdNameNotApplicable = entity.GetValue<bool>("BeneficiaryDeathThirdOtherThirdNameNotApplicable");
			var mwbeneficiaryDeathThirdOtherStreetName = entity.GetValue<string>("BeneficiaryDeathThirdOtherStreetName");
			var mwbeneficiaryDeathThirdOtherPostCode = entity.GetValue<string>("BeneficiaryDeathThirdOtherPostCode");
			var mwbeneficiaryDeathThirdOtherCountry = entity.GetValue<string>("BeneficiaryDeathThirdOtherCountry");
			var mwbeneficiaryDeathThirdDOB = entity.GetValue<DateTime>("BeneficiaryDeathThirdDOB");
			var mwbeneficiaryDeathThirdOtherBirthPlace = entity.GetValue<string>("BeneficiaryDeathThirdOtherBirthPlace");
			var mwbeneficiaryDeathThirdOtherNationality = entity.GetValue<string>("BeneficiaryDeathThirdOtherNationality");
			var mwbeneficiaryDeathThirdOtherPolicyholderRelation = entity.GetValue<string>("BeneficiaryDeathThirdOtherPolicyholderRelation");
			var mwbeneficiaryDeathThirdOtherBusinessIdentification = entity.GetValue<string>("BeneficiaryDeathThirdOtherBusinessIdentification");
			// Only consulted inside the third slot's block, so it matters only when both earlier
			// Add flags are "YES".
			var mwaddFourthBeneficiaryDeath = entity.GetValue<string>("AddFourthBeneficiaryDeath");
			var mwbeneficiaryDeathFourthType = entity.GetValue<string>("BeneficiaryDeathFourthType");
			var mwbeneficiaryDeathFourthOtherTitle = entity.GetValue<string>("BeneficiaryDeathFourthOtherTitle");
			var mwbeneficiaryDeathFourthOtherRank = entity.GetValue<string>("BeneficiaryDeathFourthOtherRank");
			var mwbeneficiaryDeathFourthOtherPercentage = entity.GetValue<string>("BeneficiaryDeathFourthOtherPercentage");
			var mwbeneficiaryDeathFourthOtherCorporateName = entity.GetValue<string>("BeneficiaryDeathFourthOtherCorporateName");
			var mwbeneficiaryDeathFourthOtherFourthName = entity.GetValue<string>("BeneficiaryDeathFourthOtherFourthName");
			var mwbeneficiaryDeathFourthOtherFourthNameNotApplicable = entity.GetValue<bool>("BeneficiaryDeathFourthOtherFourthNameNotApplicable");
			var mwbeneficiaryDeathFourthOtherStreetName = entity.GetValue<string>("BeneficiaryDeathFourthOtherStreetName");
			var mwbeneficiaryDeathFourthOtherPostCode = entity.GetValue<string>("BeneficiaryDeathFourthOtherPostCode");
			var mwbeneficiaryDeathFourthOtherCountry = entity.GetValue<string>("BeneficiaryDeathFourthOtherCountry");
			var mwbeneficiaryDeathFourthDOB = entity.GetValue<DateTime>("BeneficiaryDeathFourthDOB");
			var mwbeneficiaryDeathFourthOtherBirthPlace = entity.GetValue<string>("BeneficiaryDeathFourthOtherBirthPlace");
			var mwbeneficiaryDeathFourthOtherNationality = entity.GetValue<string>("BeneficiaryDeathFourthOtherNationality");
			var mwbeneficiaryDeathFourthOtherPolicyholderRelation = entity.GetValue<string>("BeneficiaryDeathFourthOtherPolicyholderRelation");
			// This is the last value read; no fifth slot exists.
			var mwbeneficiaryDeathFourthOtherBusinessIdentification = entity.GetValue<string>("BeneficiaryDeathFourthOtherBusinessIdentification");
			//it is a required field
			if (String.IsNullOrEmpty(mwbeneficiaryDeathFirstType) || !ValidatorHelpers.IsTextLengthValid(mwbeneficiaryDeathFirstType))
			{
				// The first slot's type is required no matter what else is set. An empty or null
				// type fails here and also skips the whole "Other" block, because neither value
				// equals "Other".
				failures.Add(new ValidationFailure("BeneficiaryDeathFirstType", "Validation failed."));
			}
				// The comparison is ordinal and case-sensitive: "other" passes the required check
				// above but skips every detailed check below. Any type other than "Other" needs no
				// further fields in this slot.
				if (mwbeneficiaryDeathFirstType == "Other")
			{
				//it is a required field
				if (String.IsNullOrEmpty(mwbeneficiaryDeathFirstOtherTitle) || !ValidatorHelpers.IsTextLengthValid(mwbeneficiaryDeathFirstOtherTitle))
				{
					// Title is used twice: here for presence, and at the end of the block to
					// decide whether business identification is required. A missing title fails
					// here, and the "LE" branch is then skipped.
					failures.Add(new ValidationFailure("BeneficiaryDeathFirstOtherTitle", "Validation failed."));
				}
				//it is a required field
				if (String.IsNullOrEmpty(mwbeneficiaryDeathFirstOtherRank) || !ValidatorHelpers.IsTextLengthValid(mwbeneficiaryDeathFirstOtherRank))
				{
					failures.Add(new ValidationFailure("BeneficiaryDeathFirstOtherRank", "Validation failed."));
				}
				//it is a required field
				if (String.IsNullOrEmpty(mwbeneficiaryDeathFirstOtherPercentage) || !ValidatorHelpers.IsTextLengthValid(mwbeneficiaryDeathFirstOtherPercentage))
				{
					// Percentage is held as a string and faces only the same presence-and-length
					// rule as the other text fields; this method does no numeric parsing and no
					// totalling across slots.
					failures.Add(new ValidationFailure("BeneficiaryDeathFirstOtherPercentage", "Validation failed."));
				}
				//it is a required field
				if (String.IsNullOrEmpty(mwbeneficiaryDeathFirstOtherCorporateName) || !ValidatorHelpers.IsTextLengthValid(mwbeneficiaryDeathFirstOtherCorporateName))
				{
					failures.Add(new ValidationFailure("BeneficiaryDeathFirstOtherCorporateName", "Validation failed."));
				}
				//it is required if $BeneficiaryDeathFirstOtherFirstNameNotApplicable is false
				if (!mwbeneficiaryDeathFirstOtherFirstNameNotApplicable)
				{
					//Check the text length
					if (String.IsNullOrEmpty(mwbeneficiaryDeathFirstOtherFirstName) || !ValidatorHelpers.IsTextLengthValid(mwbeneficiaryDeathFirstOtherFirstName))
					{
						// Example: flag true and name empty gives no failure; flag false and name
						// empty gives one failure under this key. The flag itself is never
						// reported.
						failures.Add(new ValidationFailure("BeneficiaryDeathFirstOtherFirstName", "Validation failed."));
					}
				}
				//it is a required field
				if (String.IsNullOrEmpty(mwbeneficiaryDeathFirstOtherStreetName) || !ValidatorHelpers.IsTextLengthValid(mwbeneficiaryDeathFirstOtherStreetName))
				{
					// The address parts (street, post code, country) are each required on their
					// own, so a record missing all three yields three separate failures.
					failures.Add(new ValidationFailure("BeneficiaryDeathFirstOtherStreetName", "Validation failed."));
				}
				//it is a required field
				if (String.IsNullOrEmpty(mwbeneficiaryDeathFirstOtherPostCode) || !ValidatorHelpers.IsTextLengthValid(mwbeneficiaryDeathFirstOtherPostCode))
				{
					failures.Add(new ValidationFailure("BeneficiaryDeathFirstOtherPostCode", "Validation failed."));
				}
				//it is a required field
				if (String.IsNullOrEmpty(mwbeneficiaryDeathFirstOtherCountry) || !ValidatorHelpers.IsTextLengthValid(mwbeneficiaryDeathFirstOtherCountry))
				{
					failures.Add(new ValidationFailure("BeneficiaryDeathFirstOtherCountry", "Validation failed."));
				}
					//Check the date of birth
				if (!ValidatorHelpers.IsValidDateOfBirth(mwbeneficiaryDeathFirstDOB))
				{
					// Unlike the name, the date of birth has no not-applicable flag, so it is
					// checked whenever the type is "Other".
					failures.Add(new ValidationFailure("BeneficiaryDeathFirstDOB", "Validation failed."));
				}
				//it is a required field
				if (String.IsNullOrEmpty(mwbeneficiaryDeathFirstOtherBirthPlace) || !ValidatorHelpers.IsTextLengthValid(mwbeneficiaryDeathFirstOtherBirthPlace))
				{
					failures.Add(new ValidationFailure("BeneficiaryDeathFirstOtherBirthPlace", "Validation failed."));
				}
				//it is a required field
				if (String.IsNullOrEmpty(mwbeneficiaryDeathFirstOtherNationality) || !ValidatorHelpers.IsTextLengthValid(mwbeneficiaryDeathFirstOtherNationality))
				{
					failures.Add(new ValidationFailure("BeneficiaryDeathFirstOtherNationality", "Validation failed."));
				}
				//it is a required field
				if (String.IsNullOrEmpty(mwbeneficiaryDeathFirstOtherPolicyholderRelation) || !ValidatorHelpers.IsTextLengthValid(mwbeneficiaryDeathFirstOtherPolicyholderRelation))
				{
					// The relation to the policyholder is required for every "Other" beneficiary,
					// whatever the title.
					failures.Add(new ValidationFailure("BeneficiaryDeathFirstOtherPolicyholderRelation", "Validation failed."));
				}
				//it is required if $BeneficiaryDeathFirstOtherTitle is LE
				if (mwbeneficiaryDeathFirstOtherTitle == "LE")
				{
					//it is a required field
					if (String.IsNullOrEmpty(mwbeneficiaryDeathFirstOtherBusinessIdentification) || !ValidatorHelpers.IsTextLengthValid(mwbeneficiaryDeathFirstOtherBusinessIdentification))
					{
						// Example: type "Other", every field filled, title "LE" and business
						// identification empty gives exactly one failure, under this key. The same
						// record with any other non-empty title gives none.
						failures.Add(new ValidationFailure("BeneficiaryDeathFirstOtherBusinessIdentification", "Validation failed."));
					}
				}
			}
				//it is a required field
			if (String.IsNullOrEmpty(mwaddSecondBeneficiaryDeath) || !ValidatorHelpers.IsTextLengthValid(mwaddSecondBeneficiaryDeath))
			{
				// Checked at top level, so this flag must be filled even when only one beneficiary
				// is meant. A null value adds this failure and, since it is not "YES", skips all
				// later slots.
				failures.Add(new ValidationFailure("AddSecondBeneficiaryDeath", "Validation failed."));
			}
				// Only the exact value "YES" opens the slot. Lowercase "yes" passes the required
				// check above yet skips slots two to four entirely.
				if (mwaddSecondBeneficiaryDeath == "YES")
			{
				//it is a required field
				if (String.IsNullOrEmpty(mwbeneficiaryDeathSecondType) || !ValidatorHelpers.IsTextLengthValid(mwbeneficiaryDeathSecondType))
				{
					// The second slot's type is required only because the slot is open. Below it,
					// the checks mirror the first slot field for field under the second slot's
					// keys.
					failures.Add(new ValidationFailure("BeneficiaryDeathSecondType", "Validation failed."));
				}
					// The same case-sensitive "Other" gate as the first slot; any other type ends
					// this slot's checks.
					if (mwbeneficiaryDeathSecondType == "Other")
				{
					//it is a required field
					if (String.IsNullOrEmpty(mwbeneficiaryDeathSecondOtherTitle) || !ValidatorHelpers.IsTextLengthValid(mwbeneficiaryDeathSecondOtherTitle))
					{
						// A missing title fails here, and it also prevents the "LE" branch at the
						// end of this block from running.
						failures.Add(new ValidationFailure("BeneficiaryDeathSecondOtherTitle", "Validation failed."));
					}
					//it is a required field
					if (String.IsNullOrEmpty(mwbeneficiaryDeathSecondOtherRank) || !ValidatorHelpers.IsTextLengthValid(mwbeneficiaryDeathSecondOtherRank))
					{
						failures.Add(new ValidationFailure("BeneficiaryDeathSecondOtherRank", "Validation failed."));
					}
					//it is a required field
					if (String.IsNullOrEmpty(mwbeneficiaryDeathSecondOtherPercentage) || !ValidatorHelpers.IsTextLengthValid(mwbeneficiaryDeathSecondOtherPercentage))
					{
						failures.Add(new ValidationFailure("BeneficiaryDeathSecondOtherPercentage", "Validation failed."));
					}
					//it is a required field
					if (String.IsNullOrEmpty(mwbeneficiaryDeathSecondOtherCorporateName) || !ValidatorHelpers.IsTextLengthValid(mwbeneficiaryDeathSecondOtherCorporateName))
					{
						failures.Add(new ValidationFailure("BeneficiaryDeathSecondOtherCorporateName", "Validation failed."));
					}
					//it is required if $BeneficiaryDeathSecondOtherSecondNameNotApplicable is false
					if (!mwbeneficiaryDeathSecondOtherSecondNameNotApplicable)
					{
						//Check the text length
						if (String.IsNullOrEmpty(mwbeneficiaryDeathSecondOtherSecondName) || !ValidatorHelpers.IsTextLengthValid(mwbeneficiaryDeathSecondOtherSecondName))
						{
							// Reached only when the second slot's not-applicable flag is false,
							// the same rule as the first slot's name check.
							failures.Add(new ValidationFailure("BeneficiaryDeathSecondOtherSecondName", "Validation failed."));
						}
					}
					//it is a required field
					if (String.IsNullOrEmpty(mwbeneficiaryDeathSecondOtherStreetName) || !ValidatorHelpers.IsTextLengthValid(mwbeneficiaryDeathSecondOtherStreetName))
					{
						failures.Add(new ValidationFailure("BeneficiaryDeathSecondOtherStreetName", "Validation failed."));
					}
					//it is a required field
					if (String.IsNullOrEmpty(mwbeneficiaryDeathSecondOtherPostCode) || !ValidatorHelpers.IsTextLengthValid(mwbeneficiaryDeathSecondOtherPostCode))
					{
						failures.Add(new ValidationFailure("BeneficiaryDeathSecondOtherPostCode", "Validation failed."));
					}
					//it is a required field
					if (String.IsNullOrEmpty(mwbeneficiaryDeathSecondOtherCountry) || !ValidatorHelpers.IsTextLengthValid(mwbeneficiaryDeathSecondOtherCountry))
					{
						failures.Add(new ValidationFailure("BeneficiaryDeathSecondOtherCountry", "Validation failed."));
					}
						//Check the date of birth
					if (!ValidatorHelpers.IsValidDateOfBirth(mwbeneficiaryDeathSecondDOB))
					{
						// Same date rule as the first slot. The value comes from the DateTime read
						// at the top and is checked only inside this "Other" block.
						failures.Add(new ValidationFailure("BeneficiaryDeathSecondDOB", "Validation failed."));
					}
					//it is a required field
					if (String.IsNullOrEmpty(mwbeneficiaryDeathSecondOtherBirthPlace) || !ValidatorHelpers.IsTextLengthValid(mwbeneficiaryDeathSecondOtherBirthPlace))
					{
						failures.Add(new ValidationFailure("BeneficiaryDeathSecondOtherBirthPlace", "Validation failed."));
					}
					//it is a required field
					if (String.IsNullOrEmpty(mwbeneficiaryDeathSecondOtherNationality) || !ValidatorHelpers.IsTextLengthValid(mwbeneficiaryDeathSecondOtherNationality))
					{
						failures.Add(new ValidationFailure("BeneficiaryDeathSecondOtherNationality", "Validation failed."));
					}
					//it is a required field
					if (String.IsNullOrEmpty(mwbeneficiaryDeathSecondOtherPolicyholderRelation) || !ValidatorHelpers.IsTextLengthValid(mwbeneficiaryDeathSecondOtherPolicyholderRelation))
					{
						failures.Add(new ValidationFailure("BeneficiaryDeathSecondOtherPolicyholderRelation", "Validation failed."));
					}
					//it is required if $BeneficiaryDeathSecondOtherTitle is LE
					if (mwbeneficiaryDeathSecondOtherTitle == "LE")
					{
						//it is a required field
						if (String.IsNullOrEmpty(mwbeneficiaryDeathSecondOtherBusinessIdentification) || !ValidatorHelpers.IsTextLengthValid(mwbeneficiaryDeathSecondOtherBusinessIdentification))
						{
							// Required only when this slot's own title is exactly "LE"; the other
							// slots' titles have no effect here.
							failures.Add(new ValidationFailure("BeneficiaryDeathSecondOtherBusinessIdentification", "Validation failed."));
						}
					}
				}
					//it is a required field
				if (String.IsNullOrEmpty(mwaddThirdBeneficiaryDeath) || !ValidatorHelpers.IsTextLengthValid(mwaddThirdBeneficiaryDeath))
				{
					// This flag sits inside the second slot's block, so it is required only when
					// AddSecondBeneficiaryDeath is "YES". Otherwise even an empty value raises
					// nothing.
					failures.Add(new ValidationFailure("AddThirdBeneficiaryDeath", "Validation failed."));
				}
					// The same exact "YES" gate. Failures from this slot are appended after all of
					// the second slot's failures.
					if (mwaddThirdBeneficiaryDeath == "YES")
				{
					//it is a required field
					if (String.IsNullOrEmpty(mwbeneficiaryDeathThirdType) || !ValidatorHelpers.IsTextLengthValid(mwbeneficiaryDeathThirdType))
					{
						// The third slot's type is required once the slot is open; an empty type
						// adds this failure and skips the "Other" block below.
						failures.Add(new ValidationFailure("BeneficiaryDeathThirdType", "Validation failed."));
					}
						// Only the exact "Other" type pulls in the detailed third-slot checks
						// below.
						if (mwbeneficiaryDeathThirdType == "Other")
					{
						//it is a required field
						if (String.IsNullOrEmpty(mwbeneficiaryDeathThirdOtherTitle) || !ValidatorHelpers.IsTextLengthValid(mwbeneficiaryDeathThirdOtherTitle))
						{
							failures.Add(new ValidationFailure("BeneficiaryDeathThirdOtherTitle", "Validation failed."));
						}
						//it is a required field
						if (String.IsNullOrEmpty(mwbeneficiaryDeathThirdOtherRank) || !ValidatorHelpers.IsTextLengthValid(mwbeneficiaryDeathThirdOtherRank))
						{
							failures.Add(new ValidationFailure("BeneficiaryDeathThirdOtherRank", "Validation failed."));
						}
						//it is a required field
						if (String.IsNullOrEmpty(mwbeneficiaryDeathThirdOtherPercentage) || !ValidatorHelpers.IsTextLengthValid(mwbeneficiaryDeathThirdOtherPercentage))
						{
							failures.Add(new ValidationFailure("BeneficiaryDeathThirdOtherPercentage", "Validation failed."));
						}
						//it is a required field
						if (String.IsNullOrEmpty(mwbeneficiaryDeathThirdOtherCorporateName) || !ValidatorHelpers.IsTextLengthValid(mwbeneficiaryDeathThirdOtherCorporateName))
						{
							failures.Add(new ValidationFailure("BeneficiaryDeathThirdOtherCorporateName", "Validation failed."));
						}
						//it is required if $BeneficiaryDeathThirdOtherThirdNameNotApplicable is false
						if (!mwbeneficiaryDeathThirdOtherThirdNameNotApplicable)
						{
							//Check the text length
							if (String.IsNullOrEmpty(mwbeneficiaryDeathThirdOtherThirdName) || !ValidatorHelpers.IsTextLengthValid(mwbeneficiaryDeathThirdOtherThirdName))
							{
								// Checked only when the third slot's not-applicable flag is false.
								failures.Add(new ValidationFailure("BeneficiaryDeathThirdOtherThirdName", "Validation failed."));
							}
						}
						//it is a required field
						if (String.IsNullOrEmpty(mwbeneficiaryDeathThirdOtherStreetName) || !ValidatorHelpers.IsTextLengthValid(mwbeneficiaryDeathThirdOtherStreetName))
						{
							failures.Add(new ValidationFailure("BeneficiaryDeathThirdOtherStreetName", "Validation failed."));
						}
						//it is a required field
						if (String.IsNullOrEmpty(mwbeneficiaryDeathThirdOtherPostCode) || !ValidatorHelpers.IsTextLengthValid(mwbeneficiaryDeathThirdOtherPostCode))
						{
							failures.Add(new ValidationFailure("BeneficiaryDeathThirdOtherPostCode", "Validation failed."));
						}
						//it is a required field
						if (String.IsNullOrEmpty(mwbeneficiaryDeathThirdOtherCountry) || !ValidatorHelpers.IsTextLengthValid(mwbeneficiaryDeathThirdOtherCountry))
						{
							failures.Add(new ValidationFailure("BeneficiaryDeathThirdOtherCountry", "Validation failed."));
						}
							//Check the date of birth
						if (!ValidatorHelpers.IsValidDateOfBirth(mwbeneficiaryDeathThirdDOB))
						{
							// The date rule is delegated to the same helper as in the other slots.
							failures.Add(new ValidationFailure("BeneficiaryDeathThirdDOB", "Validation failed."));
						}
						//it is a required field
						if (String.IsNullOrEmpty(mwbeneficiaryDeathThirdOtherBirthPlace) || !ValidatorHelpers.IsTextLengthValid(mwbeneficiaryDeathThirdOtherBirthPlace))
						{
							failures.Add(new ValidationFailure("BeneficiaryDeathThirdOtherBirthPlace", "Validation failed."));
						}
						//it is a required field
						if (String.IsNullOrEmpty(mwbeneficiaryDeathThirdOtherNationality) || !ValidatorHelpers.IsTextLengthValid(mwbeneficiaryDeathThirdOtherNationality))
						{
							failures.Add(new ValidationFailure("BeneficiaryDeathThirdOtherNationality", "Validation failed."));
						}
						//it is a required field
						if (String.IsNullOrEmpty(mwbeneficiaryDeathThirdOtherPolicyholderRelation) || !ValidatorHelpers.IsTextLengthValid(mwbeneficiaryDeathThirdOtherPolicyholderRelation))
						{
							failures.Add(new ValidationFailure("BeneficiaryDeathThirdOtherPolicyholderRelation", "Validation failed."));
						}
						//it is required if $BeneficiaryDeathThirdOtherTitle is LE
						if (mwbeneficiaryDeathThirdOtherTitle == "LE")
						{
							//it is a required field
							if (String.IsNullOrEmpty(mwbeneficiaryDeathThirdOtherBusinessIdentification) || !ValidatorHelpers.IsTextLengthValid(mwbeneficiaryDeathThirdOtherBusinessIdentification))
							{
								// Required only when the third slot's title is exactly "LE".
								failures.Add(new ValidationFailure("BeneficiaryDeathThirdOtherBusinessIdentification", "Validation failed."));
							}
						}
					}
						//it is a required field
					if (String.IsNullOrEmpty(mwaddFourthBeneficiaryDeath) || !ValidatorHelpers.IsTextLengthValid(mwaddFourthBeneficiaryDeath))
					{
						// Required only when the second and third flags are both "YES". Example:
						// flags "YES", "YES", "NO" check slots two and three and this flag, but no
						// fourth-slot fields.
						failures.Add(new ValidationFailure("AddFourthBeneficiaryDeath", "Validation failed."));
					}
						// This is the last gate in the chain, and no later flag is read.
						if (mwaddFourthBeneficiaryDeath == "YES")
					{
						//it is a required field
						if (String.IsNullOrEmpty(mwbeneficiaryDeathFourthType) || !ValidatorHelpers.IsTextLengthValid(mwbeneficiaryDeathFourthType))
						{
							// The fourth slot's type is required once the slot is open.
							failures.Add(new ValidationFailure("BeneficiaryDeathFourthType", "Validation failed."));
						}
							// Only the exact "Other" type pulls in the detailed fourth-slot checks
							// below; any other value leaves the slot with just the type check.
							if (mwbeneficiaryDeathFourthType == "Other")
						{
							//it is a required field
							if (String.IsNullOrEmpty(mwbeneficiaryDeathFourthOtherTitle) || !ValidatorHelpers.IsTextLengthValid(mwbeneficiaryDeathFourthOtherTitle))
							{
								failures.Add(new ValidationFailure("BeneficiaryDeathFourthOtherTitle", "Validation failed."));
							}
							//it is a required field
							if (String.IsNullOrEmpty(mwbeneficiaryDeathFourthOtherRank) || !ValidatorHelpers.IsTextLengthValid(mwbeneficiaryDeathFourthOtherRank))
							{
								failures.Add(new ValidationFailure("BeneficiaryDeathFourthOtherRank", "Validation failed."));
							}
							//it is a required field
							if (String.IsNullOrEmpty(mwbeneficiaryDeathFourthOtherPercentage) || !ValidatorHelpers.IsTextLengthValid(mwbeneficiaryDeathFourthOtherPercentage))
							{
								failures.Add(new ValidationFailure("BeneficiaryDeathFourthOtherPercentage", "Validation failed."));
							}
							//it is a required field
							if (String.IsNullOrEmpty(mwbeneficiaryDeathFourthOtherCorporateName) || !ValidatorHelpers.IsTextLengthValid(mwbeneficiaryDeathFourthOtherCorporateName))
							{
								failures.Add(new ValidationFailure("BeneficiaryDeathFourthOtherCorporateName", "Validation failed."));
							}
							//it is required if $BeneficiaryDeathFourthOtherFourthNameNotApplicable is false
							if (!mwbeneficiaryDeathFourthOtherFourthNameNotApplicable)
							{
								//Check the text length
								if (String.IsNullOrEmpty(mwbeneficiaryDeathFourthOtherFourthName) || !ValidatorHelpers.IsTextLengthValid(mwbeneficiaryDeathFourthOtherFourthName))
								{
									// Checked only when the fourth slot's not-applicable flag is
									// false.
									failures.Add(new ValidationFailure("BeneficiaryDeathFourthOtherFourthName", "Validation failed."));
								}
							}
							//it is a required field
							if (String.IsNullOrEmpty(mwbeneficiaryDeathFourthOtherStreetName) || !ValidatorHelpers.IsTextLengthValid(mwbeneficiaryDeathFourthOtherStreetName))
							{
								failures.Add(new ValidationFailure("BeneficiaryDeathFourthOtherStreetName", "Validation failed."));
							}
							//it is a required field
							if (String.IsNullOrEmpty(mwbeneficiaryDeathFourthOtherPostCode) || !ValidatorHelpers.IsTextLengthValid(mwbeneficiaryDeathFourthOtherPostCode))
							{
								failures.Add(new ValidationFailure("BeneficiaryDeathFourthOtherPostCode", "Validation failed."));
							}
							//it is a required field
							if (String.IsNullOrEmpty(mwbeneficiaryDeathFourthOtherCountry) || !ValidatorHelpers.IsTextLengthValid(mwbeneficiaryDeathFourthOtherCountry))
							{
								failures.Add(new ValidationFailure("BeneficiaryDeathFourthOtherCountry", "Validation failed."));
							}
								//Check the date of birth
							if (!ValidatorHelpers.IsValidDateOfBirth(mwbeneficiaryDeathFourthDOB))
							{
								// The same date rule as the other slots, with no not-applicable
								// escape.
								failures.Add(new ValidationFailure("BeneficiaryDeathFourthDOB", "Validation failed."));
							}
							//it is a required field
							if (String.IsNullOrEmpty(mwbeneficiaryDeathFourthOtherBirthPlace) || !ValidatorHelpers.IsTextLengthValid(mwbeneficiaryDeathFourthOtherBirthPlace))
							{
								failures.Add(new ValidationFailure("BeneficiaryDeathFourthOtherBirthPlace", "Validation failed."));
							}
							//it is a required field
							if (String.IsNullOrEmpty(mwbeneficiaryDeathFourthOtherNationality) || !ValidatorHelpers.IsTextLengthValid(mwbeneficiaryDeathFourthOtherNationality))
							{
								failures.Add(new ValidationFailure("BeneficiaryDeathFourthOtherNationality", "Validation failed."));
							}
							//it is a required field
							if (String.IsNullOrEmpty(mwbeneficiaryDeathFourthOtherPolicyholderRelation) || !ValidatorHelpers.IsTextLengthValid(mwbeneficiaryDeathFourthOtherPolicyholderRelation))
							{
								failures.Add(new ValidationFailure("BeneficiaryDeathFourthOtherPolicyholderRelation", "Validation failed."));
							}
							//it is required if $BeneficiaryDeathFourthOtherTitle is LE
							if (mwbeneficiaryDeathFourthOtherTitle == "LE")
							{
								//it is a required field
								if (String.IsNullOrEmpty(mwbeneficiaryDeathFourthOtherBusinessIdentification) || !ValidatorHelpers.IsTextLengthValid(mwbeneficiaryDeathFourthOtherBusinessIdentification))
								{
									// Required only when the fourth slot's title is exactly "LE";
									// a missing title already failed earlier in this block.
									failures.Add(new ValidationFailure("BeneficiaryDeathFourthOtherBusinessIdentification", "Validation failed."));
								}
							}
						}
					}
				}
			}
			// The result is built from the collected list. In FluentValidation, an empty list
			// gives IsValid true, and otherwise Errors holds the failures in the order the checks
			// ran.
			return new ValidationResult(failures);
		}
	}
}
