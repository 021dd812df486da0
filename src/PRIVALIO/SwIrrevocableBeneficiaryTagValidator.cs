/*
 * Validates up to four irrevocable-beneficiary slots on an entity and returns every failing field
 * in one FluentValidation result. All values are read first and then checked in a chain: the first
 * slot is always examined, and each later slot, together with the flag asking for the next one, is
 * examined only when the previous add flag equals "YES". Within a slot, the detail fields are
 * required only when option one or option two is set. The name and business-identification fields
 * are further gated by their own flags. Checks never stop early, so one pass reports all failures
 * for the active slots.
 */
using System.Collections.Generic;
using FluentValidation.Results;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow;
using Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PRIVALIO
{
    /// <summary>
    /// Holds no state; all inputs come from the entity passed to IsSatisfiedby, so one instance can
    /// check any number of entities.
    /// </summary>
    public class SwIrrevocableBeneficiaryTagValidator : Dalsalix.Zalvalor.TagValidator.ITagSpecificValidator
    {
        /// <summary>
        /// Example: the first slot has both options false and AddSecondIrrevocableBeneficiary is
        /// "YES". The second slot has option one set, title "LE", percent and corporate name
        /// filled, the name marked not applicable, a date the helper accepts and an empty business
        /// identification, and AddThirdIrrevocableBeneficiary is null. The result holds two
        /// failures, IrrevocableSecondBeneficiaryBusinessIdentification and
        /// AddThirdIrrevocableBeneficiary. The third and fourth slots and the fourth add flag are
        /// never checked, because null is not "YES".
        /// </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            // Failures accumulate here across all slots; nothing returns early, so a later slot's
            // checks still run after an earlier slot has failed.
            var failures = new List<ValidationFailure>();

            // Every field of all four slots is read up front, whether or not its slot turns out to
            // be active, and the same string keys reappear below as failure property names.
            var irrevocableFirstBeneficiaryOptionOne = entity.GetValue<bool>("IrrevocableFirstBeneficiaryOptionOne");
            var irrevocableFirstBeneficiaryOptionTwo = entity.GetValue<bool>("IrrevocableFirstBeneficiaryOptionTwo");
            var irrevocableFirstBeneficiaryOptionThree = entity.GetValue<bool>("IrrevocableFirstBeneficiaryOptionThree");
            var irrevocableFirstBeneficiaryTitle = entity.GetValue<string>("IrrevocableFirstBeneficiaryTitle");
            var irrevocableFirstBeneficiaryPercent = entity.GetValue<string>("IrrevocableFirstBeneficiaryPercent");
            var irrevocableFirstBeneficiaryCorporateName = entity.GetValue<string>("IrrevocableFirstBeneficiaryCorporateName");
            var irrevocableFirstBeneficiaryName = entity.GetValue<string>("IrrevocableFirstBeneficiaryName");
            var irrevocableFirstBeneficiaryNameNotApplicable = entity.GetValue<bool>("IrrevocableFirstBeneficiaryNameNotApplicable");
            var irrevocableFirstBeneficiaryDOB = entity.GetValue<System.DateTime>("IrrevocableFirstBeneficiaryDOB");
            var irrevocableFirstBeneficiaryBusinessIdentification = entity.GetValue<string>("IrrevocableFirstBeneficiaryBusinessIdentification");
            var addSecondIrrevocableBeneficiary = entity.GetValue<string>("AddSecondIrrevocableBeneficiary");
            var irrevocableSecondBeneficiaryOptionOne = entity.GetValue<bool>("IrrevocableSecondBeneficiaryOptionOne");
            var irrevocableSecondBeneficiaryOptionTwo = entity.GetValue<bool>("IrrevocableSecondBeneficiaryOptionTwo");
            var irrevocableSecondBeneficiaryOptionThree = entity.GetValue<bool>("IrrevocableSecondBeneficiaryOptionThree");
            var irrevocableSecondBeneficiaryTitle = entity.GetValue<string>("IrrevocableSecondBeneficiaryTitle");
            var irrevocableSecondBeneficiaryPercent = entity.GetValue<string>("IrrevocableSecondBeneficiaryPercent");
            var irrevocableSecondBeneficiaryCorporateName = entity.GetValue<string>("IrrevocableSecondBeneficiaryCorporateName");
            var irrevocableSecondBeneficiaryName = entity.GetValue<string>("IrrevocableSecondBeneficiaryName");
            var irrevocableSecondBeneficiaryNameNotApplicable = entity.GetValue<bool>("IrrevocableSecondBeneficiaryNameNotApplicable");
            var irrevocableSecondBeneficiaryDOB = entity.GetValue<System.DateTime>("IrrevocableSecondBeneficiaryDOB");
            var irrevocableSecondBeneficiaryBusinessIdentification = entity.GetValue<string>("IrrevocableSecondBeneficiaryBusinessIdentification");
            var addThirdIrrevocableBeneficiary = entity.GetValue<string>("AddThirdIrrevocableBeneficiary");
            var irrevocableThirdBeneficiaryOptionOne = entity.GetValue<bool>("IrrevocableThirdBeneficiaryOptionOne");
            var irrevocableThirdBeneficiaryOptionTwo = entity.GetValue<bool>("IrrevocableThirdBeneficiaryOptionTwo");
            var irrevocableThirdBeneficiaryOptionThree = entity.GetValue<bool>("IrrevocableThirdBeneficiaryOptionThree");
            var irrevocableThirdBeneficiaryTitle = entity.GetValue<string>("IrrevocableThirdBeneficiaryTitle");
            var irrevocableThirdBeneficiaryPercent = entity.GetValue<string>("IrrevocableThirdBeneficiaryPercent");
            var irrevocableThirdBeneficiaryCorporateName = entity.GetValue<string>("IrrevocableThirdBeneficiaryCorporateName");
            var irrevocableThirdBeneficiaryName = entity.GetValue<string>("IrrevocableThirdBeneficiaryName");
            var irrevocableThirdBeneficiaryNameNotApplicable = entity.GetValue<bool>("IrrevocableThirdBeneficiaryNameNotApplicable");
            var irrevocableThirdBeneficiaryDOB = entity.GetValue<System.DateTime>("IrrevocableThirdBeneficiaryDOB");
            var irrevocableThirdBeneficiaryBusinessIdentification = entity.GetValue<string>("IrrevocableThirdBeneficiaryBusinessIdentification");
            var addFourthIrrevocableBeneficiary = entity.GetValue<string>("AddFourthIrrevocableBeneficiary");
            var irrevocableFourthBeneficiaryOptionOne = entity.GetValue<bool>("IrrevocableFourthBeneficiaryOptionOne");
            var irrevocableFourthBeneficiaryOptionTwo = entity.GetValue<bool>("IrrevocableFourthBeneficiaryOptionTwo");
            var irrevocableFourthBeneficiaryOptionThree = entity.GetValue<bool>("IrrevocableFourthBeneficiaryOptionThree");
            var irrevocableFourthBeneficiaryTitle = entity.GetValue<string>("IrrevocableFourthBeneficiaryTitle");
            var irrevocableFourthBeneficiaryPercent = entity.GetValue<string>("IrrevocableFourthBeneficiaryPercent");
            var irrevocableFourthBeneficiaryCorporateName = entity.GetValue<string>("IrrevocableFourthBeneficiaryCorporateName");
            var irrevocableFourthBeneficiaryName = entity.GetValue<string>("IrrevocableFourthBeneficiaryName");
            var irrevocableFourthBeneficiaryNameNotApplicable = entity.GetValue<bool>("IrrevocableFourthBeneficiaryNameNotApplicable");
            var irrevocableFourthBeneficiaryDOB = entity.GetValue<System.DateTime>("IrrevocableFourthBeneficiaryDOB");
            var irrevocableFourthBeneficiaryBusinessIdentification = entity.GetValue<string>("IrrevocableFourthBeneficiaryBusinessIdentification");

            // Option three alone, or no option at all, leaves the first slot's details unchecked;
            // having none of the options set is not itself an error.
            if (irrevocableFirstBeneficiaryOptionOne || irrevocableFirstBeneficiaryOptionTwo)
            {
                // Title, percent and corporate name are each required whenever the slot is active.
                // Each one fails when null, empty or rejected by the helper length check, and the
                // corporate name is required whatever the title is.
                if (string.IsNullOrEmpty(irrevocableFirstBeneficiaryTitle) || !ValidatorHelpers.IsTextLengthValid(irrevocableFirstBeneficiaryTitle))
                {
                    failures.Add(new ValidationFailure("IrrevocableFirstBeneficiaryTitle", "Validation failed."));
                }

                // Percent is checked only as text by the helper length check; no numeric range and
                // no total across slots is enforced here.
                if (string.IsNullOrEmpty(irrevocableFirstBeneficiaryPercent) || !ValidatorHelpers.IsTextLengthValid(irrevocableFirstBeneficiaryPercent))
                {
                    failures.Add(new ValidationFailure("IrrevocableFirstBeneficiaryPercent", "Validation failed."));
                }

                if (string.IsNullOrEmpty(irrevocableFirstBeneficiaryCorporateName) || !ValidatorHelpers.IsTextLengthValid(irrevocableFirstBeneficiaryCorporateName))
                {
                    failures.Add(new ValidationFailure("IrrevocableFirstBeneficiaryCorporateName", "Validation failed."));
                }

                // When the not-applicable flag is set the name may be empty; otherwise it gets the
                // same text check as the other fields.
                if (!irrevocableFirstBeneficiaryNameNotApplicable)
                {
                    if (string.IsNullOrEmpty(irrevocableFirstBeneficiaryName) || !ValidatorHelpers.IsTextLengthValid(irrevocableFirstBeneficiaryName))
                    {
                        failures.Add(new ValidationFailure("IrrevocableFirstBeneficiaryName", "Validation failed."));
                    }
                }


                // The date of birth is checked whenever the slot is active, regardless of the
                // title or the not-applicable flag.
                if (!ValidatorHelpers.IsValidDateOfBirth(irrevocableFirstBeneficiaryDOB))
                {
                    failures.Add(new ValidationFailure("IrrevocableFirstBeneficiaryDOB", "Validation failed."));
                }

                // Business identification is required only when the title is exactly "LE". The
                // comparison is case-sensitive, and a null or empty title, already reported above,
                // simply skips this check.
                if (irrevocableFirstBeneficiaryTitle == "LE")
                {
                    if (string.IsNullOrEmpty(irrevocableFirstBeneficiaryBusinessIdentification) || !ValidatorHelpers.IsTextLengthValid(irrevocableFirstBeneficiaryBusinessIdentification))
                    {
                        failures.Add(new ValidationFailure("IrrevocableFirstBeneficiaryBusinessIdentification", "Validation failed."));
                    }
                }
            }


            // This add flag is required on every call, even when the first slot is inactive,
            // because it sits outside the first slot's block and is checked regardless of option
            // one or two.
            if (string.IsNullOrEmpty(addSecondIrrevocableBeneficiary) || !ValidatorHelpers.IsTextLengthValid(addSecondIrrevocableBeneficiary))
            {
                failures.Add(new ValidationFailure("AddSecondIrrevocableBeneficiary", "Validation failed."));
            }

            // Only the exact string "YES" opens the second slot; any other value that passed the
            // check above, such as "NO" or "Yes", leaves the second slot and everything nested in
            // it unchecked.
            if (addSecondIrrevocableBeneficiary == "YES")
            {
                // The second slot repeats the first slot's rules field for field, using the second
                // slot's values and failure names.
                if (irrevocableSecondBeneficiaryOptionOne || irrevocableSecondBeneficiaryOptionTwo)
                {
                    if (string.IsNullOrEmpty(irrevocableSecondBeneficiaryTitle) || !ValidatorHelpers.IsTextLengthValid(irrevocableSecondBeneficiaryTitle))
                    {
                        failures.Add(new ValidationFailure("IrrevocableSecondBeneficiaryTitle", "Validation failed."));
                    }

                    if (string.IsNullOrEmpty(irrevocableSecondBeneficiaryPercent) || !ValidatorHelpers.IsTextLengthValid(irrevocableSecondBeneficiaryPercent))
                    {
                        failures.Add(new ValidationFailure("IrrevocableSecondBeneficiaryPercent", "Validation failed."));
                    }

                    if (string.IsNullOrEmpty(irrevocableSecondBeneficiaryCorporateName) || !ValidatorHelpers.IsTextLengthValid(irrevocableSecondBeneficiaryCorporateName))
                    {
                        failures.Add(new ValidationFailure("IrrevocableSecondBeneficiaryCorporateName", "Validation failed."));
                    }

                    if (!irrevocableSecondBeneficiaryNameNotApplicable)
                    {
                        if (string.IsNullOrEmpty(irrevocableSecondBeneficiaryName) || !ValidatorHelpers.IsTextLengthValid(irrevocableSecondBeneficiaryName))
                        {
                            failures.Add(new ValidationFailure("IrrevocableSecondBeneficiaryName", "Validation failed."));
                        }
                    }


                    if (!ValidatorHelpers.IsValidDateOfBirth(irrevocableSecondBeneficiaryDOB))
                    {
                        failures.Add(new ValidationFailure("IrrevocableSecondBeneficiaryDOB", "Validation failed."));
                    }

                    if (irrevocableSecondBeneficiaryTitle == "LE")
                    {
                        if (string.IsNullOrEmpty(irrevocableSecondBeneficiaryBusinessIdentification) || !ValidatorHelpers.IsTextLengthValid(irrevocableSecondBeneficiaryBusinessIdentification))
                        {
                            failures.Add(new ValidationFailure("IrrevocableSecondBeneficiaryBusinessIdentification", "Validation failed."));
                        }
                    }
                }


                // The third add flag sits inside the second slot's "YES" branch, so it is required
                // only once a second beneficiary was requested. It is checked whether or not the
                // second slot's options are set.
                if (string.IsNullOrEmpty(addThirdIrrevocableBeneficiary) || !ValidatorHelpers.IsTextLengthValid(addThirdIrrevocableBeneficiary))
                {
                    failures.Add(new ValidationFailure("AddThirdIrrevocableBeneficiary", "Validation failed."));
                }

                // This is the same gate as for the second slot: only an exact "YES" opens the
                // third slot and the flag for a fourth.
                if (addThirdIrrevocableBeneficiary == "YES")
                {
                    // Third-slot detail checks follow the same rules as the first slot.
                    if (irrevocableThirdBeneficiaryOptionOne || irrevocableThirdBeneficiaryOptionTwo)
                    {
                        if (string.IsNullOrEmpty(irrevocableThirdBeneficiaryTitle) || !ValidatorHelpers.IsTextLengthValid(irrevocableThirdBeneficiaryTitle))
                        {
                            failures.Add(new ValidationFailure("IrrevocableThirdBeneficiaryTitle", "Validation failed."));
                        }

                        if (string.IsNullOrEmpty(irrevocableThirdBeneficiaryPercent) || !ValidatorHelpers.IsTextLengthValid(irrevocableThirdBeneficiaryPercent))
                        {
                            failures.Add(new ValidationFailure("IrrevocableThirdBeneficiaryPercent", "Validation failed."));
                        }

                        if (string.IsNullOrEmpty(irrevocableThirdBeneficiaryCorporateName) || !ValidatorHelpers.IsTextLengthValid(irrevocableThirdBeneficiaryCorporateName))
                        {
                            failures.Add(new ValidationFailure("IrrevocableThirdBeneficiaryCorporateName", "Validation failed."));
                        }

                        if (!irrevocableThirdBeneficiaryNameNotApplicable)
                        {
                            if (string.IsNullOrEmpty(irrevocableThirdBeneficiaryName) || !ValidatorHelpers.IsTextLengthValid(irrevocableThirdBeneficiaryName))
                            {
                                failures.Add(new ValidationFailure("IrrevocableThirdBeneficiaryName", "Validation failed."));
                            }
                        }

                        // As in the other slots, the date of birth here is checked whenever option
                        // one or two is set.
                        if (!ValidatorHelpers.IsValidDateOfBirth(irrevocableThirdBeneficiaryDOB))
                        {
                            failures.Add(new ValidationFailure("IrrevocableThirdBeneficiaryDOB", "Validation failed."));
                        }

                        // As above, business identification for this slot is required only for an
                        // exact "LE" title.
                        if (irrevocableThirdBeneficiaryTitle == "LE")
                        {
                            if (string.IsNullOrEmpty(irrevocableThirdBeneficiaryBusinessIdentification) || !ValidatorHelpers.IsTextLengthValid(irrevocableThirdBeneficiaryBusinessIdentification))
                            {
                                failures.Add(new ValidationFailure("IrrevocableThirdBeneficiaryBusinessIdentification", "Validation failed."));
                            }
                        }
                    }


                    // This flag is required only when both earlier add flags were "YES"; if either
                    // of them holds anything else, this flag is never checked.
                    if (string.IsNullOrEmpty(addFourthIrrevocableBeneficiary) || !ValidatorHelpers.IsTextLengthValid(addFourthIrrevocableBeneficiary))
                    {
                        failures.Add(new ValidationFailure("AddFourthIrrevocableBeneficiary", "Validation failed."));
                    }

                    // The fourth slot is the deepest level, with no flag for a fifth, so nothing
                    // beyond this block is validated.
                    if (addFourthIrrevocableBeneficiary == "YES")
                    {
                        // Fourth-slot details follow the first slot's rules and are reported under
                        // the fourth slot's names.
                        if (irrevocableFourthBeneficiaryOptionOne || irrevocableFourthBeneficiaryOptionTwo)
                        {
                            if (string.IsNullOrEmpty(irrevocableFourthBeneficiaryTitle) || !ValidatorHelpers.IsTextLengthValid(irrevocableFourthBeneficiaryTitle))
                            {
                                failures.Add(new ValidationFailure("IrrevocableFourthBeneficiaryTitle", "Validation failed."));
                            }

                            if (string.IsNullOrEmpty(irrevocableFourthBeneficiaryPercent) || !ValidatorHelpers.IsTextLengthValid(irrevocableFourthBeneficiaryPercent))
                            {
                                failures.Add(new ValidationFailure("IrrevocableFourthBeneficiaryPercent", "Validation failed."));
                            }

                            if (string.IsNullOrEmpty(irrevocableFourthBeneficiaryCorporateName) || !ValidatorHelpers.IsTextLengthValid(irrevocableFourthBeneficiaryCorporateName))
                            {
                                failures.Add(new ValidationFailure("IrrevocableFourthBeneficiaryCorporateName", "Validation failed."));
                            }

                            // As in the other slots, the not-applicable flag lets the fourth name
                            // stay empty.
                            if (!irrevocableFourthBeneficiaryNameNotApplicable)
                            {
                                if (string.IsNullOrEmpty(irrevocableFourthBeneficiaryName) || !ValidatorHelpers.IsTextLengthValid(irrevocableFourthBeneficiaryName))
                                {
                                    failures.Add(new ValidationFailure("IrrevocableFourthBeneficiaryName", "Validation failed."));
                                }
                            }


                            if (!ValidatorHelpers.IsValidDateOfBirth(irrevocableFourthBeneficiaryDOB))
                            {
                                failures.Add(new ValidationFailure("IrrevocableFourthBeneficiaryDOB", "Validation failed."));
                            }

                            // An exact "LE" title again gates business identification, this time
                            // for the fourth slot.
                            if (irrevocableFourthBeneficiaryTitle == "LE")
                            {
                                if (string.IsNullOrEmpty(irrevocableFourthBeneficiaryBusinessIdentification) || !ValidatorHelpers.IsTextLengthValid(irrevocableFourthBeneficiaryBusinessIdentification))
                                {
                                    failures.Add(new ValidationFailure("IrrevocableFourthBeneficiaryBusinessIdentification", "Validation failed."));
                                }
                            }
                        }
                    }
                }
            }


            // An empty list yields a result that FluentValidation treats as valid. Otherwise the
            // caller gets one entry per failing field, in the order the checks ran: the first
            // slot, then each add flag followed by the slot it opens.
            return new ValidationResult(failures);
        }
    }
}
