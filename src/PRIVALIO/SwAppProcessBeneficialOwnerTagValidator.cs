/*
 * Checks an entity's beneficial-owner form fields and returns a FluentValidation result whose
 * failures each name the failing field key and carry the same text, "Validation failed.". The one
 * method reads every value from the entity by string key into locals, then walks nested conditions
 * in form order. The FBO group is always checked for its title, and its detail fields are checked
 * when that title is exactly "OTHERS". The SBO, TBO and FrthBO groups are reached only through a
 * chain of "YES" answers, each gate nested inside the previous one. TIN slots two to four are
 * checked only while the group's TIN is unconfirmed and only for slots whose country is filled. No
 * check stops the walk early, and the class keeps no fields, so calls share no state.
 */
using FluentValidation.Results;
using Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.TagValidator;
using System.Collections.Generic;


namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PRIVALIO
{
    /// <summary>
    /// Has no fields or constructor state, so one instance can validate any number of entities in
    /// turn without one call affecting the next. All of its behaviour is in the override below,
    /// which the tag-based validation framework calls with the entity to check.
    /// </summary>
    public class SwAppProcessBeneficialOwnerTagValidator : ITagSpecificValidator
    {
        /// <summary>
        /// Builds the result in two phases: first every field is pulled from the entity by key,
        /// then the rules run as nested ifs that add to one list. A rule that fails adds a failure
        /// and the walk carries on, so one call reports every failing field at once. An entity that
        /// needs no checks beyond the gates ends with an empty list, which FluentValidation treats
        /// as valid.
        /// </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            // Failures are appended in the order the checks run, which follows the form from the
            // FBO group through to the FrthBO group. Callers that show errors in order therefore
            // see them in form order.
            List<ValidationFailure> failures = new List<ValidationFailure>();


            // Every value is read here, before any rule runs, including values that a given path
            // never checks. Each key string must match the entity's field key exactly. The local
            // names copy the keys, and the FBO, SBO, TBO and FrthBO prefixes each mark one
            // parallel group of fields.
            string FBOTitle = entity.GetValue<string>("FBOTitle");

            bool FBODonarOrPremium = entity.GetValue<bool>("FBODonarOrPremium");

            string FBOOtherTitle = entity.GetValue<string>("FBOOtherTitle");

            string FBOOtherSurname = entity.GetValue<string>("FBOOtherSurname");

            string FBOOtherFirstName = entity.GetValue<string>("FBOOtherFirstName");

            // When this flag is true, the first-name field of the same group is not required. When
            // it is false, the first name must be present and pass the length check.
            bool IsFBOOtherFirstNameApplicable = entity.GetValue<bool>("IsFBOOtherFirstNameApplicable");

            string FBOOtherStreet = entity.GetValue<string>("FBOOtherStreet");

            string FBOOtherPostcode = entity.GetValue<string>("FBOOtherPostcode");

            string FBOOtherCountry = entity.GetValue<string>("FBOOtherCountry");

            // Read as a DateTime value type, so it can never be null. Its validity is decided
            // later only by ValidatorHelpers.IsValidDateOfBirth, not by an empty or length test.
            System.DateTime FBOOtherDateOfBirth = entity.GetValue<System.DateTime>("FBOOtherDateOfBirth");

            string FBOOtherBirthPlace = entity.GetValue<string>("FBOOtherBirthPlace");

            string FBOOtherNationality = entity.GetValue<string>("FBOOtherNationality");

            string FBOOtherOccupation = entity.GetValue<string>("FBOOtherOccupation");

            string FBOOtherPassportNumber = entity.GetValue<string>("FBOOtherPassportNumber");

            string FBOTINOneCountry = entity.GetValue<string>("FBOTINOneCountry");

            string FBOTINOne = entity.GetValue<string>("FBOTINOne");

            string FBOTINOneReason = entity.GetValue<string>("FBOTINOneReason");

            string FBOTINOneReasonExplanation = entity.GetValue<string>("FBOTINOneReasonExplanation");

            // When true, TIN slots Two, Three and Four of the FBO group are skipped entirely. Only
            // slot One is checked whatever this flag holds.
            bool IsFBOTINConfirmed = entity.GetValue<bool>("IsFBOTINConfirmed");

            string FBOTINTwoCountry = entity.GetValue<string>("FBOTINTwoCountry");

            string FBOTINTwo = entity.GetValue<string>("FBOTINTwo");

            string FBOTINTwoReason = entity.GetValue<string>("FBOTINTwoReason");

            string FBOTINTwoReasonExplanation = entity.GetValue<string>("FBOTINTwoReasonExplanation");

            string FBOTINThreeCountry = entity.GetValue<string>("FBOTINThreeCountry");

            string FBOTINThree = entity.GetValue<string>("FBOTINThree");

            string FBOTINThreeReason = entity.GetValue<string>("FBOTINThreeReason");

            string FBOTINThreeReasonExplanation = entity.GetValue<string>("FBOTINThreeReasonExplanation");

            string FBOTINFourCountry = entity.GetValue<string>("FBOTINFourCountry");

            string FBOTINFour = entity.GetValue<string>("FBOTINFour");

            string FBOTINFourReason = entity.GetValue<string>("FBOTINFourReason");

            string FBOTINFourReasonExplanation = entity.GetValue<string>("FBOTINFourReasonExplanation");

            string FBORelationshipToThePolicyholder = entity.GetValue<string>("FBORelationshipToThePolicyholder");

            // A string answer, not a bool. Only the exact text "YES" opens the SBO group below,
            // while any non-empty value that passes the length check satisfies the required-answer
            // rule.
            string AddSecondBeneficialOwner = entity.GetValue<string>("AddSecondBeneficialOwner");

            string SBOTitle = entity.GetValue<string>("SBOTitle");

            bool SBODonarOrPremium = entity.GetValue<bool>("SBODonarOrPremium");

            string SBOOtherTitle = entity.GetValue<string>("SBOOtherTitle");

            string SBOOtherSurname = entity.GetValue<string>("SBOOtherSurname");

            string SBOOtherFirstName = entity.GetValue<string>("SBOOtherFirstName");

            bool IsSBOOtherFirstNameApplicable = entity.GetValue<bool>("IsSBOOtherFirstNameApplicable");

            string SBOOtherStreet = entity.GetValue<string>("SBOOtherStreet");

            string SBOOtherPostcode = entity.GetValue<string>("SBOOtherPostcode");

            string SBOOtherCountry = entity.GetValue<string>("SBOOtherCountry");

            System.DateTime SBOOtherDateOfBirth = entity.GetValue<System.DateTime>("SBOOtherDateOfBirth");

            string SBOOtherBirthPlace = entity.GetValue<string>("SBOOtherBirthPlace");

            string SBOOtherNationality = entity.GetValue<string>("SBOOtherNationality");

            string SBOOtherOccupation = entity.GetValue<string>("SBOOtherOccupation");

            string SBOOtherPassportNumber = entity.GetValue<string>("SBOOtherPassportNumber");

            string SBOTINOneCountry = entity.GetValue<string>("SBOTINOneCountry");

            string SBOTINOne = entity.GetValue<string>("SBOTINOne");

            string SBOTINOneReason = entity.GetValue<string>("SBOTINOneReason");

            string SBOTINOneReasonExplanation = entity.GetValue<string>("SBOTINOneReasonExplanation");

            bool IsSBOTINConfirmed = entity.GetValue<bool>("IsSBOTINConfirmed");

            string SBOTINTwoCountry = entity.GetValue<string>("SBOTINTwoCountry");

            string SBOTINTwo = entity.GetValue<string>("SBOTINTwo");

            string SBOTINTwoReason = entity.GetValue<string>("SBOTINTwoReason");

            string SBOTINTwoReasonExplanation = entity.GetValue<string>("SBOTINTwoReasonExplanation");

            string SBOTINThreeCountry = entity.GetValue<string>("SBOTINThreeCountry");

            string SBOTINThree = entity.GetValue<string>("SBOTINThree");

            string SBOTINThreeReason = entity.GetValue<string>("SBOTINThreeReason");

            string SBOTINThreeReasonExplanation = entity.GetValue<string>("SBOTINThreeReasonExplanation");

            string SBOTINFourCountry = entity.GetValue<string>("SBOTINFourCountry");

            string SBOTINFour = entity.GetValue<string>("SBOTINFour");

            string SBOTINFourReason = entity.GetValue<string>("SBOTINFourReason");

            string SBOTINFourReasonExplanation = entity.GetValue<string>("SBOTINFourReasonExplanation");

            string SBORelationshipToThePolicyholder = entity.GetValue<string>("SBORelationshipToThePolicyholder");

            string AddThirdBeneficialOwner = entity.GetValue<string>("AddThirdBeneficialOwner");

            string TBOTitle = entity.GetValue<string>("TBOTitle");

            bool TBODonarOrPremium = entity.GetValue<bool>("TBODonarOrPremium");

            string TBOOtherTitle = entity.GetValue<string>("TBOOtherTitle");

            string TBOOtherSurname = entity.GetValue<string>("TBOOtherSurname");

            string TBOOtherFirstName = entity.GetValue<string>("TBOOtherFirstName");

            bool IsTBOOtherFirstNameApplicable = entity.GetValue<bool>("IsTBOOtherFirstNameApplicable");

            string TBOOtherStreet = entity.GetValue<string>("TBOOtherStreet");

            string TBOOtherPostcode = entity.GetValue<string>("TBOOtherPostcode");

            string TBOOtherCountry = entity.GetValue<string>("TBOOtherCountry");

            System.DateTime TBOOtherDateOfBirth = entity.GetValue<System.DateTime>("TBOOtherDateOfBirth");

            string TBOOtherBirthPlace = entity.GetValue<string>("TBOOtherBirthPlace");

            string TBOOtherNationality = entity.GetValue<string>("TBOOtherNationality");

            string TBOOtherOccupation = entity.GetValue<string>("TBOOtherOccupation");

            string TBOOtherPassportNumber = entity.GetValue<string>("TBOOtherPassportNumber");

            string TBOTINOneCountry = entity.GetValue<string>("TBOTINOneCountry");

            string TBOTINOne = entity.GetValue<string>("TBOTINOne");

            string TBOTINOneReason = entity.GetValue<string>("TBOTINOneReason");

            string TBOTINOneReasonExplanation = entity.GetValue<string>("TBOTINOneReasonExplanation");

            bool IsTBOTINConfirmed = entity.GetValue<bool>("IsTBOTINConfirmed");

            string TBOTINTwoCountry = entity.GetValue<string>("TBOTINTwoCountry");

            string TBOTINTwo = entity.GetValue<string>("TBOTINTwo");

            string TBOTINTwoReason = entity.GetValue<string>("TBOTINTwoReason");

            string TBOTINTwoReasonExplanation = entity.GetValue<string>("TBOTINTwoReasonExplanation");

            string TBOTINThreeCountry = entity.GetValue<string>("TBOTINThreeCountry");

            string TBOTINThree = entity.GetValue<string>("TBOTINThree");

            string TBOTINThreeReason = entity.GetValue<string>("TBOTINThreeReason");

            string TBOTINThreeReasonExplanation = entity.GetValue<string>("TBOTINThreeReasonExplanation");

            string TBOTINFourCountry = entity.GetValue<string>("TBOTINFourCountry");

            string TBOTINFour = entity.GetValue<string>("TBOTINFour");

            string TBOTINFourReason = entity.GetValue<string>("TBOTINFourReason");

            string TBOTINFourReasonExplanation = entity.GetValue<string>("TBOTINFourReasonExplanation");

            string TBORelationshipToThePolicyholder = entity.GetValue<string>("TBORelationshipToThePolicyholder");

            string AddForthBeneficialOwner = entity.GetValue<string>("AddForthBeneficialOwner");

            string FrthBOTitle = entity.GetValue<string>("FrthBOTitle");

            bool FrthBODonarOrPremium = entity.GetValue<bool>("FrthBODonarOrPremium");

            string FrthBOOtherTitle = entity.GetValue<string>("FrthBOOtherTitle");

            string FrthBOOtherSurname = entity.GetValue<string>("FrthBOOtherSurname");

            string FrthBOOtherFirstName = entity.GetValue<string>("FrthBOOtherFirstName");

            bool IsFrthBOOtherFirstNameApplicable = entity.GetValue<bool>("IsFrthBOOtherFirstNameApplicable");

            string FrthBOOtherStreet = entity.GetValue<string>("FrthBOOtherStreet");

            string FrthBOOtherPostcode = entity.GetValue<string>("FrthBOOtherPostcode");

            string FrthBOOtherCountry = entity.GetValue<string>("FrthBOOtherCountry");

            System.DateTime FrthBOOtherDateOfBirth = entity.GetValue<System.DateTime>("FrthBOOtherDateOfBirth");

            string FrthBOOtherBirthPlace = entity.GetValue<string>("FrthBOOtherBirthPlace");

            string FrthBOOtherNationality = entity.GetValue<string>("FrthBOOtherNationality");

            string FrthBOOtherOccupation = entity.GetValue<string>("FrthBOOtherOccupation");

            string FrthBOOtherPassportNumber = entity.GetValue<string>("FrthBOOtherPassportNumber");

            string FrthBOTINOneCountry = entity.GetValue<string>("FrthBOTINOneCountry");

            string FrthBOTINOne = entity.GetValue<string>("FrthBOTINOne");

            string FrthBOTINOneReason = entity.GetValue<string>("FrthBOTINOneReason");

            string FrthBOTINOneReasonExplanation = entity.GetValue<string>("FrthBOTINOneReasonExplanation");

            bool IsFrthBOTINConfirmed = entity.GetValue<bool>("IsFrthBOTINConfirmed");

            string FrthBOTINTwoCountry = entity.GetValue<string>("FrthBOTINTwoCountry");

            string FrthBOTINTwo = entity.GetValue<string>("FrthBOTINTwo");

            string FrthBOTINTwoReason = entity.GetValue<string>("FrthBOTINTwoReason");

            string FrthBOTINTwoReasonExplanation = entity.GetValue<string>("FrthBOTINTwoReasonExplanation");

            string FrthBOTINThreeCountry = entity.GetValue<string>("FrthBOTINThreeCountry");

            string FrthBOTINThree = entity.GetValue<string>("FrthBOTINThree");

            string FrthBOTINThreeReason = entity.GetValue<string>("FrthBOTINThreeReason");

            string FrthBOTINThreeReasonExplanation = entity.GetValue<string>("FrthBOTINThreeReasonExplanation");

            string FrthBOTINFourCountry = entity.GetValue<string>("FrthBOTINFourCountry");

            string FrthBOTINFour = entity.GetValue<string>("FrthBOTINFour");

            string FrthBOTINFourReason = entity.GetValue<string>("FrthBOTINFourReason");

            string FrthBOTINFourReasonExplanation = entity.GetValue<string>("FrthBOTINFourReasonExplanation");

            string FrthBORelationshipToThePolicyholder = entity.GetValue<string>("FrthBORelationshipToThePolicyholder");

            // The FBO title is required on every call, with no gate. string.IsNullOrEmpty runs
            // first and short-circuits, so IsTextLengthValid is called only on non-empty text. A
            // title of a single space is not empty, so it passes the first half and is judged by
            // the length check alone.
            if (string.IsNullOrEmpty(FBOTitle) || FBOTitle.IsTextLengthValid() == false)
            {
                failures.Add(new ValidationFailure("FBOTitle", "Validation failed."));
            }


            // String == is ordinal and case-sensitive, so "Others" or "others" skips this block. A
            // null title fails the check above and also skips here without throwing. For any title
            // other than "OTHERS", none of the FBO detail fields, including the TINs, are checked.
            if (FBOTitle == "OTHERS")
            {
                if (string.IsNullOrEmpty(FBOOtherTitle) || FBOOtherTitle.IsTextLengthValid() == false)
                {
                    failures.Add(new ValidationFailure("FBOOtherTitle", "Validation failed."));
                }



                // Surname is required whenever the block is entered. The first name has its own
                // flag-controlled rule below.
                if (string.IsNullOrEmpty(FBOOtherSurname) || FBOOtherSurname.IsTextLengthValid() == false)
                {
                    failures.Add(new ValidationFailure("FBOOtherSurname", "Validation failed."));
                }
                    // The check is inverted from the flag: false means the first name is required,
                    // true means it is not. For example, a flag of true with an empty first name
                    // adds no failure, while a flag of false with the same empty value adds
                    // FBOOtherFirstName.
                    if (IsFBOOtherFirstNameApplicable == false)
                    {
                        if (string.IsNullOrEmpty(FBOOtherFirstName) || FBOOtherFirstName.IsTextLengthValid() == false)
                        {
                            failures.Add(new ValidationFailure("FBOOtherFirstName", "Validation failed."));
                        }
                    }



                // Street, postcode and country form the address part, and each is required
                // separately. Each one fails on its own, so an empty address adds three failures.
                if (string.IsNullOrEmpty(FBOOtherStreet) || FBOOtherStreet.IsTextLengthValid() == false)
                {
                    failures.Add(new ValidationFailure("FBOOtherStreet", "Validation failed."));
                }



                if (string.IsNullOrEmpty(FBOOtherPostcode) || FBOOtherPostcode.IsTextLengthValid() == false)
                {
                    failures.Add(new ValidationFailure("FBOOtherPostcode", "Validation failed."));
                }



                if (string.IsNullOrEmpty(FBOOtherCountry) || FBOOtherCountry.IsTextLengthValid() == false)
                {
                    failures.Add(new ValidationFailure("FBOOtherCountry", "Validation failed."));
                }



                // Date of birth has no emptiness test because DateTime is a value type. Whatever
                // the entity returned for the key goes straight to the helper, and a false answer
                // records FBOOtherDateOfBirth.
                if (ValidatorHelpers.IsValidDateOfBirth(FBOOtherDateOfBirth) == false)
                {
                    failures.Add(new ValidationFailure("FBOOtherDateOfBirth", "Validation failed."));
                }



                // Birth place, nationality and occupation follow the same required-text rule: fail
                // on null or empty, otherwise fail on the length check.
                if (string.IsNullOrEmpty(FBOOtherBirthPlace) || FBOOtherBirthPlace.IsTextLengthValid() == false)
                {
                    failures.Add(new ValidationFailure("FBOOtherBirthPlace", "Validation failed."));
                }



                if (string.IsNullOrEmpty(FBOOtherNationality) || FBOOtherNationality.IsTextLengthValid() == false)
                {
                    failures.Add(new ValidationFailure("FBOOtherNationality", "Validation failed."));
                }



                if (string.IsNullOrEmpty(FBOOtherOccupation) || FBOOtherOccupation.IsTextLengthValid() == false)
                {
                    failures.Add(new ValidationFailure("FBOOtherOccupation", "Validation failed."));
                }



                // Passport number is required text within the OTHERS block, judged the same way as
                // the other detail fields.
                if (string.IsNullOrEmpty(FBOOtherPassportNumber) || FBOOtherPassportNumber.IsTextLengthValid() == false)
                {
                    failures.Add(new ValidationFailure("FBOOtherPassportNumber", "Validation failed."));
                }
                if (string.IsNullOrEmpty(FBOOtherPassportNumber) || FBOOtherPassportNumber.IsTextLengthValid() == false)
                {
                    failures.Add(new ValidationFailure("FBOOtherPassportNumber", "Validation failed."));
                }



                // Unlike slots Two to Four, the country of TIN slot One is required whenever the
                // block runs. It has no guard on being filled and no dependence on the confirmed
                // flag.
                if (string.IsNullOrEmpty(FBOTINOneCountry) || FBOTINOneCountry.IsTextLengthValid() == false)
                {
                    failures.Add(new ValidationFailure("FBOTINOneCountry", "Validation failed."));
                }



                // An empty TIN One fails here and also enters the reason block below. For example,
                // an empty TIN and an empty reason add two failures, FBOTINOne and then
                // FBOTINOneReason.
                if (string.IsNullOrEmpty(FBOTINOne) || FBOTINOne.IsTextLengthValid() == false)
                {
                    failures.Add(new ValidationFailure("FBOTINOne", "Validation failed."));
                }

                // A reason is required only when no TIN text was given. A non-empty TIN that fails
                // the length check records its failure above but skips this block, so no reason is
                // asked for.
                if (string.IsNullOrEmpty(FBOTINOne))
                {
                    if (string.IsNullOrEmpty(FBOTINOneReason) || FBOTINOneReason.IsTextLengthValid() == false)
                    {
                        failures.Add(new ValidationFailure("FBOTINOneReason", "Validation failed."));
                    }


                    // The explanation is needed only for this exact reason code, compared
                    // case-sensitively. Any other reason text, including a differently cased one,
                    // is accepted with no explanation.
                    if (FBOTINOneReason == "UNABLE_TO_OBTAIN_TIN")
                    {
                        if (string.IsNullOrEmpty(FBOTINOneReasonExplanation) || FBOTINOneReasonExplanation.IsTextLengthValid() == false)
                        {
                            failures.Add(new ValidationFailure("FBOTINOneReasonExplanation", "Validation failed."));
                        }
                    }
                }

                // The extra TIN slots are checked only while the TIN is not confirmed. If the flag
                // is true, any data in slots Two to Four is ignored, however it looks.
                if (IsFBOTINConfirmed == false)
                {
                    // A slot counts as used only when its country is filled. An empty country
                    // skips the whole slot, even if its TIN or reason fields hold text. Inside the
                    // guard the country is known to be non-empty, so only its length check can add
                    // FBOTINTwoCountry.
                    if ((string.IsNullOrEmpty(FBOTINTwoCountry)) == false)
                    {
                        if (string.IsNullOrEmpty(FBOTINTwoCountry) || FBOTINTwoCountry.IsTextLengthValid() == false)
                        {
                            failures.Add(new ValidationFailure("FBOTINTwoCountry", "Validation failed."));
                        }


                        // Once the slot is in use, the TIN-or-reason rules match slot One: an
                        // empty TIN fails here and then requires a reason, and the exact
                        // "UNABLE_TO_OBTAIN_TIN" code also requires an explanation.
                        if (string.IsNullOrEmpty(FBOTINTwo) || FBOTINTwo.IsTextLengthValid() == false)
                        {
                            failures.Add(new ValidationFailure("FBOTINTwo", "Validation failed."));
                        }

                        if (string.IsNullOrEmpty(FBOTINTwo))
                        {
                            if (string.IsNullOrEmpty(FBOTINTwoReason) || FBOTINTwoReason.IsTextLengthValid() == false)
                            {
                                failures.Add(new ValidationFailure("FBOTINTwoReason", "Validation failed."));
                            }


                            if (FBOTINTwoReason == "UNABLE_TO_OBTAIN_TIN")
                            {
                                if (string.IsNullOrEmpty(FBOTINTwoReasonExplanation) || FBOTINTwoReasonExplanation.IsTextLengthValid() == false)
                                {
                                    failures.Add(new ValidationFailure("FBOTINTwoReasonExplanation", "Validation failed."));
                                }
                            }
                        }
                    }

                    // Slot Three is judged on its own country, not on whether slot Two was used.
                    // For example, filling only the countries of slots One and Three is accepted
                    // as long as those slots pass.
                    if ((string.IsNullOrEmpty(FBOTINThreeCountry)) == false)
                    {
                        if (string.IsNullOrEmpty(FBOTINThreeCountry) || FBOTINThreeCountry.IsTextLengthValid() == false)
                        {
                            failures.Add(new ValidationFailure("FBOTINThreeCountry", "Validation failed."));
                        }


                        if (string.IsNullOrEmpty(FBOTINThree) || FBOTINThree.IsTextLengthValid() == false)
                        {
                            failures.Add(new ValidationFailure("FBOTINThree", "Validation failed."));
                        }

                        if (string.IsNullOrEmpty(FBOTINThree))
                        {
                            if (string.IsNullOrEmpty(FBOTINThreeReason) || FBOTINThreeReason.IsTextLengthValid() == false)
                            {
                                failures.Add(new ValidationFailure("FBOTINThreeReason", "Validation failed."));
                            }


                            if (FBOTINThreeReason == "UNABLE_TO_OBTAIN_TIN")
                            {
                                if (string.IsNullOrEmpty(FBOTINThreeReasonExplanation) || FBOTINThreeReasonExplanation.IsTextLengthValid() == false)
                                {
                                    failures.Add(new ValidationFailure("FBOTINThreeReasonExplanation", "Validation failed."));
                                }
                            }
                        }
                    }

                    // Slot Four follows the same guard and rules, again independent of slots Two
                    // and Three.
                    if ((string.IsNullOrEmpty(FBOTINFourCountry)) == false)
                    {
                        if (string.IsNullOrEmpty(FBOTINFourCountry) || FBOTINFourCountry.IsTextLengthValid() == false)
                        {
                            failures.Add(new ValidationFailure("FBOTINFourCountry", "Validation failed."));
                        }


                        if (string.IsNullOrEmpty(FBOTINFour) || FBOTINFour.IsTextLengthValid() == false)
                        {
                            failures.Add(new ValidationFailure("FBOTINFour", "Validation failed."));
                        }

                        if (string.IsNullOrEmpty(FBOTINFour))
                        {
                            if (string.IsNullOrEmpty(FBOTINFourReason) || FBOTINFourReason.IsTextLengthValid() == false)
                            {
                                failures.Add(new ValidationFailure("FBOTINFourReason", "Validation failed."));
                            }


                            if (FBOTINFourReason == "UNABLE_TO_OBTAIN_TIN")
                            {
                                if (string.IsNullOrEmpty(FBOTINFourReasonExplanation) || FBOTINFourReasonExplanation.IsTextLengthValid() == false)
                                {
                                    failures.Add(new ValidationFailure("FBOTINFourReasonExplanation", "Validation failed."));
                                }
                            }
                        }
                    }


                }
            }



            // Uses the same title condition as the block above but runs after all FBO TIN checks.
            // A relationship failure is therefore listed after any TIN failures. A title other
            // than "OTHERS" leaves the relationship unchecked.
            if (FBOTitle == "OTHERS")
            {
                if (string.IsNullOrEmpty(FBORelationshipToThePolicyholder) || FBORelationshipToThePolicyholder.IsTextLengthValid() == false)
                {
                    failures.Add(new ValidationFailure("FBORelationshipToThePolicyholder", "Validation failed."));
                }
            }



            // The answer about adding the SBO group is required on every call, whatever the FBO
            // checks found. Any non-empty value that passes the length check, such as "NO",
            // satisfies this rule.
            if (string.IsNullOrEmpty(AddSecondBeneficialOwner) || AddSecondBeneficialOwner.IsTextLengthValid() == false)
            {
                failures.Add(new ValidationFailure("AddSecondBeneficialOwner", "Validation failed."));
            }


            // Only the exact text "YES" opens the SBO group. "Yes" passes the required check above
            // but skips every SBO, TBO and FrthBO rule, because the later gates are all nested
            // inside this block.
            if (AddSecondBeneficialOwner == "YES")
            {
                // The SBO title is required once the group is added. Its value decides, as with
                // FBO, whether the detail fields are checked.
                if (string.IsNullOrEmpty(SBOTitle) || SBOTitle.IsTextLengthValid() == false)
                {
                    failures.Add(new ValidationFailure("SBOTitle", "Validation failed."));
                }


                // Detail checks for SBO mirror the FBO group and run only for the exact title
                // "OTHERS". A null or different title leaves every detail, TIN, relationship and
                // third-owner answer in this block unchecked.
                if (SBOTitle == "OTHERS")
                {
                    if (string.IsNullOrEmpty(SBOOtherTitle) || SBOOtherTitle.IsTextLengthValid() == false)
                    {
                        failures.Add(new ValidationFailure("SBOOtherTitle", "Validation failed."));
                    }


                    if (string.IsNullOrEmpty(SBOOtherSurname) || SBOOtherSurname.IsTextLengthValid() == false)
                    {
                        failures.Add(new ValidationFailure("SBOOtherSurname", "Validation failed."));
                    }


                    // As with FBO, a false flag makes the first name required and a true flag
                    // waives it.
                    if (IsSBOOtherFirstNameApplicable == false)
                    {
                        if (string.IsNullOrEmpty(SBOOtherFirstName) || SBOOtherFirstName.IsTextLengthValid() == false)
                        {
                            failures.Add(new ValidationFailure("SBOOtherFirstName", "Validation failed."));
                        }
                    }



                    if (SBOTitle == "OTHERS")
                    {
                        if (string.IsNullOrEmpty(SBOOtherStreet) || SBOOtherStreet.IsTextLengthValid() == false)
                        {
                            failures.Add(new ValidationFailure("SBOOtherStreet", "Validation failed."));
                        }



                        if (string.IsNullOrEmpty(SBOOtherPostcode) || SBOOtherPostcode.IsTextLengthValid() == false)
                        {
                            failures.Add(new ValidationFailure("SBOOtherPostcode", "Validation failed."));
                        }



                        if (string.IsNullOrEmpty(SBOOtherCountry) || SBOOtherCountry.IsTextLengthValid() == false)
                        {
                            failures.Add(new ValidationFailure("SBOOtherCountry", "Validation failed."));
                        }



                        // The SBO date of birth goes to the same helper with no emptiness test,
                        // and a false result records SBOOtherDateOfBirth.
                        if (ValidatorHelpers.IsValidDateOfBirth(SBOOtherDateOfBirth) == false)
                        {
                            failures.Add(new ValidationFailure("SBOOtherDateOfBirth", "Validation failed."));
                        }



                        if (string.IsNullOrEmpty(SBOOtherBirthPlace) || SBOOtherBirthPlace.IsTextLengthValid() == false)
                        {
                            failures.Add(new ValidationFailure("SBOOtherBirthPlace", "Validation failed."));
                        }



                        if (string.IsNullOrEmpty(SBOOtherNationality) || SBOOtherNationality.IsTextLengthValid() == false)
                        {
                            failures.Add(new ValidationFailure("SBOOtherNationality", "Validation failed."));
                        }



                        if (string.IsNullOrEmpty(SBOOtherOccupation) || SBOOtherOccupation.IsTextLengthValid() == false)
                        {
                            failures.Add(new ValidationFailure("SBOOtherOccupation", "Validation failed."));
                        }



                        if (string.IsNullOrEmpty(SBOOtherPassportNumber) || SBOOtherPassportNumber.IsTextLengthValid() == false)
                        {
                            failures.Add(new ValidationFailure("SBOOtherPassportNumber", "Validation failed."));
                        }



                        // Slot One of the SBO TINs is required whenever this block runs, with its
                        // country and TIN checked whatever the confirmed flag holds.
                        if (string.IsNullOrEmpty(SBOTINOneCountry) || SBOTINOneCountry.IsTextLengthValid() == false)
                        {
                            failures.Add(new ValidationFailure("SBOTINOneCountry", "Validation failed."));
                        }



                        // An empty SBO TIN One fails here and then falls into the reason rules
                        // below, giving two failures when the reason is also missing.
                        if (string.IsNullOrEmpty(SBOTINOne) || SBOTINOne.IsTextLengthValid() == false)
                        {
                            failures.Add(new ValidationFailure("SBOTINOne", "Validation failed."));
                        }

                        // A reason is asked for only when no TIN text exists. The explanation is
                        // then needed only for the exact "UNABLE_TO_OBTAIN_TIN" code.
                        if (string.IsNullOrEmpty(SBOTINOne))
                        {
                            if (string.IsNullOrEmpty(SBOTINOneReason) || SBOTINOneReason.IsTextLengthValid() == false)
                            {
                                failures.Add(new ValidationFailure("SBOTINOneReason", "Validation failed."));
                            }


                            if (SBOTINOneReason == "UNABLE_TO_OBTAIN_TIN")
                            {
                                if (string.IsNullOrEmpty(SBOTINOneReasonExplanation) || SBOTINOneReasonExplanation.IsTextLengthValid() == false)
                                {
                                    failures.Add(new ValidationFailure("SBOTINOneReasonExplanation", "Validation failed."));
                                }
                            }
                        }

                        // While the SBO TIN is unconfirmed, slots Two to Four are checked one by
                        // one, each only if its own country is filled. A true flag skips all
                        // three.
                        if (IsSBOTINConfirmed == false)
                        {
                            // Inside the guard the country is non-empty, so only the length check
                            // can fail for SBOTINTwoCountry. The TIN and reason rules then match
                            // slot One.
                            if ((string.IsNullOrEmpty(SBOTINTwoCountry)) == false)
                            {
                                if (string.IsNullOrEmpty(SBOTINTwoCountry) || SBOTINTwoCountry.IsTextLengthValid() == false)
                                {
                                    failures.Add(new ValidationFailure("SBOTINTwoCountry", "Validation failed."));
                                }


                                if (string.IsNullOrEmpty(SBOTINTwo) || SBOTINTwo.IsTextLengthValid() == false)
                                {
                                    failures.Add(new ValidationFailure("SBOTINTwo", "Validation failed."));
                                }

                                if (string.IsNullOrEmpty(SBOTINTwo))
                                {
                                    if (string.IsNullOrEmpty(SBOTINTwoReason) || SBOTINTwoReason.IsTextLengthValid() == false)
                                    {
                                        failures.Add(new ValidationFailure("SBOTINTwoReason", "Validation failed."));
                                    }


                                    if (SBOTINTwoReason == "UNABLE_TO_OBTAIN_TIN")
                                    {
                                        if (string.IsNullOrEmpty(SBOTINTwoReasonExplanation) || SBOTINTwoReasonExplanation.IsTextLengthValid() == false)
                                        {
                                            failures.Add(new ValidationFailure("SBOTINTwoReasonExplanation", "Validation failed."));
                                        }
                                    }
                                }
                            }

                            // Slot Three is guarded by its own country alone, independent of slot
                            // Two.
                            if ((string.IsNullOrEmpty(SBOTINThreeCountry)) == false)
                            {
                                if (string.IsNullOrEmpty(SBOTINThreeCountry) || SBOTINThreeCountry.IsTextLengthValid() == false)
                                {
                                    failures.Add(new ValidationFailure("SBOTINThreeCountry", "Validation failed."));
                                }


                                if (string.IsNullOrEmpty(SBOTINThree) || SBOTINThree.IsTextLengthValid() == false)
                                {
                                    failures.Add(new ValidationFailure("SBOTINThree", "Validation failed."));
                                }

                                if (string.IsNullOrEmpty(SBOTINThree))
                                {
                                    if (string.IsNullOrEmpty(SBOTINThreeReason) || SBOTINThreeReason.IsTextLengthValid() == false)
                                    {
                                        failures.Add(new ValidationFailure("SBOTINThreeReason", "Validation failed."));
                                    }


                                    if (SBOTINThreeReason == "UNABLE_TO_OBTAIN_TIN")
                                    {
                                        if (string.IsNullOrEmpty(SBOTINThreeReasonExplanation) || SBOTINThreeReasonExplanation.IsTextLengthValid() == false)
                                        {
                                            failures.Add(new ValidationFailure("SBOTINThreeReasonExplanation", "Validation failed."));
                                        }
                                    }
                                }
                            }

                            // Slot Four likewise depends only on its own country being filled.
                            if ((string.IsNullOrEmpty(SBOTINFourCountry)) == false)
                            {
                                if (string.IsNullOrEmpty(SBOTINFourCountry) || SBOTINFourCountry.IsTextLengthValid() == false)
                                {
                                    failures.Add(new ValidationFailure("SBOTINFourCountry", "Validation failed."));
                                }


                                if (string.IsNullOrEmpty(SBOTINFour) || SBOTINFour.IsTextLengthValid() == false)
                                {
                                    failures.Add(new ValidationFailure("SBOTINFour", "Validation failed."));
                                }

                                if (string.IsNullOrEmpty(SBOTINFour))
                                {
                                    if (string.IsNullOrEmpty(SBOTINFourReason) || SBOTINFourReason.IsTextLengthValid() == false)
                                    {
                                        failures.Add(new ValidationFailure("SBOTINFourReason", "Validation failed."));
                                    }


                                    if (SBOTINFourReason == "UNABLE_TO_OBTAIN_TIN")
                                    {
                                        if (string.IsNullOrEmpty(SBOTINFourReasonExplanation) || SBOTINFourReasonExplanation.IsTextLengthValid() == false)
                                        {
                                            failures.Add(new ValidationFailure("SBOTINFourReasonExplanation", "Validation failed."));
                                        }
                                    }
                                }
                            }
                        }
                        // Unlike FBO, the SBO relationship check sits inside the "OTHERS" title
                        // block, after the TIN checks. It is therefore required only when the SBO
                        // title is exactly "OTHERS".
                        if (string.IsNullOrEmpty(SBORelationshipToThePolicyholder) || SBORelationshipToThePolicyholder.IsTextLengthValid() == false)
                        {
                            failures.Add(new ValidationFailure("SBORelationshipToThePolicyholder", "Validation failed."));
                        }


                        // The answer about adding the TBO group is required only on this path,
                        // that is when the SBO group was added and its title is exactly "OTHERS".
                        // For any other SBO title, this answer is not checked for presence.
                        if (string.IsNullOrEmpty(AddThirdBeneficialOwner) || AddThirdBeneficialOwner.IsTextLengthValid() == false)
                        {
                            failures.Add(new ValidationFailure("AddThirdBeneficialOwner", "Validation failed."));
                        }

                    }
                }



                // This gate sits inside the SBO "YES" block but outside the SBO title check. It is
                // therefore evaluated whenever the SBO group was added, whatever the SBO title is.
                // If AddSecondBeneficialOwner is not "YES", the TBO and FrthBO groups are never
                // checked, even when this answer is "YES".
                if (AddThirdBeneficialOwner == "YES")
                {
                    // The TBO title is required once this group is added, and it decides whether
                    // the TBO details below are checked.
                    if (string.IsNullOrEmpty(TBOTitle) || TBOTitle.IsTextLengthValid() == false)
                    {
                        failures.Add(new ValidationFailure("TBOTitle", "Validation failed."));
                    }



                    // The TBO details run only for the exact title "OTHERS", using the same
                    // field-by-field rules as the earlier groups.
                    if (TBOTitle == "OTHERS")
                    {
                        if (string.IsNullOrEmpty(TBOOtherTitle) || TBOOtherTitle.IsTextLengthValid() == false)
                        {
                            failures.Add(new ValidationFailure("TBOOtherTitle", "Validation failed."));
                        }



                        if (string.IsNullOrEmpty(TBOOtherSurname) || TBOOtherSurname.IsTextLengthValid() == false)
                        {
                            failures.Add(new ValidationFailure("TBOOtherSurname", "Validation failed."));
                        }



                        // A false flag requires the TBO first name, and a true flag waives it. The
                        // surname above is required either way.
                        if (IsTBOOtherFirstNameApplicable == false)
                        {
                            if (string.IsNullOrEmpty(TBOOtherFirstName) || TBOOtherFirstName.IsTextLengthValid() == false)
                            {
                                failures.Add(new ValidationFailure("TBOOtherFirstName", "Validation failed."));
                            }
                        }

                        // The TBO address fields are each required and judged separately, so every
                        // missing one adds its own failure.
                        if (string.IsNullOrEmpty(TBOOtherStreet) || TBOOtherStreet.IsTextLengthValid() == false)
                        {
                            failures.Add(new ValidationFailure("TBOOtherStreet", "Validation failed."));
                        }



                        if (string.IsNullOrEmpty(TBOOtherPostcode) || TBOOtherPostcode.IsTextLengthValid() == false)
                        {
                            failures.Add(new ValidationFailure("TBOOtherPostcode", "Validation failed."));
                        }



                        if (string.IsNullOrEmpty(TBOOtherCountry) || TBOOtherCountry.IsTextLengthValid() == false)
                        {
                            failures.Add(new ValidationFailure("TBOOtherCountry", "Validation failed."));
                        }



                        // The date again goes through the helper, with no emptiness test, because
                        // the value is a DateTime.
                        if (ValidatorHelpers.IsValidDateOfBirth(TBOOtherDateOfBirth) == false)
                        {
                            failures.Add(new ValidationFailure("TBOOtherDateOfBirth", "Validation failed."));
                        }



                        if (string.IsNullOrEmpty(TBOOtherBirthPlace) || TBOOtherBirthPlace.IsTextLengthValid() == false)
                        {
                            failures.Add(new ValidationFailure("TBOOtherBirthPlace", "Validation failed."));
                        }



                        if (string.IsNullOrEmpty(TBOOtherNationality) || TBOOtherNationality.IsTextLengthValid() == false)
                        {
                            failures.Add(new ValidationFailure("TBOOtherNationality", "Validation failed."));
                        }



                        if (string.IsNullOrEmpty(TBOOtherOccupation) || TBOOtherOccupation.IsTextLengthValid() == false)
                        {
                            failures.Add(new ValidationFailure("TBOOtherOccupation", "Validation failed."));
                        }



                        if (string.IsNullOrEmpty(TBOOtherPassportNumber) || TBOOtherPassportNumber.IsTextLengthValid() == false)
                        {
                            failures.Add(new ValidationFailure("TBOOtherPassportNumber", "Validation failed."));
                        }



                        if (string.IsNullOrEmpty(TBOTINOneCountry) || TBOTINOneCountry.IsTextLengthValid() == false)
                        {
                            failures.Add(new ValidationFailure("TBOTINOneCountry", "Validation failed."));
                        }



                        // As in the earlier groups, an empty TBO TIN One fails here and also
                        // triggers the reason rules below.
                        if (string.IsNullOrEmpty(TBOTINOne) || TBOTINOne.IsTextLengthValid() == false)
                        {
                            failures.Add(new ValidationFailure("TBOTINOne", "Validation failed."));
                        }



                        // A reason is required only for an empty TIN. The explanation is required
                        // only when that reason equals "UNABLE_TO_OBTAIN_TIN" exactly.
                        if (string.IsNullOrEmpty(TBOTINOne))
                        {
                            if (string.IsNullOrEmpty(TBOTINOneReason) || TBOTINOneReason.IsTextLengthValid() == false)
                            {
                                failures.Add(new ValidationFailure("TBOTINOneReason", "Validation failed."));
                            }


                            if (TBOTINOneReason == "UNABLE_TO_OBTAIN_TIN")
                            {
                                if (string.IsNullOrEmpty(TBOTINOneReasonExplanation) || TBOTINOneReasonExplanation.IsTextLengthValid() == false)
                                {
                                    failures.Add(new ValidationFailure("TBOTINOneReasonExplanation", "Validation failed."));
                                }
                            }
                        }

                        // A true confirmed flag skips TBO slots Two to Four. A false one checks
                        // each slot whose country is filled.
                        if (IsTBOTINConfirmed == false)
                        {
                            // Only the country length can fail for a used slot, since the guard
                            // excludes an empty country. The TIN and reason then follow the slot
                            // One rules.
                            if ((string.IsNullOrEmpty(TBOTINTwoCountry)) == false)
                            {
                                if (string.IsNullOrEmpty(TBOTINTwoCountry) || TBOTINTwoCountry.IsTextLengthValid() == false)
                                {
                                    failures.Add(new ValidationFailure("TBOTINTwoCountry", "Validation failed."));
                                }


                                if (string.IsNullOrEmpty(TBOTINTwo) || TBOTINTwo.IsTextLengthValid() == false)
                                {
                                    failures.Add(new ValidationFailure("TBOTINTwo", "Validation failed."));
                                }


                                if (string.IsNullOrEmpty(TBOTINTwo))
                                {
                                    if (string.IsNullOrEmpty(TBOTINTwoReason) || TBOTINTwoReason.IsTextLengthValid() == false)
                                    {
                                        failures.Add(new ValidationFailure("TBOTINTwoReason", "Validation failed."));
                                    }


                                    if (TBOTINTwoReason == "UNABLE_TO_OBTAIN_TIN")
                                    {
                                        if (string.IsNullOrEmpty(TBOTINTwoReasonExplanation) || TBOTINTwoReasonExplanation.IsTextLengthValid() == false)
                                        {
                                            failures.Add(new ValidationFailure("TBOTINTwoReasonExplanation", "Validation failed."));
                                        }
                                    }
                                }
                            }

                            // Slot Three depends only on its own country, not on slot Two being
                            // used.
                            if ((string.IsNullOrEmpty(TBOTINThreeCountry)) == false)
                            {
                                if (string.IsNullOrEmpty(TBOTINThreeCountry) || TBOTINThreeCountry.IsTextLengthValid() == false)
                                {
                                    failures.Add(new ValidationFailure("TBOTINThreeCountry", "Validation failed."));
                                }


                                if (string.IsNullOrEmpty(TBOTINThree) || TBOTINThree.IsTextLengthValid() == false)
                                {
                                    failures.Add(new ValidationFailure("TBOTINThree", "Validation failed."));
                                }


                                if (string.IsNullOrEmpty(TBOTINThree))
                                {
                                    if (string.IsNullOrEmpty(TBOTINThreeReason) || TBOTINThreeReason.IsTextLengthValid() == false)
                                    {
                                        failures.Add(new ValidationFailure("TBOTINThreeReason", "Validation failed."));
                                    }


                                    if (TBOTINThreeReason == "UNABLE_TO_OBTAIN_TIN")
                                    {
                                        if (string.IsNullOrEmpty(TBOTINThreeReasonExplanation) || TBOTINThreeReasonExplanation.IsTextLengthValid() == false)
                                        {
                                            failures.Add(new ValidationFailure("TBOTINThreeReasonExplanation", "Validation failed."));
                                        }
                                    }
                                }
                            }

                            // Slot Four is likewise judged only when its own country is filled.
                            if ((string.IsNullOrEmpty(TBOTINFourCountry)) == false)
                            {
                                if (string.IsNullOrEmpty(TBOTINFourCountry) || TBOTINFourCountry.IsTextLengthValid() == false)
                                {
                                    failures.Add(new ValidationFailure("TBOTINFourCountry", "Validation failed."));
                                }


                                if (string.IsNullOrEmpty(TBOTINFour) || TBOTINFour.IsTextLengthValid() == false)
                                {
                                    failures.Add(new ValidationFailure("TBOTINFour", "Validation failed."));
                                }


                                if (string.IsNullOrEmpty(TBOTINFour))
                                {
                                    if (string.IsNullOrEmpty(TBOTINFourReason) || TBOTINFourReason.IsTextLengthValid() == false)
                                    {
                                        failures.Add(new ValidationFailure("TBOTINFourReason", "Validation failed."));
                                    }


                                    if (TBOTINFourReason == "UNABLE_TO_OBTAIN_TIN")
                                    {
                                        if (string.IsNullOrEmpty(TBOTINFourReasonExplanation) || TBOTINFourReasonExplanation.IsTextLengthValid() == false)
                                        {
                                            failures.Add(new ValidationFailure("TBOTINFourReasonExplanation", "Validation failed."));
                                        }
                                    }
                                }
                            }
                        }
                        // The TBO relationship is checked inside the "OTHERS" block, so it is
                        // required only for that exact title.
                        if (string.IsNullOrEmpty(TBORelationshipToThePolicyholder) || TBORelationshipToThePolicyholder.IsTextLengthValid() == false)
                        {
                            failures.Add(new ValidationFailure("TBORelationshipToThePolicyholder", "Validation failed."));
                        }
                    }


                    // Unlike the TBO answer, which is nested under the SBO title check, this
                    // answer sits outside the TBO title check. It is required whenever the TBO
                    // group was added, whatever the TBO title holds.
                    if (string.IsNullOrEmpty(AddForthBeneficialOwner) || AddForthBeneficialOwner.IsTextLengthValid() == false)
                    {
                        failures.Add(new ValidationFailure("AddForthBeneficialOwner", "Validation failed."));
                    }



                    // The FrthBO group is reachable only when both earlier answers were exactly
                    // "YES", because this gate is nested inside the TBO block, which is nested
                    // inside the SBO block.
                    if (AddForthBeneficialOwner == "YES")
                    {
                        // The FrthBO title is required once this group is added.
                        if (string.IsNullOrEmpty(FrthBOTitle) || FrthBOTitle.IsTextLengthValid() == false)
                        {
                            failures.Add(new ValidationFailure("FrthBOTitle", "Validation failed."));
                        }



                        // The FrthBO details run only for the exact title "OTHERS". For any other
                        // title, only the title check above applies to this group.
                        if (FrthBOTitle == "OTHERS")
                        {
                            if (string.IsNullOrEmpty(FrthBOOtherTitle) || FrthBOOtherTitle.IsTextLengthValid() == false)
                            {
                                failures.Add(new ValidationFailure("FrthBOOtherTitle", "Validation failed."));
                            }



                            if (string.IsNullOrEmpty(FrthBOOtherSurname) || FrthBOOtherSurname.IsTextLengthValid() == false)
                            {
                                failures.Add(new ValidationFailure("FrthBOOtherSurname", "Validation failed."));
                            }



                            // A false flag requires the FrthBO first name, and a true flag waives
                            // it.
                            if (IsFrthBOOtherFirstNameApplicable == false)
                            {
                                if (string.IsNullOrEmpty(FrthBOOtherFirstName) || FrthBOOtherFirstName.IsTextLengthValid() == false)
                                {
                                    failures.Add(new ValidationFailure("FrthBOOtherFirstName", "Validation failed."));
                                }
                            }

                            if (string.IsNullOrEmpty(FrthBOOtherStreet) || FrthBOOtherStreet.IsTextLengthValid() == false)
                            {
                                failures.Add(new ValidationFailure("FrthBOOtherStreet", "Validation failed."));
                            }



                            if (string.IsNullOrEmpty(FrthBOOtherPostcode) || FrthBOOtherPostcode.IsTextLengthValid() == false)
                            {
                                failures.Add(new ValidationFailure("FrthBOOtherPostcode", "Validation failed."));
                            }



                            if (string.IsNullOrEmpty(FrthBOOtherCountry) || FrthBOOtherCountry.IsTextLengthValid() == false)
                            {
                                failures.Add(new ValidationFailure("FrthBOOtherCountry", "Validation failed."));
                            }



                            // The date check uses the same helper as the other groups and records
                            // FrthBOOtherDateOfBirth when it returns false.
                            if (ValidatorHelpers.IsValidDateOfBirth(FrthBOOtherDateOfBirth) == false)
                            {
                                failures.Add(new ValidationFailure("FrthBOOtherDateOfBirth", "Validation failed."));
                            }



                            if (string.IsNullOrEmpty(FrthBOOtherBirthPlace) || FrthBOOtherBirthPlace.IsTextLengthValid() == false)
                            {
                                failures.Add(new ValidationFailure("FrthBOOtherBirthPlace", "Validation failed."));
                            }



                            if (string.IsNullOrEmpty(FrthBOOtherNationality) || FrthBOOtherNationality.IsTextLengthValid() == false)
                            {
                                failures.Add(new ValidationFailure("FrthBOOtherNationality", "Validation failed."));
                            }



                            if (string.IsNullOrEmpty(FrthBOOtherOccupation) || FrthBOOtherOccupation.IsTextLengthValid() == false)
                            {
                                failures.Add(new ValidationFailure("FrthBOOtherOccupation", "Validation failed."));
                            }



                            if (string.IsNullOrEmpty(FrthBOOtherPassportNumber) || FrthBOOtherPassportNumber.IsTextLengthValid() == false)
                            {
                                failures.Add(new ValidationFailure("FrthBOOtherPassportNumber", "Validation failed."));
                            }



                            // The slot One country is required whenever this block runs, unlike
                            // the guarded extra slots.
                            if (string.IsNullOrEmpty(FrthBOTINOneCountry) || FrthBOTINOneCountry.IsTextLengthValid() == false)
                            {
                                failures.Add(new ValidationFailure("FrthBOTINOneCountry", "Validation failed."));
                            }



                            // An empty FrthBO TIN One fails here and also enters the reason block,
                            // so a missing TIN and a missing reason give two failures.
                            if (string.IsNullOrEmpty(FrthBOTINOne) || FrthBOTINOne.IsTextLengthValid() == false)
                            {
                                failures.Add(new ValidationFailure("FrthBOTINOne", "Validation failed."));
                            }

                            // A reason is needed only without a TIN, and an explanation only for
                            // the exact "UNABLE_TO_OBTAIN_TIN" code.
                            if (string.IsNullOrEmpty(FrthBOTINOne))
                            {
                                if (string.IsNullOrEmpty(FrthBOTINOneReason) || FrthBOTINOneReason.IsTextLengthValid() == false)
                                {
                                    failures.Add(new ValidationFailure("FrthBOTINOneReason", "Validation failed."));
                                }


                                if (FrthBOTINOneReason == "UNABLE_TO_OBTAIN_TIN")
                                {
                                    if (string.IsNullOrEmpty(FrthBOTINOneReasonExplanation) || FrthBOTINOneReasonExplanation.IsTextLengthValid() == false)
                                    {
                                        failures.Add(new ValidationFailure("FrthBOTINOneReasonExplanation", "Validation failed."));
                                    }
                                }
                            }

                            // While unconfirmed, each of slots Two to Four is checked only if its
                            // own country is filled. A true flag skips them all.
                            if (IsFrthBOTINConfirmed == false)
                            {
                                // Inside the guard only the country's length check can fail. The
                                // TIN, reason and explanation rules then match slot One.
                                if ((string.IsNullOrEmpty(FrthBOTINTwoCountry)) == false)
                                {
                                    if (string.IsNullOrEmpty(FrthBOTINTwoCountry) || FrthBOTINTwoCountry.IsTextLengthValid() == false)
                                    {
                                        failures.Add(new ValidationFailure("FrthBOTINTwoCountry", "Validation failed."));
                                    }


                                    if (string.IsNullOrEmpty(FrthBOTINTwo) || FrthBOTINTwo.IsTextLengthValid() == false)
                                    {
                                        failures.Add(new ValidationFailure("FrthBOTINTwo", "Validation failed."));
                                    }

                                    if (string.IsNullOrEmpty(FrthBOTINTwo))
                                    {
                                        if (string.IsNullOrEmpty(FrthBOTINTwoReason) || FrthBOTINTwoReason.IsTextLengthValid() == false)
                                        {
                                            failures.Add(new ValidationFailure("FrthBOTINTwoReason", "Validation failed."));
                                        }


                                        if (FrthBOTINTwoReason == "UNABLE_TO_OBTAIN_TIN")
                                        {
                                            if (string.IsNullOrEmpty(FrthBOTINTwoReasonExplanation) || FrthBOTINTwoReasonExplanation.IsTextLengthValid() == false)
                                            {
                                                failures.Add(new ValidationFailure("FrthBOTINTwoReasonExplanation", "Validation failed."));
                                            }
                                        }
                                    }
                                }

                                // Slot Three is guarded by its own country, independent of slot
                                // Two.
                                if ((string.IsNullOrEmpty(FrthBOTINThreeCountry)) == false)
                                {
                                    if (string.IsNullOrEmpty(FrthBOTINThreeCountry) || FrthBOTINThreeCountry.IsTextLengthValid() == false)
                                    {
                                        failures.Add(new ValidationFailure("FrthBOTINThreeCountry", "Validation failed."));
                                    }


                                    if (string.IsNullOrEmpty(FrthBOTINThree) || FrthBOTINThree.IsTextLengthValid() == false)
                                    {
                                        failures.Add(new ValidationFailure("FrthBOTINThree", "Validation failed."));
                                    }

                                    if (string.IsNullOrEmpty(FrthBOTINThree))
                                    {
                                        if (string.IsNullOrEmpty(FrthBOTINThreeReason) || FrthBOTINThreeReason.IsTextLengthValid() == false)
                                        {
                                            failures.Add(new ValidationFailure("FrthBOTINThreeReason", "Validation failed."));
                                        }


                                        if (FrthBOTINThreeReason == "UNABLE_TO_OBTAIN_TIN")
                                        {
                                            if (string.IsNullOrEmpty(FrthBOTINThreeReasonExplanation) || FrthBOTINThreeReasonExplanation.IsTextLengthValid() == false)
                                            {
                                                failures.Add(new ValidationFailure("FrthBOTINThreeReasonExplanation", "Validation failed."));
                                            }
                                        }
                                    }
                                }

                                // Slot Four is guarded by its own country, independent of slots
                                // Two and Three.
                                if ((string.IsNullOrEmpty(FrthBOTINFourCountry)) == false)
                                {
                                    if (string.IsNullOrEmpty(FrthBOTINFourCountry) || FrthBOTINFourCountry.IsTextLengthValid() == false)
                                    {
                                        failures.Add(new ValidationFailure("FrthBOTINFourCountry", "Validation failed."));
                                    }


                                    if (string.IsNullOrEmpty(FrthBOTINFour) || FrthBOTINFour.IsTextLengthValid() == false)
                                    {
                                        failures.Add(new ValidationFailure("FrthBOTINFour", "Validation failed."));
                                    }

                                    if (string.IsNullOrEmpty(FrthBOTINFour))
                                    {
                                        if (string.IsNullOrEmpty(FrthBOTINFourReason) || FrthBOTINFourReason.IsTextLengthValid() == false)
                                        {
                                            failures.Add(new ValidationFailure("FrthBOTINFourReason", "Validation failed."));
                                        }


                                        if (FrthBOTINFourReason == "UNABLE_TO_OBTAIN_TIN")
                                        {
                                            if (string.IsNullOrEmpty(FrthBOTINFourReasonExplanation) || FrthBOTINFourReasonExplanation.IsTextLengthValid() == false)
                                            {
                                                failures.Add(new ValidationFailure("FrthBOTINFourReasonExplanation", "Validation failed."));
                                            }
                                        }
                                    }
                                }
                            }
                            // The FrthBO relationship is required only inside the "OTHERS" title
                            // block, after its TIN checks.
                            if (string.IsNullOrEmpty(FrthBORelationshipToThePolicyholder) || FrthBORelationshipToThePolicyholder.IsTextLengthValid() == false)
                            {
                                failures.Add(new ValidationFailure("FrthBORelationshipToThePolicyholder", "Validation failed."));
                            }
                        }
                    }
                }

            }
            // Wraps every collected failure, in the order added, into one FluentValidation result.
            // An empty list gives a result whose IsValid is true. Each failure's property name is
            // the entity field key, so callers can map errors back to the form fields.
            return new ValidationResult(failures);
        }
    }
}
