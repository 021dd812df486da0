/*
 * Checks the beneficiary-clause answers held in an entity and returns a FluentValidation result
 * naming each field that is missing or rejected by the shared text-length and date helpers. All
 * values are read from the entity first. A long run of independent if-blocks then decides which
 * fields are required. The beneficiary checks run only when the professional-origin flag is true,
 * and each further set of beneficiary fields (up to four sets) opens only when every earlier
 * add-another answer equals "YES". Two loan fields are checked separately under the
 * subscription-guarantees flag, and no check stops the others, so one call reports every failure
 * at once.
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
    /// Holds no fields, so an instance carries no state from one IsSatisfiedby call to the next,
    /// and the result depends only on the entity passed in.
    /// </summary>
    public class AppProcessBeneficiaryClauseLux : ITagSpecificValidator
    {
        /// <summary>
        /// Builds the result purely from values read through JsonHelpers. The returned
        /// ValidationResult is valid exactly when the failure list stays empty. For example, when
        /// BCProfessionalOrigin and BCSubscriptionGuarantees are both false, no block below runs
        /// and the result is valid whatever the other fields hold.
        /// </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            // Collects one ValidationFailure per field that fails, appended in the order the
            // checks below run. The first set's failures therefore always come before the second
            // set's, and the loan-field failures always come last.
            List<ValidationFailure> failures = new List<ValidationFailure>();
		
		
		// Every value is read up front on each call, whether or not the flags will make it
		// relevant. This flag is read as bool and gates every beneficiary check below; comparing
		// it with true behaves the same as testing the bool directly.
		var BCProfessionalOrigin = JsonHelpers.GetValue<bool>(entity, "BCProfessionalOrigin");
		// The string answers are later compared with ==, which in C# is an ordinal, case-sensitive
		// match. A null string makes such a comparison false rather than throwing, and
		// string.IsNullOrEmpty treats null and "" the same.
		var BCFirstBeneficiarySalutation = JsonHelpers.GetValue<string>(entity, "BCFirstBeneficiarySalutation");
		var BCFirstBeneficiaryRank = JsonHelpers.GetValue<string>(entity, "BCFirstBeneficiaryRank");
		// The percentage is held as a string and goes through the same presence-and-length test as
		// the names; no numeric reading of it happens in this method.
		var BCFirstBeneficiaryPercentage = JsonHelpers.GetValue<string>(entity, "BCFirstBeneficiaryPercentage");
		var BCFirstBeneficiaryNameOrCorporateName = JsonHelpers.GetValue<string>(entity, "BCFirstBeneficiaryNameOrCorporateName");
		var BCFirstBeneficiaryFirstName = JsonHelpers.GetValue<string>(entity, "BCFirstBeneficiaryFirstName");
		var BCFirstBeneficiaryStreetNameAndNumber = JsonHelpers.GetValue<string>(entity, "BCFirstBeneficiaryStreetNameAndNumber");
		var BCFirstBeneficiaryPostcodeAndTownOrCity = JsonHelpers.GetValue<string>(entity, "BCFirstBeneficiaryPostcodeAndTownOrCity");
		// When this holds exactly "Other", the BCOtherCountry value read next becomes required.
		// Any other value, including "other" or null, leaves BCOtherCountry unchecked.
		var BCCountry = JsonHelpers.GetValue<string>(entity, "BCCountry");
		var BCOtherCountry = JsonHelpers.GetValue<string>(entity, "BCOtherCountry");
		// The birth-or-incorporation dates are read as DateTime, so they are judged by
		// ValidatorHelpers.IsValidDate instead of the null-or-empty and length pair used for the
		// string fields.
		var BCFirstBeneficiaryBirthOrIncorporationDate = JsonHelpers.GetValue<DateTime>(entity, "BCFirstBeneficiaryBirthOrIncorporationDate");
		var BCFirstBeneficiaryBirthPlace = JsonHelpers.GetValue<string>(entity, "BCFirstBeneficiaryBirthPlace");
		var BCRelation = JsonHelpers.GetValue<string>(entity, "BCRelation");
		var BCFirstBeneficiaryRelationToPolicyholder = JsonHelpers.GetValue<string>(entity, "BCFirstBeneficiaryRelationToPolicyholder");
		var BCFirstBeneficiarySubsidiaryBeneficiary = JsonHelpers.GetValue<string>(entity, "BCFirstBeneficiarySubsidiaryBeneficiary");
		// This answer gates the second set of fields, and it is itself required whenever the first
		// set is checked.
		var BCAddAnotherBeneficiary = JsonHelpers.GetValue<string>(entity, "BCAddAnotherBeneficiary");
		// The keys with a 2nd suffix mirror the unsuffixed ones field for field. They are checked
		// only once BCAddAnotherBeneficiary equals "YES".
		var BCFirstBeneficiarySalutation2nd = JsonHelpers.GetValue<string>(entity, "BCFirstBeneficiarySalutation2nd");
		var BCFirstBeneficiaryRank2nd = JsonHelpers.GetValue<string>(entity, "BCFirstBeneficiaryRank2nd");
		var BCFirstBeneficiaryPercentage2nd = JsonHelpers.GetValue<string>(entity, "BCFirstBeneficiaryPercentage2nd");
		var BCFirstBeneficiaryNameOrCorporateName2nd = JsonHelpers.GetValue<string>(entity, "BCFirstBeneficiaryNameOrCorporateName2nd");
		var BCFirstBeneficiaryFirstName2nd = JsonHelpers.GetValue<string>(entity, "BCFirstBeneficiaryFirstName2nd");
		var BCFirstBeneficiaryStreetNameAndNumber2nd = JsonHelpers.GetValue<string>(entity, "BCFirstBeneficiaryStreetNameAndNumber2nd");
		var BCFirstBeneficiaryPostcodeAndTownOrCity2nd = JsonHelpers.GetValue<string>(entity, "BCFirstBeneficiaryPostcodeAndTownOrCity2nd");
		var BCCountry2nd = JsonHelpers.GetValue<string>(entity, "BCCountry2nd");
		var BCOtherCountry2nd = JsonHelpers.GetValue<string>(entity, "BCOtherCountry2nd");
		var BCFirstBeneficiaryBirthOrIncorporationDate2nd = JsonHelpers.GetValue<DateTime>(entity, "BCFirstBeneficiaryBirthOrIncorporationDate2nd");
		var BCFirstBeneficiaryBirthPlace2nd = JsonHelpers.GetValue<string>(entity, "BCFirstBeneficiaryBirthPlace2nd");
		var BCRelation2nd = JsonHelpers.GetValue<string>(entity, "BCRelation2nd");
		var BCFirstBeneficiaryRelationToPolicyholder2nd = JsonHelpers.GetValue<string>(entity, "BCFirstBeneficiaryRelationToPolicyholder2nd");
		var BCFirstBeneficiarySubsidiaryBeneficiary2nd = JsonHelpers.GetValue<string>(entity, "BCFirstBeneficiarySubsidiaryBeneficiary2nd");
		// This answer gates the third set and is itself required only while the second set is
		// being checked.
		var BCAddAnotherBeneficiary2nd = JsonHelpers.GetValue<string>(entity, "BCAddAnotherBeneficiary2nd");
		// The 3rd-suffixed keys mirror the earlier sets and need both earlier add-another answers
		// to be "YES".
		var BCFirstBeneficiarySalutation3rd = JsonHelpers.GetValue<string>(entity, "BCFirstBeneficiarySalutation3rd");
		var BCFirstBeneficiaryRank3rd = JsonHelpers.GetValue<string>(entity, "BCFirstBeneficiaryRank3rd");
		var BCFirstBeneficiaryPercentage3rd = JsonHelpers.GetValue<string>(entity, "BCFirstBeneficiaryPercentage3rd");
		var BCFirstBeneficiaryNameOrCorporateName3rd = JsonHelpers.GetValue<string>(entity, "BCFirstBeneficiaryNameOrCorporateName3rd");
		var BCFirstBeneficiaryFirstName3rd = JsonHelpers.GetValue<string>(entity, "BCFirstBeneficiaryFirstName3rd");
		var BCFirstBeneficiaryStreetNameAndNumber3rd = JsonHelpers.GetValue<string>(entity, "BCFirstBeneficiaryStreetNameAndNumber3rd");
		var BCFirstBeneficiaryPostcodeAndTownOrCity3rd = JsonHelpers.GetValue<string>(entity, "BCFirstBeneficiaryPostcodeAndTownOrCity3rd");
		var BCCountry3rd = JsonHelpers.GetValue<string>(entity, "BCCountry3rd");
		var BCOtherCountry3rd = JsonHelpers.GetValue<string>(entity, "BCOtherCountry3rd");
		var BCFirstBeneficiaryBirthOrIncorporationDate3rd = JsonHelpers.GetValue<DateTime>(entity, "BCFirstBeneficiaryBirthOrIncorporationDate3rd");
		var BCFirstBeneficiaryBirthPlace3rd = JsonHelpers.GetValue<string>(entity, "BCFirstBeneficiaryBirthPlace3rd");
		var BCRelation3rd = JsonHelpers.GetValue<string>(entity, "BCRelation3rd");
		var BCFirstBeneficiaryRelationToPolicyholder3rd = JsonHelpers.GetValue<string>(entity, "BCFirstBeneficiaryRelationToPolicyholder3rd");
		var BCFirstBeneficiarySubsidiaryBeneficiary3rd = JsonHelpers.GetValue<string>(entity, "BCFirstBeneficiarySubsidiaryBeneficiary3rd");
		// This answer gates the fourth set. No add-another value is read for the fourth set
		// itself, so four is the most sets this method checks.
		var BCAddAnotherBeneficiary3rd = JsonHelpers.GetValue<string>(entity, "BCAddAnotherBeneficiary3rd");
		// The 4th-suffixed keys mirror the earlier sets but have no add-another answer of their
		// own.
		var BCFirstBeneficiarySalutation4th = JsonHelpers.GetValue<string>(entity, "BCFirstBeneficiarySalutation4th");
		var BCFirstBeneficiaryRank4th = JsonHelpers.GetValue<string>(entity, "BCFirstBeneficiaryRank4th");
		var BCFirstBeneficiaryPercentage4th = JsonHelpers.GetValue<string>(entity, "BCFirstBeneficiaryPercentage4th");
		var BCFirstBeneficiaryNameOrCorporateName4th = JsonHelpers.GetValue<string>(entity, "BCFirstBeneficiaryNameOrCorporateName4th");
		var BCFirstBeneficiaryFirstName4th = JsonHelpers.GetValue<string>(entity, "BCFirstBeneficiaryFirstName4th");
		var BCFirstBeneficiaryStreetNameAndNumber4th = JsonHelpers.GetValue<string>(entity, "BCFirstBeneficiaryStreetNameAndNumber4th");
		var BCFirstBeneficiaryPostcodeAndTownOrCity4th = JsonHelpers.GetValue<string>(entity, "BCFirstBeneficiaryPostcodeAndTownOrCity4th");
		var BCCountry4th = JsonHelpers.GetValue<string>(entity, "BCCountry4th");
		var BCOtherCountry4th = JsonHelpers.GetValue<string>(entity, "BCOtherCountry4th");
		var BCFirstBeneficiaryBirthOrIncorporationDate4th = JsonHelpers.GetValue<DateTime>(entity, "BCFirstBeneficiaryBirthOrIncorporationDate4th");
		var BCFirstBeneficiaryBirthPlace4th = JsonHelpers.GetValue<string>(entity, "BCFirstBeneficiaryBirthPlace4th");
		var BCRelation4th = JsonHelpers.GetValue<string>(entity, "BCRelation4th");
		var BCFirstBeneficiaryRelationToPolicyholder4th = JsonHelpers.GetValue<string>(entity, "BCFirstBeneficiaryRelationToPolicyholder4th");
		var BCFirstBeneficiarySubsidiaryBeneficiary4th = JsonHelpers.GetValue<string>(entity, "BCFirstBeneficiarySubsidiaryBeneficiary4th");
		// This flag is independent of BCProfessionalOrigin. The two loan fields read below are
		// checked whenever it is true, even when no beneficiary field is checked.
		var BCSubscriptionGuarantees = JsonHelpers.GetValue<bool>(entity, "BCSubscriptionGuarantees");
		var BCLoadNameAndAddress = JsonHelpers.GetValue<string>(entity, "BCLoadNameAndAddress");
		var BCPurposeOfTheLoan = JsonHelpers.GetValue<string>(entity, "BCPurposeOfTheLoan");


            #region conditionalValidation
            // Each required text field follows the same pattern: a null or empty value fails
            // outright, and a present value fails when ValidatorHelpers.IsTextLengthValid rejects
            // it. With BCProfessionalOrigin false this block is skipped, so an empty salutation
            // then produces no failure.
            if (BCProfessionalOrigin == true)
            {
                if (string.IsNullOrEmpty(BCFirstBeneficiarySalutation) || !ValidatorHelpers.IsTextLengthValid(BCFirstBeneficiarySalutation))
                {
                    failures.Add(new ValidationFailure("BCFirstBeneficiarySalutation", "Validation failed."));
                }
            }
            // Each field has its own if-block repeating the gate, so removing or reordering one
            // check touches only that block. The failure's property name is the same string as the
            // entity key read above, so renaming a key means changing both places.
            if (BCProfessionalOrigin == true)
            {
                if (string.IsNullOrEmpty(BCFirstBeneficiaryRank) || !ValidatorHelpers.IsTextLengthValid(BCFirstBeneficiaryRank))
                {
                    failures.Add(new ValidationFailure("BCFirstBeneficiaryRank", "Validation failed."));
                }
            }
            if (BCProfessionalOrigin == true)
            {
                // The percentage gets the same test as the text fields. Nothing here compares it
                // with the other sets' percentages.
                if (string.IsNullOrEmpty(BCFirstBeneficiaryPercentage) || !ValidatorHelpers.IsTextLengthValid(BCFirstBeneficiaryPercentage))
                {
                    failures.Add(new ValidationFailure("BCFirstBeneficiaryPercentage", "Validation failed."));
                }
            }
            if (BCProfessionalOrigin == true)
            {
                // This name field is required even though the first name below is optional, so a
                // set with only a first name filled in still fails here.
                if (string.IsNullOrEmpty(BCFirstBeneficiaryNameOrCorporateName) || !ValidatorHelpers.IsTextLengthValid(BCFirstBeneficiaryNameOrCorporateName))
                {
                    failures.Add(new ValidationFailure("BCFirstBeneficiaryNameOrCorporateName", "Validation failed."));
                }
            }
            if (BCProfessionalOrigin == true)
            {
                // First names are the only optional text fields. The condition is inverted, so
                // null or empty passes and only a non-empty value that fails the length test is
                // reported. For example, an empty first name next to a filled name field yields no
                // failure.
                if (!string.IsNullOrEmpty(BCFirstBeneficiaryFirstName) && !ValidatorHelpers.IsTextLengthValid(BCFirstBeneficiaryFirstName))
                {
                    failures.Add(new ValidationFailure("BCFirstBeneficiaryFirstName", "Validation failed."));
                }
            }
            if (BCProfessionalOrigin == true)
            {
                // The street and the postcode-and-town answers are checked separately, so a set
                // missing both reports two failures.
                if (string.IsNullOrEmpty(BCFirstBeneficiaryStreetNameAndNumber) || !ValidatorHelpers.IsTextLengthValid(BCFirstBeneficiaryStreetNameAndNumber))
                {
                    failures.Add(new ValidationFailure("BCFirstBeneficiaryStreetNameAndNumber", "Validation failed."));
                }
            }
            if (BCProfessionalOrigin == true)
            {
                if (string.IsNullOrEmpty(BCFirstBeneficiaryPostcodeAndTownOrCity) || !ValidatorHelpers.IsTextLengthValid(BCFirstBeneficiaryPostcodeAndTownOrCity))
                {
                    failures.Add(new ValidationFailure("BCFirstBeneficiaryPostcodeAndTownOrCity", "Validation failed."));
                }
            }
            // BCCountry is required here, and its exact value also decides whether the next block
            // applies.
            if (BCProfessionalOrigin == true)
            {
                if (string.IsNullOrEmpty(BCCountry) || !ValidatorHelpers.IsTextLengthValid(BCCountry))
                {
                    failures.Add(new ValidationFailure("BCCountry", "Validation failed."));
                }
            }
            // Both the flag and an exact "Other" in BCCountry must hold. If BCCountry is null,
            // this block is skipped, but the block above has already reported BCCountry as a
            // failure.
            if (BCProfessionalOrigin == true && BCCountry == "Other")
            {
                if (string.IsNullOrEmpty(BCOtherCountry) || !ValidatorHelpers.IsTextLengthValid(BCOtherCountry))
                {
                    failures.Add(new ValidationFailure("BCOtherCountry", "Validation failed."));
                }
            }
            if (BCProfessionalOrigin == true)
            {
                // A DateTime value cannot be null, so there is no emptiness test; whether the date
                // passes rests wholly on ValidatorHelpers.IsValidDate.
                if (!ValidatorHelpers.IsValidDate(BCFirstBeneficiaryBirthOrIncorporationDate))
                {
                    failures.Add(new ValidationFailure("BCFirstBeneficiaryBirthOrIncorporationDate", "Validation failed."));
                }
            }
            if (BCProfessionalOrigin == true)
            {
                // The birth place is required text under the same test, with no dependence on the
                // date above.
                if (string.IsNullOrEmpty(BCFirstBeneficiaryBirthPlace) || !ValidatorHelpers.IsTextLengthValid(BCFirstBeneficiaryBirthPlace))
                {
                    failures.Add(new ValidationFailure("BCFirstBeneficiaryBirthPlace", "Validation failed."));
                }
            }
            if (BCProfessionalOrigin == true)
            {
                // BCRelation and the relation-to-policyholder answer below are separate keys, and
                // each is required on its own.
                if (string.IsNullOrEmpty(BCRelation) || !ValidatorHelpers.IsTextLengthValid(BCRelation))
                {
                    failures.Add(new ValidationFailure("BCRelation", "Validation failed."));
                }
            }
            if (BCProfessionalOrigin == true)
            {
                if (string.IsNullOrEmpty(BCFirstBeneficiaryRelationToPolicyholder) || !ValidatorHelpers.IsTextLengthValid(BCFirstBeneficiaryRelationToPolicyholder))
                {
                    failures.Add(new ValidationFailure("BCFirstBeneficiaryRelationToPolicyholder", "Validation failed."));
                }
            }
            if (BCProfessionalOrigin == true)
            {
                // The subsidiary-beneficiary answer is required text; its value does not gate any
                // later check.
                if (string.IsNullOrEmpty(BCFirstBeneficiarySubsidiaryBeneficiary) || !ValidatorHelpers.IsTextLengthValid(BCFirstBeneficiarySubsidiaryBeneficiary))
                {
                    failures.Add(new ValidationFailure("BCFirstBeneficiarySubsidiaryBeneficiary", "Validation failed."));
                }
            }
            if (BCProfessionalOrigin == true)
            {
                // The answer must be present and pass the length test. Any value other than
                // exactly "YES", such as "NO" or "Yes", then closes every later set.
                if (string.IsNullOrEmpty(BCAddAnotherBeneficiary) || !ValidatorHelpers.IsTextLengthValid(BCAddAnotherBeneficiary))
                {
                    failures.Add(new ValidationFailure("BCAddAnotherBeneficiary", "Validation failed."));
                }
            }
            // From here on each block also requires BCAddAnotherBeneficiary == "YES". A missing
            // answer reports the failure above and skips this whole second set, because the null
            // comparison is simply false.
            if (BCProfessionalOrigin == true && BCAddAnotherBeneficiary == "YES")
            {
                if (string.IsNullOrEmpty(BCFirstBeneficiarySalutation2nd) || !ValidatorHelpers.IsTextLengthValid(BCFirstBeneficiarySalutation2nd))
                {
                    failures.Add(new ValidationFailure("BCFirstBeneficiarySalutation2nd", "Validation failed."));
                }
            }
            if (BCProfessionalOrigin == true && BCAddAnotherBeneficiary == "YES")
            {
                // The second set's rank, percentage and name follow the first set's required
                // pattern under the added gate.
                if (string.IsNullOrEmpty(BCFirstBeneficiaryRank2nd) || !ValidatorHelpers.IsTextLengthValid(BCFirstBeneficiaryRank2nd))
                {
                    failures.Add(new ValidationFailure("BCFirstBeneficiaryRank2nd", "Validation failed."));
                }
            }
            if (BCProfessionalOrigin == true && BCAddAnotherBeneficiary == "YES")
            {
                if (string.IsNullOrEmpty(BCFirstBeneficiaryPercentage2nd) || !ValidatorHelpers.IsTextLengthValid(BCFirstBeneficiaryPercentage2nd))
                {
                    failures.Add(new ValidationFailure("BCFirstBeneficiaryPercentage2nd", "Validation failed."));
                }
            }
            if (BCProfessionalOrigin == true && BCAddAnotherBeneficiary == "YES")
            {
                if (string.IsNullOrEmpty(BCFirstBeneficiaryNameOrCorporateName2nd) || !ValidatorHelpers.IsTextLengthValid(BCFirstBeneficiaryNameOrCorporateName2nd))
                {
                    failures.Add(new ValidationFailure("BCFirstBeneficiaryNameOrCorporateName2nd", "Validation failed."));
                }
            }
            if (BCProfessionalOrigin == true && BCAddAnotherBeneficiary == "YES")
            {
                // The same optional rule as the first set's first name: empty passes, and only a
                // non-empty value that fails the length test is reported.
                if (!string.IsNullOrEmpty(BCFirstBeneficiaryFirstName2nd) && !ValidatorHelpers.IsTextLengthValid(BCFirstBeneficiaryFirstName2nd))
                {
                    failures.Add(new ValidationFailure("BCFirstBeneficiaryFirstName2nd", "Validation failed."));
                }
            }
            if (BCProfessionalOrigin == true && BCAddAnotherBeneficiary == "YES")
            {
                // The second set's address fields are required exactly as in the first set.
                if (string.IsNullOrEmpty(BCFirstBeneficiaryStreetNameAndNumber2nd) || !ValidatorHelpers.IsTextLengthValid(BCFirstBeneficiaryStreetNameAndNumber2nd))
                {
                    failures.Add(new ValidationFailure("BCFirstBeneficiaryStreetNameAndNumber2nd", "Validation failed."));
                }
            }
            if (BCProfessionalOrigin == true && BCAddAnotherBeneficiary == "YES")
            {
                if (string.IsNullOrEmpty(BCFirstBeneficiaryPostcodeAndTownOrCity2nd) || !ValidatorHelpers.IsTextLengthValid(BCFirstBeneficiaryPostcodeAndTownOrCity2nd))
                {
                    failures.Add(new ValidationFailure("BCFirstBeneficiaryPostcodeAndTownOrCity2nd", "Validation failed."));
                }
            }
            if (BCProfessionalOrigin == true && BCAddAnotherBeneficiary == "YES")
            {
                // BCCountry2nd is required once the second set is open.
                if (string.IsNullOrEmpty(BCCountry2nd) || !ValidatorHelpers.IsTextLengthValid(BCCountry2nd))
                {
                    failures.Add(new ValidationFailure("BCCountry2nd", "Validation failed."));
                }
            }
            // The "Other" test reads BCCountry2nd only; the first set's BCCountry has no effect on
            // this block.
            if (BCProfessionalOrigin == true && BCAddAnotherBeneficiary == "YES" && BCCountry2nd == "Other")
            {
                if (string.IsNullOrEmpty(BCOtherCountry2nd) || !ValidatorHelpers.IsTextLengthValid(BCOtherCountry2nd))
                {
                    failures.Add(new ValidationFailure("BCOtherCountry2nd", "Validation failed."));
                }
            }
            if (BCProfessionalOrigin == true && BCAddAnotherBeneficiary == "YES")
            {
                // The second set's date is checked under the same gate as its text fields.
                if (!ValidatorHelpers.IsValidDate(BCFirstBeneficiaryBirthOrIncorporationDate2nd.ToString()))
                {
                    failures.Add(new ValidationFailure("BCFirstBeneficiaryBirthOrIncorporationDate2nd", "Validation failed."));
                }
            }
            if (BCProfessionalOrigin == true && BCAddAnotherBeneficiary == "YES")
            {
                if (string.IsNullOrEmpty(BCFirstBeneficiaryBirthPlace2nd) || !ValidatorHelpers.IsTextLengthValid(BCFirstBeneficiaryBirthPlace2nd))
                {
                    failures.Add(new ValidationFailure("BCFirstBeneficiaryBirthPlace2nd", "Validation failed."));
                }
            }
            if (BCProfessionalOrigin == true && BCAddAnotherBeneficiary == "YES")
            {
                // The second set's relation fields are required separately, as in the first set.
                if (string.IsNullOrEmpty(BCRelation2nd) || !ValidatorHelpers.IsTextLengthValid(BCRelation2nd))
                {
                    failures.Add(new ValidationFailure("BCRelation2nd", "Validation failed."));
                }
            }
            if (BCProfessionalOrigin == true && BCAddAnotherBeneficiary == "YES")
            {
                if (string.IsNullOrEmpty(BCFirstBeneficiaryRelationToPolicyholder2nd) || !ValidatorHelpers.IsTextLengthValid(BCFirstBeneficiaryRelationToPolicyholder2nd))
                {
                    failures.Add(new ValidationFailure("BCFirstBeneficiaryRelationToPolicyholder2nd", "Validation failed."));
                }
            }
            if (BCProfessionalOrigin == true && BCAddAnotherBeneficiary == "YES")
            {
                if (string.IsNullOrEmpty(BCFirstBeneficiarySubsidiaryBeneficiary2nd) || !ValidatorHelpers.IsTextLengthValid(BCFirstBeneficiarySubsidiaryBeneficiary2nd))
                {
                    failures.Add(new ValidationFailure("BCFirstBeneficiarySubsidiaryBeneficiary2nd", "Validation failed."));
                }
            }
            if (BCProfessionalOrigin == true && BCAddAnotherBeneficiary == "YES")
            {
                // This answer is required while the second set is open. With
                // BCAddAnotherBeneficiary = "YES" and BCAddAnotherBeneficiary2nd empty, this
                // reports a failure and the third set below stays closed.
                if (string.IsNullOrEmpty(BCAddAnotherBeneficiary2nd) || !ValidatorHelpers.IsTextLengthValid(BCAddAnotherBeneficiary2nd))
                {
                    failures.Add(new ValidationFailure("BCAddAnotherBeneficiary2nd", "Validation failed."));
                }
            }
            // Every third-set block needs both earlier answers to be "YES". With "YES" then "NO",
            // only the first two sets are checked. With "NO" then "YES", only the first set is
            // checked: && stops at the first comparison, and the second answer is never required.
            if (BCProfessionalOrigin == true && (BCAddAnotherBeneficiary == "YES" && BCAddAnotherBeneficiary2nd == "YES"))
            {
                if (string.IsNullOrEmpty(BCFirstBeneficiarySalutation3rd) || !ValidatorHelpers.IsTextLengthValid(BCFirstBeneficiarySalutation3rd))
                {
                    failures.Add(new ValidationFailure("BCFirstBeneficiarySalutation3rd", "Validation failed."));
                }
            }
            if (BCProfessionalOrigin == true && (BCAddAnotherBeneficiary == "YES" && BCAddAnotherBeneficiary2nd == "YES"))
            {
                // The third set's rank, percentage and name follow the same required pattern.
                if (string.IsNullOrEmpty(BCFirstBeneficiaryRank3rd) || !ValidatorHelpers.IsTextLengthValid(BCFirstBeneficiaryRank3rd))
                {
                    failures.Add(new ValidationFailure("BCFirstBeneficiaryRank3rd", "Validation failed."));
                }
            }
            if (BCProfessionalOrigin == true && (BCAddAnotherBeneficiary == "YES" && BCAddAnotherBeneficiary2nd == "YES"))
            {
                if (string.IsNullOrEmpty(BCFirstBeneficiaryPercentage3rd) || !ValidatorHelpers.IsTextLengthValid(BCFirstBeneficiaryPercentage3rd))
                {
                    failures.Add(new ValidationFailure("BCFirstBeneficiaryPercentage3rd", "Validation failed."));
                }
            }
            if (BCProfessionalOrigin == true && (BCAddAnotherBeneficiary == "YES" && BCAddAnotherBeneficiary2nd == "YES"))
            {
                if (string.IsNullOrEmpty(BCFirstBeneficiaryNameOrCorporateName3rd) || !ValidatorHelpers.IsTextLengthValid(BCFirstBeneficiaryNameOrCorporateName3rd))
                {
                    failures.Add(new ValidationFailure("BCFirstBeneficiaryNameOrCorporateName3rd", "Validation failed."));
                }
            }
            if (BCProfessionalOrigin == true && (BCAddAnotherBeneficiary == "YES" && BCAddAnotherBeneficiary2nd == "YES"))
            {
                // The third set's first name is optional in the same way as in the earlier sets.
                if (!string.IsNullOrEmpty(BCFirstBeneficiaryFirstName3rd) && !ValidatorHelpers.IsTextLengthValid(BCFirstBeneficiaryFirstName3rd))
                {
                    failures.Add(new ValidationFailure("BCFirstBeneficiaryFirstName3rd", "Validation failed."));
                }
            }
            if (BCProfessionalOrigin == true && (BCAddAnotherBeneficiary == "YES" && BCAddAnotherBeneficiary2nd == "YES"))
            {
                // The third set's address fields are required as in the earlier sets.
                if (string.IsNullOrEmpty(BCFirstBeneficiaryStreetNameAndNumber3rd) || !ValidatorHelpers.IsTextLengthValid(BCFirstBeneficiaryStreetNameAndNumber3rd))
                {
                    failures.Add(new ValidationFailure("BCFirstBeneficiaryStreetNameAndNumber3rd", "Validation failed."));
                }
            }
            if (BCProfessionalOrigin == true && (BCAddAnotherBeneficiary == "YES" && BCAddAnotherBeneficiary2nd == "YES"))
            {
                if (string.IsNullOrEmpty(BCFirstBeneficiaryPostcodeAndTownOrCity3rd) || !ValidatorHelpers.IsTextLengthValid(BCFirstBeneficiaryPostcodeAndTownOrCity3rd))
                {
                    failures.Add(new ValidationFailure("BCFirstBeneficiaryPostcodeAndTownOrCity3rd", "Validation failed."));
                }
            }
            if (BCProfessionalOrigin == true && (BCAddAnotherBeneficiary == "YES" && BCAddAnotherBeneficiary2nd == "YES"))
            {
                if (string.IsNullOrEmpty(BCCountry3rd) || !ValidatorHelpers.IsTextLengthValid(BCCountry3rd))
                {
                    failures.Add(new ValidationFailure("BCCountry3rd", "Validation failed."));
                }
            }
            // This condition lacks the inner parentheses used elsewhere in the set, but && is
            // associative, so it is the same gate plus BCCountry3rd == "Other".
            if (BCProfessionalOrigin == true && BCAddAnotherBeneficiary == "YES" && BCAddAnotherBeneficiary2nd == "YES" && BCCountry3rd == "Other")
            {
                if (string.IsNullOrEmpty(BCOtherCountry3rd) || !ValidatorHelpers.IsTextLengthValid(BCOtherCountry3rd))
                {
                    failures.Add(new ValidationFailure("BCOtherCountry3rd", "Validation failed."));
                }
            }
            if (BCProfessionalOrigin == true && (BCAddAnotherBeneficiary == "YES" && BCAddAnotherBeneficiary2nd == "YES"))
            {
                // The third set's date goes through IsValidDate under the two-answer gate.
                if (!ValidatorHelpers.IsValidDate(BCFirstBeneficiaryBirthOrIncorporationDate3rd.ToString()))
                {
                    failures.Add(new ValidationFailure("BCFirstBeneficiaryBirthOrIncorporationDate3rd", "Validation failed."));
                }
            }
            if (BCProfessionalOrigin == true && (BCAddAnotherBeneficiary == "YES" && BCAddAnotherBeneficiary2nd == "YES"))
            {
                if (string.IsNullOrEmpty(BCFirstBeneficiaryBirthPlace3rd) || !ValidatorHelpers.IsTextLengthValid(BCFirstBeneficiaryBirthPlace3rd))
                {
                    failures.Add(new ValidationFailure("BCFirstBeneficiaryBirthPlace3rd", "Validation failed."));
                }
            }
            if (BCProfessionalOrigin == true && (BCAddAnotherBeneficiary == "YES" && BCAddAnotherBeneficiary2nd == "YES"))
            {
                if (string.IsNullOrEmpty(BCRelation3rd) || !ValidatorHelpers.IsTextLengthValid(BCRelation3rd))
                {
                    failures.Add(new ValidationFailure("BCRelation3rd", "Validation failed."));
                }
            }
            if (BCProfessionalOrigin == true && (BCAddAnotherBeneficiary == "YES" && BCAddAnotherBeneficiary2nd == "YES"))
            {
                if (string.IsNullOrEmpty(BCFirstBeneficiaryRelationToPolicyholder3rd) || !ValidatorHelpers.IsTextLengthValid(BCFirstBeneficiaryRelationToPolicyholder3rd))
                {
                    failures.Add(new ValidationFailure("BCFirstBeneficiaryRelationToPolicyholder3rd", "Validation failed."));
                }
            }
            if (BCProfessionalOrigin == true && (BCAddAnotherBeneficiary == "YES" && BCAddAnotherBeneficiary2nd == "YES"))
            {
                // The third set's subsidiary answer is required text and gates nothing.
                if (string.IsNullOrEmpty(BCFirstBeneficiarySubsidiaryBeneficiary3rd) || !ValidatorHelpers.IsTextLengthValid(BCFirstBeneficiarySubsidiaryBeneficiary3rd))
                {
                    failures.Add(new ValidationFailure("BCFirstBeneficiarySubsidiaryBeneficiary3rd", "Validation failed."));
                }
            }
            if (BCProfessionalOrigin == true && (BCAddAnotherBeneficiary == "YES" && BCAddAnotherBeneficiary2nd == "YES"))
            {
                // This answer is required only while the first two answers chain to "YES", and it
                // is the last gate that is read.
                if (string.IsNullOrEmpty(BCAddAnotherBeneficiary3rd) || !ValidatorHelpers.IsTextLengthValid(BCAddAnotherBeneficiary3rd))
                {
                    failures.Add(new ValidationFailure("BCAddAnotherBeneficiary3rd", "Validation failed."));
                }
            }
            // The fourth set opens only when all three answers are exactly "YES". With "YES",
            // "YES", "NO", the method checks at most 45 beneficiary fields and skips the fourteen
            // checks below.
            if (BCProfessionalOrigin == true && (BCAddAnotherBeneficiary == "YES" && BCAddAnotherBeneficiary2nd == "YES" && BCAddAnotherBeneficiary3rd == "YES"))
            {
                if (string.IsNullOrEmpty(BCFirstBeneficiarySalutation4th) || !ValidatorHelpers.IsTextLengthValid(BCFirstBeneficiarySalutation4th))
                {
                    failures.Add(new ValidationFailure("BCFirstBeneficiarySalutation4th", "Validation failed."));
                }
            }
            if (BCProfessionalOrigin == true && (BCAddAnotherBeneficiary == "YES" && BCAddAnotherBeneficiary2nd == "YES" && BCAddAnotherBeneficiary3rd == "YES"))
            {
                // The fourth set's rank, percentage and name repeat the required pattern under the
                // three-answer gate.
                if (string.IsNullOrEmpty(BCFirstBeneficiaryRank4th) || !ValidatorHelpers.IsTextLengthValid(BCFirstBeneficiaryRank4th))
                {
                    failures.Add(new ValidationFailure("BCFirstBeneficiaryRank4th", "Validation failed."));
                }
            }
            if (BCProfessionalOrigin == true && (BCAddAnotherBeneficiary == "YES" && BCAddAnotherBeneficiary2nd == "YES" && BCAddAnotherBeneficiary3rd == "YES"))
            {
                if (string.IsNullOrEmpty(BCFirstBeneficiaryPercentage4th) || !ValidatorHelpers.IsTextLengthValid(BCFirstBeneficiaryPercentage4th))
                {
                    failures.Add(new ValidationFailure("BCFirstBeneficiaryPercentage4th", "Validation failed."));
                }
            }
            if (BCProfessionalOrigin == true && (BCAddAnotherBeneficiary == "YES" && BCAddAnotherBeneficiary2nd == "YES" && BCAddAnotherBeneficiary3rd == "YES"))
            {
                if (string.IsNullOrEmpty(BCFirstBeneficiaryNameOrCorporateName4th) || !ValidatorHelpers.IsTextLengthValid(BCFirstBeneficiaryNameOrCorporateName4th))
                {
                    failures.Add(new ValidationFailure("BCFirstBeneficiaryNameOrCorporateName4th", "Validation failed."));
                }
            }
            if (BCProfessionalOrigin == true && (BCAddAnotherBeneficiary == "YES" && BCAddAnotherBeneficiary2nd == "YES" && BCAddAnotherBeneficiary3rd == "YES"))
            {
                // The fourth set's first name is optional, like the first names in the other sets.
                if (!string.IsNullOrEmpty(BCFirstBeneficiaryFirstName4th) && !ValidatorHelpers.IsTextLengthValid(BCFirstBeneficiaryFirstName4th))
                {
                    failures.Add(new ValidationFailure("BCFirstBeneficiaryFirstName4th", "Validation failed."));
                }
            }
            if (BCProfessionalOrigin == true && (BCAddAnotherBeneficiary == "YES" && BCAddAnotherBeneficiary2nd == "YES" && BCAddAnotherBeneficiary3rd == "YES"))
            {
                // The fourth set's address fields are required as in the earlier sets.
                if (string.IsNullOrEmpty(BCFirstBeneficiaryStreetNameAndNumber4th) || !ValidatorHelpers.IsTextLengthValid(BCFirstBeneficiaryStreetNameAndNumber4th))
                {
                    failures.Add(new ValidationFailure("BCFirstBeneficiaryStreetNameAndNumber4th", "Validation failed."));
                }
            }
            if (BCProfessionalOrigin == true && (BCAddAnotherBeneficiary == "YES" && BCAddAnotherBeneficiary2nd == "YES" && BCAddAnotherBeneficiary3rd == "YES"))
            {
                if (string.IsNullOrEmpty(BCFirstBeneficiaryPostcodeAndTownOrCity4th) || !ValidatorHelpers.IsTextLengthValid(BCFirstBeneficiaryPostcodeAndTownOrCity4th))
                {
                    failures.Add(new ValidationFailure("BCFirstBeneficiaryPostcodeAndTownOrCity4th", "Validation failed."));
                }
            }
            if (BCProfessionalOrigin == true && (BCAddAnotherBeneficiary == "YES" && BCAddAnotherBeneficiary2nd == "YES" && BCAddAnotherBeneficiary3rd == "YES"))
            {
                // BCCountry4th is required, and an exact "Other" also opens the block after this
                // one.
                if (string.IsNullOrEmpty(BCCountry4th) || !ValidatorHelpers.IsTextLengthValid(BCCountry4th))
                {
                    failures.Add(new ValidationFailure("BCCountry4th", "Validation failed."));
                }
            }
            // The "Other" test reads BCCountry4th together with all three add-another answers; the
            // earlier sets' country values have no effect here.
            if (BCProfessionalOrigin == true && BCAddAnotherBeneficiary == "YES" && BCAddAnotherBeneficiary2nd == "YES" && BCAddAnotherBeneficiary3rd == "YES" && BCCountry4th == "Other")
            {
                if (string.IsNullOrEmpty(BCOtherCountry4th) || !ValidatorHelpers.IsTextLengthValid(BCOtherCountry4th))
                {
                    failures.Add(new ValidationFailure("BCOtherCountry4th", "Validation failed."));
                }
            }
            if (BCProfessionalOrigin == true && (BCAddAnotherBeneficiary == "YES" && BCAddAnotherBeneficiary2nd == "YES" && BCAddAnotherBeneficiary3rd == "YES"))
            {
                // The fourth set's date is checked under the full three-answer gate.
                if (!ValidatorHelpers.IsValidDate(BCFirstBeneficiaryBirthOrIncorporationDate4th.ToString()))
                {
                    failures.Add(new ValidationFailure("BCFirstBeneficiaryBirthOrIncorporationDate4th", "Validation failed."));
                }
            }
            if (BCProfessionalOrigin == true && (BCAddAnotherBeneficiary == "YES" && BCAddAnotherBeneficiary2nd == "YES" && BCAddAnotherBeneficiary3rd == "YES"))
            {
                if (string.IsNullOrEmpty(BCFirstBeneficiaryBirthPlace4th) || !ValidatorHelpers.IsTextLengthValid(BCFirstBeneficiaryBirthPlace4th))
                {
                    failures.Add(new ValidationFailure("BCFirstBeneficiaryBirthPlace4th", "Validation failed."));
                }
            }
            if (BCProfessionalOrigin == true && (BCAddAnotherBeneficiary == "YES" && BCAddAnotherBeneficiary2nd == "YES" && BCAddAnotherBeneficiary3rd == "YES"))
            {
                // The fourth set's relation answers are required separately, as in the earlier
                // sets.
                if (string.IsNullOrEmpty(BCRelation4th) || !ValidatorHelpers.IsTextLengthValid(BCRelation4th))
                {
                    failures.Add(new ValidationFailure("BCRelation4th", "Validation failed."));
                }
            }
            if (BCProfessionalOrigin == true && (BCAddAnotherBeneficiary == "YES" && BCAddAnotherBeneficiary2nd == "YES" && BCAddAnotherBeneficiary3rd == "YES"))
            {
                if (string.IsNullOrEmpty(BCFirstBeneficiaryRelationToPolicyholder4th) || !ValidatorHelpers.IsTextLengthValid(BCFirstBeneficiaryRelationToPolicyholder4th))
                {
                    failures.Add(new ValidationFailure("BCFirstBeneficiaryRelationToPolicyholder4th", "Validation failed."));
                }
            }
            if (BCProfessionalOrigin == true && (BCAddAnotherBeneficiary == "YES" && BCAddAnotherBeneficiary2nd == "YES" && BCAddAnotherBeneficiary3rd == "YES"))
            {
                // This is the last beneficiary check. There is no add-another question after the
                // fourth set, and no key for a fifth set is read.
                if (string.IsNullOrEmpty(BCFirstBeneficiarySubsidiaryBeneficiary4th) || !ValidatorHelpers.IsTextLengthValid(BCFirstBeneficiarySubsidiaryBeneficiary4th))
                {
                    failures.Add(new ValidationFailure("BCFirstBeneficiarySubsidiaryBeneficiary4th", "Validation failed."));
                }
            }
            if (BCSubscriptionGuarantees == true)
            {
                // The loan checks sit outside the BCProfessionalOrigin gate, so they run with or
                // without any beneficiary checks. Both loan fields are required text under the
                // same null-or-empty and length test.
                if (string.IsNullOrEmpty(BCLoadNameAndAddress) || !ValidatorHelpers.IsTextLengthValid(BCLoadNameAndAddress))
                {
                    failures.Add(new ValidationFailure("BCLoadNameAndAddress", "Validation failed."));
                }
            }
            if (BCSubscriptionGuarantees == true)
            {
                // Kept in its own block, separate from the one above, so each missing loan field
                // reports its own failure; with both empty, two failures are added.
                if (string.IsNullOrEmpty(BCPurposeOfTheLoan) || !ValidatorHelpers.IsTextLengthValid(BCPurposeOfTheLoan))
                {
                    failures.Add(new ValidationFailure("BCPurposeOfTheLoan", "Validation failed."));
                }
            }
            #endregion

            // Wraps the collected list in the result. Every entry carries the same message,
            // "Validation failed.", so the property name is the only indication of which field
            // tripped.
            return new ValidationResult(failures);
        }
    }
}
