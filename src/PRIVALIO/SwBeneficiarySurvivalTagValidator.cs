/*
 * Checks the beneficiary answers stored on an entity and reports each field that fails as a
 * FluentValidation failure. IsSatisfiedby first reads the fields of up to four beneficiaries
 * through JsonHelpers.GetValue. It then runs a chain of checks. The first beneficiary is always
 * examined, and each later one only when the Add flag before it equals "YES". A beneficiary's
 * detail fields are examined only when its type equals "Other". Failures accumulate in one list
 * instead of stopping at the first, and that list becomes the returned ValidationResult.
 */
#region

using Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow;
using FluentValidation.Results;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.TagValidator;
using System;
using System.Collections.Generic;

#endregion

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PRIVALIO
{
    /* ------------------------------------------------------------
	   Main Classes and Implementations
    ------------------------------------------------------------ */

    public class SwBeneficiarySurvivalTagValidator : ITagSpecificValidator
    {

        /// <summary>
        /// Returns a result holding one failure per rejected field, each with the message
        /// "Validation failed." and keyed by the same name used to read that field. The class has
        /// no fields and everything is read from entity on each call, so one instance can validate
        /// many entities in turn. Checks never stop early, so a caller sees all failing fields at
        /// once. They appear in the order the checks run: the first beneficiary, the second Add
        /// flag, then the second, third and fourth beneficiaries.
        /// </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            // Collects failures from every branch below. Nothing is ever removed from it, so its
            // final count equals the number of checks that failed on this call.
            var validationErrors = new List<ValidationFailure>();

            // All values are read up front, including fields of beneficiaries that later branches
            // skip. A value read here but never reached by a check has no effect on the result.
            // Each key string passed to GetValue is also the property name placed on the matching
            // ValidationFailure below. Renaming a key therefore means changing both the read and
            // the failure that reports it.
            System.String swBeneficiaryFirstType = JsonHelpers.GetValue<System.String>(entity, "BeneficiaryFirstType");
            System.String swBeneficiaryFirstOtherTitle = JsonHelpers.GetValue<System.String>(entity, "BeneficiaryFirstOtherTitle");
            System.String swBeneficiaryFirstOtherRank = JsonHelpers.GetValue<System.String>(entity, "BeneficiaryFirstOtherRank");
            System.String swBeneficiaryFirstOtherPercentage = JsonHelpers.GetValue<System.String>(entity, "BeneficiaryFirstOtherPercentage");
            System.String swBeneficiaryFirstOtherCorporateName = JsonHelpers.GetValue<System.String>(entity, "BeneficiaryFirstOtherCorporateName");
            System.String swBeneficiaryFirstOtherFirstName = JsonHelpers.GetValue<System.String>(entity, "BeneficiaryFirstOtherFirstName");
            // Read as a Boolean, this flag decides whether the first beneficiary's first name is
            // checked at all. When it is true the name is not required, so an empty name then
            // yields no failure.
            System.Boolean swBeneficiaryFirstOtherFirstNameNotApplicable = JsonHelpers.GetValue<System.Boolean>(entity, "BeneficiaryFirstOtherFirstNameNotApplicable");
            System.String swBeneficiaryFirstOtherStreetName = JsonHelpers.GetValue<System.String>(entity, "BeneficiaryFirstOtherStreetName");
            System.String swBeneficiaryFirstOtherPostCode = JsonHelpers.GetValue<System.String>(entity, "BeneficiaryFirstOtherPostCode");
            System.String swBeneficiaryFirstOtherCountry = JsonHelpers.GetValue<System.String>(entity, "BeneficiaryFirstOtherCountry");
            // Dates of birth are read as DateTime, a value type, so no null or empty test applies
            // to them. Their whole check is the single call to ValidatorHelpers.IsValidDateOfBirth
            // inside the matching Other branch.
            System.DateTime swBeneficiaryFirstDOB = JsonHelpers.GetValue<System.DateTime>(entity, "BeneficiaryFirstDOB");
            System.String swBeneficiaryFirstOtherBirthPlace = JsonHelpers.GetValue<System.String>(entity, "BeneficiaryFirstOtherBirthPlace");
            System.String swBeneficiaryFirstOtherNationality = JsonHelpers.GetValue<System.String>(entity, "BeneficiaryFirstOtherNationality");
            System.String swBeneficiaryFirstOtherPolicyholderRelation = JsonHelpers.GetValue<System.String>(entity, "BeneficiaryFirstOtherPolicyholderRelation");
            System.String swBeneficiaryFirstOtherBusinessIdentification = JsonHelpers.GetValue<System.String>(entity, "BeneficiaryFirstOtherBusinessIdentification");
            // AddSecondBeneficiary is later compared with the exact string "YES". The first
            // beneficiary's block is always evaluated, while this flag controls whether the second
            // one is.
            System.String swAddSecondBeneficiary = JsonHelpers.GetValue<System.String>(entity, "AddSecondBeneficiary");
            System.String swBeneficiarySecondType = JsonHelpers.GetValue<System.String>(entity, "BeneficiarySecondType");
            System.String swBeneficiarySecondOtherTitle = JsonHelpers.GetValue<System.String>(entity, "BeneficiarySecondOtherTitle");
            System.String swBeneficiarySecondOtherRank = JsonHelpers.GetValue<System.String>(entity, "BeneficiarySecondOtherRank");
            System.String swBeneficiarySecondOtherPercentage = JsonHelpers.GetValue<System.String>(entity, "BeneficiarySecondOtherPercentage");
            System.String swBeneficiarySecondOtherCorporateName = JsonHelpers.GetValue<System.String>(entity, "BeneficiarySecondOtherCorporateName");
            System.String swBeneficiarySecondOtherSecondName = JsonHelpers.GetValue<System.String>(entity, "BeneficiarySecondOtherSecondName");
            System.Boolean swBeneficiarySecondOtherSecondNameNotApplicable = JsonHelpers.GetValue<System.Boolean>(entity, "BeneficiarySecondOtherSecondNameNotApplicable");
            System.String swBeneficiarySecondOtherStreetName = JsonHelpers.GetValue<System.String>(entity, "BeneficiarySecondOtherStreetName");
            System.String swBeneficiarySecondOtherPostCode = JsonHelpers.GetValue<System.String>(entity, "BeneficiarySecondOtherPostCode");
            System.String swBeneficiarySecondOtherCountry = JsonHelpers.GetValue<System.String>(entity, "BeneficiarySecondOtherCountry");
            System.DateTime swBeneficiarySecondDOB = JsonHelpers.GetValue<System.DateTime>(entity, "BeneficiarySecondDOB");
            System.String swBeneficiarySecondOtherBirthPlace = JsonHelpers.GetValue<System.String>(entity, "BeneficiarySecondOtherBirthPlace");
            System.String swBeneficiarySecondOtherNationality = JsonHelpers.GetValue<System.String>(entity, "BeneficiarySecondOtherNationality");
            System.String swBeneficiarySecondOtherPolicyholderRelation = JsonHelpers.GetValue<System.String>(entity, "BeneficiarySecondOtherPolicyholderRelation");
            System.String swBeneficiarySecondOtherBusinessIdentification = JsonHelpers.GetValue<System.String>(entity, "BeneficiarySecondOtherBusinessIdentification");
            // The third beneficiary's values are read the same way as the first and second. They
            // are checked only when both AddSecondBeneficiary and AddThirdBeneficiary equal "YES".
            System.String swAddThirdBeneficiary = JsonHelpers.GetValue<System.String>(entity, "AddThirdBeneficiary");
            System.String swBeneficiaryThirdType = JsonHelpers.GetValue<System.String>(entity, "BeneficiaryThirdType");
            System.String swBeneficiaryThirdOtherTitle = JsonHelpers.GetValue<System.String>(entity, "BeneficiaryThirdOtherTitle");
            System.String swBeneficiaryThirdOtherRank = JsonHelpers.GetValue<System.String>(entity, "BeneficiaryThirdOtherRank");
            System.String swBeneficiaryThirdOtherPercentage = JsonHelpers.GetValue<System.String>(entity, "BeneficiaryThirdOtherPercentage");
            System.String swBeneficiaryThirdOtherCorporateName = JsonHelpers.GetValue<System.String>(entity, "BeneficiaryThirdOtherCorporateName");
            System.String swBeneficiaryThirdOtherThirdName = JsonHelpers.GetValue<System.String>(entity, "BeneficiaryThirdOtherThirdName");
            System.Boolean swBeneficiaryThirdOtherThirdNameNotApplicable = JsonHelpers.GetValue<System.Boolean>(entity, "BeneficiaryThirdOtherThirdNameNotApplicable");
            System.String swBeneficiaryThirdOtherStreetName = JsonHelpers.GetValue<System.String>(entity, "BeneficiaryThirdOtherStreetName");
            System.String swBeneficiaryThirdOtherPostCode = JsonHelpers.GetValue<System.String>(entity, "BeneficiaryThirdOtherPostCode");
            System.String swBeneficiaryThirdOtherCountry = JsonHelpers.GetValue<System.String>(entity, "BeneficiaryThirdOtherCountry");
            System.DateTime swBeneficiaryThirdDOB = JsonHelpers.GetValue<System.DateTime>(entity, "BeneficiaryThirdDOB");
            System.String swBeneficiaryThirdOtherBirthPlace = JsonHelpers.GetValue<System.String>(entity, "BeneficiaryThirdOtherBirthPlace");
            System.String swBeneficiaryThirdOtherNationality = JsonHelpers.GetValue<System.String>(entity, "BeneficiaryThirdOtherNationality");
            System.String swBeneficiaryThirdOtherPolicyholderRelation = JsonHelpers.GetValue<System.String>(entity, "BeneficiaryThirdOtherPolicyholderRelation");
            System.String swBeneficiaryThirdOtherBusinessIdentification = JsonHelpers.GetValue<System.String>(entity, "BeneficiaryThirdOtherBusinessIdentification");
            // The fourth beneficiary's values are checked only when the second, third and fourth
            // Add flags all equal "YES". If AddSecondBeneficiary is anything else, none of these
            // values affects the result.
            System.String swAddFourthBeneficiary = JsonHelpers.GetValue<System.String>(entity, "AddFourthBeneficiary");
            System.String swBeneficiaryFourthType = JsonHelpers.GetValue<System.String>(entity, "BeneficiaryFourthType");
            System.String swBeneficiaryFourthOtherTitle = JsonHelpers.GetValue<System.String>(entity, "BeneficiaryFourthOtherTitle");
            System.String swBeneficiaryFourthOtherRank = JsonHelpers.GetValue<System.String>(entity, "BeneficiaryFourthOtherRank");
            System.String swBeneficiaryFourthOtherPercentage = JsonHelpers.GetValue<System.String>(entity, "BeneficiaryFourthOtherPercentage");
            System.String swBeneficiaryFourthOtherCorporateName = JsonHelpers.GetValue<System.String>(entity, "BeneficiaryFourthOtherCorporateName");
            System.String swBeneficiaryFourthOtherFourthName = JsonHelpers.GetValue<System.String>(entity, "BeneficiaryFourthOtherFourthName");
            System.Boolean swBeneficiaryFourthOtherFourthNameNotApplicable = JsonHelpers.GetValue<System.Boolean>(entity, "BeneficiaryFourthOtherFourthNameNotApplicable");
            System.String swBeneficiaryFourthOtherStreetName = JsonHelpers.GetValue<System.String>(entity, "BeneficiaryFourthOtherStreetName");
            System.String swBeneficiaryFourthOtherPostCode = JsonHelpers.GetValue<System.String>(entity, "BeneficiaryFourthOtherPostCode");
            System.String swBeneficiaryFourthOtherCountry = JsonHelpers.GetValue<System.String>(entity, "BeneficiaryFourthOtherCountry");
            System.DateTime swBeneficiaryFourthDOB = JsonHelpers.GetValue<System.DateTime>(entity, "BeneficiaryFourthDOB");
            System.String swBeneficiaryFourthOtherBirthPlace = JsonHelpers.GetValue<System.String>(entity, "BeneficiaryFourthOtherBirthPlace");
            System.String swBeneficiaryFourthOtherNationality = JsonHelpers.GetValue<System.String>(entity, "BeneficiaryFourthOtherNationality");
            System.String swBeneficiaryFourthOtherPolicyholderRelation = JsonHelpers.GetValue<System.String>(entity, "BeneficiaryFourthOtherPolicyholderRelation");
            System.String swBeneficiaryFourthOtherBusinessIdentification = JsonHelpers.GetValue<System.String>(entity, "BeneficiaryFourthOtherBusinessIdentification");

            // The first beneficiary's type is required unconditionally. Because || short-circuits,
            // IsTextLengthValid runs only on a non-empty string and never receives null; a null or
            // empty type fails on the first test alone. Example: a type of "Other" that
            // IsTextLengthValid accepts adds nothing here and opens the detail checks below. An
            // empty type adds one failure here and skips the detail checks, since "" is not
            // "Other".
            if (string.IsNullOrEmpty(swBeneficiaryFirstType) || !ValidatorHelpers.IsTextLengthValid(swBeneficiaryFirstType))
                validationErrors.Add(new ValidationFailure("BeneficiaryFirstType", "Validation failed."));
            // String == is an ordinal, case-sensitive comparison, so only the exact text "Other"
            // opens this block. A value such as "other" passes the type check above yet leaves
            // every detail field unchecked. Any other accepted type needs no further fields for
            // this beneficiary.
            if (swBeneficiaryFirstType == "Other")
            {
                // Each check in this block has the same shape: the field fails when it is null,
                // empty or rejected by IsTextLengthValid, and the failure carries the field's key
                // as its property name. The title is read again further down to decide whether a
                // business identification is required.
                if (string.IsNullOrEmpty(swBeneficiaryFirstOtherTitle) || !ValidatorHelpers.IsTextLengthValid(swBeneficiaryFirstOtherTitle))
                    validationErrors.Add(new ValidationFailure("BeneficiaryFirstOtherTitle", "Validation failed."));
                if (string.IsNullOrEmpty(swBeneficiaryFirstOtherRank) || !ValidatorHelpers.IsTextLengthValid(swBeneficiaryFirstOtherRank))
                    validationErrors.Add(new ValidationFailure("BeneficiaryFirstOtherRank", "Validation failed."));
                // The percentage is held and checked as text only. It must be present and pass
                // IsTextLengthValid, but it is not parsed as a number here and not compared with
                // the other beneficiaries' percentages.
                if (string.IsNullOrEmpty(swBeneficiaryFirstOtherPercentage) || !ValidatorHelpers.IsTextLengthValid(swBeneficiaryFirstOtherPercentage))
                    validationErrors.Add(new ValidationFailure("BeneficiaryFirstOtherPercentage", "Validation failed."));
                // The corporate name is required for every "Other" beneficiary, whatever its
                // title. This check runs alongside the first-name check below rather than
                // replacing it.
                if (string.IsNullOrEmpty(swBeneficiaryFirstOtherCorporateName) || !ValidatorHelpers.IsTextLengthValid(swBeneficiaryFirstOtherCorporateName))
                    validationErrors.Add(new ValidationFailure("BeneficiaryFirstOtherCorporateName", "Validation failed."));
                // The first name is required only when its NotApplicable flag is false. Example:
                // with the flag true and the name empty, no failure is added for the name. With
                // the flag false and the name empty, one failure keyed
                // BeneficiaryFirstOtherFirstName is added.
                if (swBeneficiaryFirstOtherFirstNameNotApplicable == false)
                {
                    if (string.IsNullOrEmpty(swBeneficiaryFirstOtherFirstName) || !ValidatorHelpers.IsTextLengthValid(swBeneficiaryFirstOtherFirstName))
                        validationErrors.Add(new ValidationFailure("BeneficiaryFirstOtherFirstName", "Validation failed."));
                }

                // Street, post code and country are each required on their own. A beneficiary
                // missing all three therefore gets three separate failures, not one address
                // failure.
                if (string.IsNullOrEmpty(swBeneficiaryFirstOtherStreetName) || !ValidatorHelpers.IsTextLengthValid(swBeneficiaryFirstOtherStreetName))
                    validationErrors.Add(new ValidationFailure("BeneficiaryFirstOtherStreetName", "Validation failed."));
                if (string.IsNullOrEmpty(swBeneficiaryFirstOtherPostCode) || !ValidatorHelpers.IsTextLengthValid(swBeneficiaryFirstOtherPostCode))
                    validationErrors.Add(new ValidationFailure("BeneficiaryFirstOtherPostCode", "Validation failed."));
                if (string.IsNullOrEmpty(swBeneficiaryFirstOtherCountry) || !ValidatorHelpers.IsTextLengthValid(swBeneficiaryFirstOtherCountry))
                    validationErrors.Add(new ValidationFailure("BeneficiaryFirstOtherCountry", "Validation failed."));
                // Unlike the text fields, the date of birth has no emptiness test here. Whether a
                // default or out-of-range date is rejected depends entirely on
                // ValidatorHelpers.IsValidDateOfBirth.
                if (!ValidatorHelpers.IsValidDateOfBirth(swBeneficiaryFirstDOB))
                    validationErrors.Add(new ValidationFailure("BeneficiaryFirstDOB", "Validation failed."));
                if (string.IsNullOrEmpty(swBeneficiaryFirstOtherBirthPlace) || !ValidatorHelpers.IsTextLengthValid(swBeneficiaryFirstOtherBirthPlace))
                    validationErrors.Add(new ValidationFailure("BeneficiaryFirstOtherBirthPlace", "Validation failed."));
                if (string.IsNullOrEmpty(swBeneficiaryFirstOtherNationality) || !ValidatorHelpers.IsTextLengthValid(swBeneficiaryFirstOtherNationality))
                    validationErrors.Add(new ValidationFailure("BeneficiaryFirstOtherNationality", "Validation failed."));
                // The relation to the policyholder is required for every "Other" beneficiary,
                // independent of the title value.
                if (string.IsNullOrEmpty(swBeneficiaryFirstOtherPolicyholderRelation) || !ValidatorHelpers.IsTextLengthValid(swBeneficiaryFirstOtherPolicyholderRelation))
                    validationErrors.Add(new ValidationFailure("BeneficiaryFirstOtherPolicyholderRelation", "Validation failed."));
                // The business identification is required only when the title is exactly "LE",
                // compared ordinally and case-sensitively. If the title is null or empty, it has
                // already failed above and this comparison is false, so the identification goes
                // unchecked. Correcting the title to "LE" can therefore surface a new failure here
                // on the next run.
                if (swBeneficiaryFirstOtherTitle == "LE")
                {
                    if (string.IsNullOrEmpty(swBeneficiaryFirstOtherBusinessIdentification) || !ValidatorHelpers.IsTextLengthValid(swBeneficiaryFirstOtherBusinessIdentification))
                        validationErrors.Add(new ValidationFailure("BeneficiaryFirstOtherBusinessIdentification", "Validation failed."));
                }

            }

            // The Add flag for the second beneficiary is required even when no second beneficiary
            // is wanted, so a null or empty flag adds a failure. Here it is only tested for
            // emptiness and text length, so any accepted text other than "YES", such as "NO",
            // passes.
            if (string.IsNullOrEmpty(swAddSecondBeneficiary) || !ValidatorHelpers.IsTextLengthValid(swAddSecondBeneficiary))
                validationErrors.Add(new ValidationFailure("AddSecondBeneficiary", "Validation failed."));
            // Only the exact string "YES" enables the second beneficiary. Example: "yes" passes
            // the check above but fails this comparison. The second, third and fourth blocks are
            // then all skipped, and none of their fields can fail.
            if (swAddSecondBeneficiary == "YES")
            {
                // Inside the enabled branch the second beneficiary's type is required, following
                // the same rule as the first beneficiary's type.
                if (string.IsNullOrEmpty(swBeneficiarySecondType) || !ValidatorHelpers.IsTextLengthValid(swBeneficiarySecondType))
                    validationErrors.Add(new ValidationFailure("BeneficiarySecondType", "Validation failed."));
                // The same detail checks as for the first beneficiary are applied to the Second
                // keys. A change to one beneficiary's rules needs the same change in all four
                // blocks to keep them consistent.
                if (swBeneficiarySecondType == "Other")
                {
                    if (string.IsNullOrEmpty(swBeneficiarySecondOtherTitle) || !ValidatorHelpers.IsTextLengthValid(swBeneficiarySecondOtherTitle))
                        validationErrors.Add(new ValidationFailure("BeneficiarySecondOtherTitle", "Validation failed."));
                    if (string.IsNullOrEmpty(swBeneficiarySecondOtherRank) || !ValidatorHelpers.IsTextLengthValid(swBeneficiarySecondOtherRank))
                        validationErrors.Add(new ValidationFailure("BeneficiarySecondOtherRank", "Validation failed."));
                    if (string.IsNullOrEmpty(swBeneficiarySecondOtherPercentage) || !ValidatorHelpers.IsTextLengthValid(swBeneficiarySecondOtherPercentage))
                        validationErrors.Add(new ValidationFailure("BeneficiarySecondOtherPercentage", "Validation failed."));
                    if (string.IsNullOrEmpty(swBeneficiarySecondOtherCorporateName) || !ValidatorHelpers.IsTextLengthValid(swBeneficiarySecondOtherCorporateName))
                        validationErrors.Add(new ValidationFailure("BeneficiarySecondOtherCorporateName", "Validation failed."));
                    // This beneficiary's name key is BeneficiarySecondOtherSecondName, and its
                    // NotApplicable flag works the same way: true skips the name check entirely.
                    if (swBeneficiarySecondOtherSecondNameNotApplicable == false)
                    {
                        if (string.IsNullOrEmpty(swBeneficiarySecondOtherSecondName) || !ValidatorHelpers.IsTextLengthValid(swBeneficiarySecondOtherSecondName))
                            validationErrors.Add(new ValidationFailure("BeneficiarySecondOtherSecondName", "Validation failed."));
                    }

                    if (string.IsNullOrEmpty(swBeneficiarySecondOtherStreetName) || !ValidatorHelpers.IsTextLengthValid(swBeneficiarySecondOtherStreetName))
                        validationErrors.Add(new ValidationFailure("BeneficiarySecondOtherStreetName", "Validation failed."));
                    if (string.IsNullOrEmpty(swBeneficiarySecondOtherPostCode) || !ValidatorHelpers.IsTextLengthValid(swBeneficiarySecondOtherPostCode))
                        validationErrors.Add(new ValidationFailure("BeneficiarySecondOtherPostCode", "Validation failed."));
                    if (string.IsNullOrEmpty(swBeneficiarySecondOtherCountry) || !ValidatorHelpers.IsTextLengthValid(swBeneficiarySecondOtherCountry))
                        validationErrors.Add(new ValidationFailure("BeneficiarySecondOtherCountry", "Validation failed."));
                    // The second beneficiary's date of birth is, again, checked only by
                    // IsValidDateOfBirth and only within the Other branch.
                    if (!ValidatorHelpers.IsValidDateOfBirth(swBeneficiarySecondDOB))
                        validationErrors.Add(new ValidationFailure("BeneficiarySecondDOB", "Validation failed."));
                    if (string.IsNullOrEmpty(swBeneficiarySecondOtherBirthPlace) || !ValidatorHelpers.IsTextLengthValid(swBeneficiarySecondOtherBirthPlace))
                        validationErrors.Add(new ValidationFailure("BeneficiarySecondOtherBirthPlace", "Validation failed."));
                    if (string.IsNullOrEmpty(swBeneficiarySecondOtherNationality) || !ValidatorHelpers.IsTextLengthValid(swBeneficiarySecondOtherNationality))
                        validationErrors.Add(new ValidationFailure("BeneficiarySecondOtherNationality", "Validation failed."));
                    if (string.IsNullOrEmpty(swBeneficiarySecondOtherPolicyholderRelation) || !ValidatorHelpers.IsTextLengthValid(swBeneficiarySecondOtherPolicyholderRelation))
                        validationErrors.Add(new ValidationFailure("BeneficiarySecondOtherPolicyholderRelation", "Validation failed."));
                    // A business identification becomes required for the second beneficiary only
                    // when its title equals "LE". A missing title suppresses this check, as for
                    // the first beneficiary.
                    if (swBeneficiarySecondOtherTitle == "LE")
                    {
                        if (string.IsNullOrEmpty(swBeneficiarySecondOtherBusinessIdentification) || !ValidatorHelpers.IsTextLengthValid(swBeneficiarySecondOtherBusinessIdentification))
                            validationErrors.Add(new ValidationFailure("BeneficiarySecondOtherBusinessIdentification", "Validation failed."));
                    }

                }

                // The third beneficiary's Add flag sits inside the second's "YES" branch, so it is
                // required only when a second beneficiary is added. Example: with
                // AddSecondBeneficiary "NO" and AddThirdBeneficiary empty, no failure is added for
                // AddThirdBeneficiary.
                if (string.IsNullOrEmpty(swAddThirdBeneficiary) || !ValidatorHelpers.IsTextLengthValid(swAddThirdBeneficiary))
                    validationErrors.Add(new ValidationFailure("AddThirdBeneficiary", "Validation failed."));
                // The third beneficiary branch is entered only with an exact "YES". Its type is
                // required, and its detail fields are checked only for type "Other".
                if (swAddThirdBeneficiary == "YES")
                {
                    if (string.IsNullOrEmpty(swBeneficiaryThirdType) || !ValidatorHelpers.IsTextLengthValid(swBeneficiaryThirdType))
                        validationErrors.Add(new ValidationFailure("BeneficiaryThirdType", "Validation failed."));
                    // The detail checks for the third beneficiary have the same shape as the
                    // earlier blocks and use the Third keys.
                    if (swBeneficiaryThirdType == "Other")
                    {
                        if (string.IsNullOrEmpty(swBeneficiaryThirdOtherTitle) || !ValidatorHelpers.IsTextLengthValid(swBeneficiaryThirdOtherTitle))
                            validationErrors.Add(new ValidationFailure("BeneficiaryThirdOtherTitle", "Validation failed."));
                        if (string.IsNullOrEmpty(swBeneficiaryThirdOtherRank) || !ValidatorHelpers.IsTextLengthValid(swBeneficiaryThirdOtherRank))
                            validationErrors.Add(new ValidationFailure("BeneficiaryThirdOtherRank", "Validation failed."));
                        if (string.IsNullOrEmpty(swBeneficiaryThirdOtherPercentage) || !ValidatorHelpers.IsTextLengthValid(swBeneficiaryThirdOtherPercentage))
                            validationErrors.Add(new ValidationFailure("BeneficiaryThirdOtherPercentage", "Validation failed."));
                        if (string.IsNullOrEmpty(swBeneficiaryThirdOtherCorporateName) || !ValidatorHelpers.IsTextLengthValid(swBeneficiaryThirdOtherCorporateName))
                            validationErrors.Add(new ValidationFailure("BeneficiaryThirdOtherCorporateName", "Validation failed."));
                        // The third beneficiary's name check is skipped when
                        // BeneficiaryThirdOtherThirdNameNotApplicable is true.
                        if (swBeneficiaryThirdOtherThirdNameNotApplicable == false)
                        {
                            if (string.IsNullOrEmpty(swBeneficiaryThirdOtherThirdName) || !ValidatorHelpers.IsTextLengthValid(swBeneficiaryThirdOtherThirdName))
                                validationErrors.Add(new ValidationFailure("BeneficiaryThirdOtherThirdName", "Validation failed."));
                        }

                        if (string.IsNullOrEmpty(swBeneficiaryThirdOtherStreetName) || !ValidatorHelpers.IsTextLengthValid(swBeneficiaryThirdOtherStreetName))
                            validationErrors.Add(new ValidationFailure("BeneficiaryThirdOtherStreetName", "Validation failed."));
                        if (string.IsNullOrEmpty(swBeneficiaryThirdOtherPostCode) || !ValidatorHelpers.IsTextLengthValid(swBeneficiaryThirdOtherPostCode))
                            validationErrors.Add(new ValidationFailure("BeneficiaryThirdOtherPostCode", "Validation failed."));
                        if (string.IsNullOrEmpty(swBeneficiaryThirdOtherCountry) || !ValidatorHelpers.IsTextLengthValid(swBeneficiaryThirdOtherCountry))
                            validationErrors.Add(new ValidationFailure("BeneficiaryThirdOtherCountry", "Validation failed."));
                        // The third beneficiary's date of birth has no emptiness test; only
                        // IsValidDateOfBirth decides it.
                        if (!ValidatorHelpers.IsValidDateOfBirth(swBeneficiaryThirdDOB))
                            validationErrors.Add(new ValidationFailure("BeneficiaryThirdDOB", "Validation failed."));
                        if (string.IsNullOrEmpty(swBeneficiaryThirdOtherBirthPlace) || !ValidatorHelpers.IsTextLengthValid(swBeneficiaryThirdOtherBirthPlace))
                            validationErrors.Add(new ValidationFailure("BeneficiaryThirdOtherBirthPlace", "Validation failed."));
                        if (string.IsNullOrEmpty(swBeneficiaryThirdOtherNationality) || !ValidatorHelpers.IsTextLengthValid(swBeneficiaryThirdOtherNationality))
                            validationErrors.Add(new ValidationFailure("BeneficiaryThirdOtherNationality", "Validation failed."));
                        if (string.IsNullOrEmpty(swBeneficiaryThirdOtherPolicyholderRelation) || !ValidatorHelpers.IsTextLengthValid(swBeneficiaryThirdOtherPolicyholderRelation))
                            validationErrors.Add(new ValidationFailure("BeneficiaryThirdOtherPolicyholderRelation", "Validation failed."));
                        // The third beneficiary's business identification is required only for the
                        // exact title "LE".
                        if (swBeneficiaryThirdOtherTitle == "LE")
                        {
                            if (string.IsNullOrEmpty(swBeneficiaryThirdOtherBusinessIdentification) || !ValidatorHelpers.IsTextLengthValid(swBeneficiaryThirdOtherBusinessIdentification))
                                validationErrors.Add(new ValidationFailure("BeneficiaryThirdOtherBusinessIdentification", "Validation failed."));
                        }

                    }

                    // The fourth Add flag is required only when both earlier Add flags equal
                    // "YES". It is the last flag read, so no fifth beneficiary is ever checked.
                    if (string.IsNullOrEmpty(swAddFourthBeneficiary) || !ValidatorHelpers.IsTextLengthValid(swAddFourthBeneficiary))
                        validationErrors.Add(new ValidationFailure("AddFourthBeneficiary", "Validation failed."));
                    // This deepest branch is reached only when AddSecondBeneficiary,
                    // AddThirdBeneficiary and AddFourthBeneficiary are each exactly "YES".
                    if (swAddFourthBeneficiary == "YES")
                    {
                        // Once the fourth beneficiary is enabled, its type is required like every
                        // earlier beneficiary's type.
                        if (string.IsNullOrEmpty(swBeneficiaryFourthType) || !ValidatorHelpers.IsTextLengthValid(swBeneficiaryFourthType))
                            validationErrors.Add(new ValidationFailure("BeneficiaryFourthType", "Validation failed."));
                        // The detail checks for the fourth beneficiary are identical in shape to
                        // the three earlier blocks.
                        if (swBeneficiaryFourthType == "Other")
                        {
                            if (string.IsNullOrEmpty(swBeneficiaryFourthOtherTitle) || !ValidatorHelpers.IsTextLengthValid(swBeneficiaryFourthOtherTitle))
                                validationErrors.Add(new ValidationFailure("BeneficiaryFourthOtherTitle", "Validation failed."));
                            if (string.IsNullOrEmpty(swBeneficiaryFourthOtherRank) || !ValidatorHelpers.IsTextLengthValid(swBeneficiaryFourthOtherRank))
                                validationErrors.Add(new ValidationFailure("BeneficiaryFourthOtherRank", "Validation failed."));
                            if (string.IsNullOrEmpty(swBeneficiaryFourthOtherPercentage) || !ValidatorHelpers.IsTextLengthValid(swBeneficiaryFourthOtherPercentage))
                                validationErrors.Add(new ValidationFailure("BeneficiaryFourthOtherPercentage", "Validation failed."));
                            if (string.IsNullOrEmpty(swBeneficiaryFourthOtherCorporateName) || !ValidatorHelpers.IsTextLengthValid(swBeneficiaryFourthOtherCorporateName))
                                validationErrors.Add(new ValidationFailure("BeneficiaryFourthOtherCorporateName", "Validation failed."));
                            // The fourth beneficiary's name is required only while
                            // BeneficiaryFourthOtherFourthNameNotApplicable is false.
                            if (swBeneficiaryFourthOtherFourthNameNotApplicable == false)
                            {
                                if (string.IsNullOrEmpty(swBeneficiaryFourthOtherFourthName) || !ValidatorHelpers.IsTextLengthValid(swBeneficiaryFourthOtherFourthName))
                                    validationErrors.Add(new ValidationFailure("BeneficiaryFourthOtherFourthName", "Validation failed."));
                            }

                            if (string.IsNullOrEmpty(swBeneficiaryFourthOtherStreetName) || !ValidatorHelpers.IsTextLengthValid(swBeneficiaryFourthOtherStreetName))
                                validationErrors.Add(new ValidationFailure("BeneficiaryFourthOtherStreetName", "Validation failed."));
                            if (string.IsNullOrEmpty(swBeneficiaryFourthOtherPostCode) || !ValidatorHelpers.IsTextLengthValid(swBeneficiaryFourthOtherPostCode))
                                validationErrors.Add(new ValidationFailure("BeneficiaryFourthOtherPostCode", "Validation failed."));
                            if (string.IsNullOrEmpty(swBeneficiaryFourthOtherCountry) || !ValidatorHelpers.IsTextLengthValid(swBeneficiaryFourthOtherCountry))
                                validationErrors.Add(new ValidationFailure("BeneficiaryFourthOtherCountry", "Validation failed."));
                            // The fourth beneficiary's date of birth is checked only by
                            // IsValidDateOfBirth, as in the other blocks.
                            if (!ValidatorHelpers.IsValidDateOfBirth(swBeneficiaryFourthDOB))
                                validationErrors.Add(new ValidationFailure("BeneficiaryFourthDOB", "Validation failed."));
                            if (string.IsNullOrEmpty(swBeneficiaryFourthOtherBirthPlace) || !ValidatorHelpers.IsTextLengthValid(swBeneficiaryFourthOtherBirthPlace))
                                validationErrors.Add(new ValidationFailure("BeneficiaryFourthOtherBirthPlace", "Validation failed."));
                            if (string.IsNullOrEmpty(swBeneficiaryFourthOtherNationality) || !ValidatorHelpers.IsTextLengthValid(swBeneficiaryFourthOtherNationality))
                                validationErrors.Add(new ValidationFailure("BeneficiaryFourthOtherNationality", "Validation failed."));
                            if (string.IsNullOrEmpty(swBeneficiaryFourthOtherPolicyholderRelation) || !ValidatorHelpers.IsTextLengthValid(swBeneficiaryFourthOtherPolicyholderRelation))
                                validationErrors.Add(new ValidationFailure("BeneficiaryFourthOtherPolicyholderRelation", "Validation failed."));
                            // The fourth beneficiary's business identification is required only
                            // when its title is exactly "LE".
                            if (swBeneficiaryFourthOtherTitle == "LE")
                            {
                                if (string.IsNullOrEmpty(swBeneficiaryFourthOtherBusinessIdentification) || !ValidatorHelpers.IsTextLengthValid(swBeneficiaryFourthOtherBusinessIdentification))
                                    validationErrors.Add(new ValidationFailure("BeneficiaryFourthOtherBusinessIdentification", "Validation failed."));
                            }

                        }

                    }

                }

            }

            // The failure list, possibly empty, is handed to the result. In FluentValidation, a
            // result built from no failures has IsValid true, and any failure makes it false.
            // Example: a first beneficiary of a type other than "Other" plus AddSecondBeneficiary
            // "NO" yields zero failures, provided IsTextLengthValid accepts both values.
            return new ValidationResult(validationErrors);
        }
    }
}
