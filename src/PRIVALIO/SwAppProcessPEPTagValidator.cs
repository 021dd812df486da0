/*
 * Checks a politically-exposed-person section of an entity. It reads flags and text fields by key
 * through JsonHelpers, requires at least one of four flags to be set, and for each of the three
 * role flags that is set requires that role's detail fields. Every rule appends to one shared
 * failure list and none stops early, so the caller sees every problem at once. The role flags are
 * independent, so several detail groups can be demanded together, while KYCNoPEP satisfies only
 * the first rule and demands no fields.
 */
namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PRIVALIO
{
    using System;
    using System.Collections.Generic;
    using Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow;
    using Dalsalix.Zalvalor.Entity;
    using Dalsalix.Zalvalor.TagValidator;
    using FluentValidation.Results;

    public class SwAppProcessPEPTagValidator : ITagSpecificValidator
    {
        /// <summary>
        /// All values are read before any rule runs, and no rule depends on another's outcome, so
        /// the order of the rules only affects the order of the failures. With all four flags false
        /// the result has exactly one failure, since each detail block is gated by its own flag.
        /// </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            var validationResults = new List<ValidationFailure>();

            // Values are fetched by JSON key name, and the same keys are reused as the property
            // names in the failures, so renaming a field means changing both strings.
            var kYCNoPEP = JsonHelpers.GetValue<bool>(entity, "KYCNoPEP");
            var kYCPEPIsPolicyholder = JsonHelpers.GetValue<bool>(entity, "KYCPEPIsPolicyholder");
            var applicableSpecify = JsonHelpers.GetValue<string>(entity, "ApplicableSpecifyFirst");
            var kYCPEPPolicyholderDuration = JsonHelpers.GetValue<string>(entity, "KYCPEPPolicyholderDuration");
            var kYCPEPPolicyholderCountry = JsonHelpers.GetValue<string>(entity, "KYCPEPPolicyholderCountry");
            var kYCPEPPolicyholderOrganisation = JsonHelpers.GetValue<string>(entity, "KYCPEPPolicyholderOrganisation");
            var kYCPEPIsBeneficialOwner = JsonHelpers.GetValue<bool>(entity, "KYCPEPIsBeneficialOwner");
            // The three ApplicableSpecify keys used are First, Second and Fifth, paired with the
            // policyholder, beneficial-owner and relative blocks.
            var applicableSpecify2 = JsonHelpers.GetValue<string>(entity, "ApplicableSpecifySecond");
            var kYCPEPBeneficialOwnerDuration = JsonHelpers.GetValue<string>(entity, "KYCPEPBeneficialOwnerDuration");
            var kYCPEPBeneficialOwnerCountry = JsonHelpers.GetValue<string>(entity, "KYCPEPBeneficialOwnerCountry");
            var kYCPEPBeneficialOwnerOrganisation = JsonHelpers.GetValue<string>(entity, "KYCPEPBeneficialOwnerOrganisation");
            var kYCPEPIsRelative = JsonHelpers.GetValue<bool>(entity, "KYCPEPIsRelative");
            var applicableSpecify3 = JsonHelpers.GetValue<string>(entity, "ApplicableSpecifyFifth");
            var kYCPoliticallyExposedPersonDuration = JsonHelpers.GetValue<string>(entity, "KYCPoliticallyExposedPersonDuration");
            var kYCPoliticallyExposedPersonCountry = JsonHelpers.GetValue<string>(entity, "KYCPoliticallyExposedPersonCountry");
            var kYCPoliticallyExposedPersonOrganisation = JsonHelpers.GetValue<string>(entity, "KYCPoliticallyExposedPersonOrganisation");
            var kYCPoliticallyExposedPersonFirstName = JsonHelpers.GetValue<string>(entity, "KYCPoliticallyExposedPersonFirstName");
            // Date of birth is read as a DateTime rather than text, so below it gets
            // IsValidDateTime instead of the null-or-empty and length test used for strings.
            var kYCPoliticallyExposedPersondateOfBirth = JsonHelpers.GetValue<DateTime>(entity, "KYCPoliticallyExposedPersondateOfBirth");
            var kYCPoliticallyExposedPersonNationality = JsonHelpers.GetValue<string>(entity, "KYCPoliticallyExposedPersonNationality");
            var kYCPoliticallyExposedPersonRelationship = JsonHelpers.GetValue<string>(entity, "KYCPoliticallyExposedPersonRelationship");

            var YESNOValues = new List<string>(){
            "YES",
            "NO",
            };
            var YESNOValues2 = new List<string>(){
            "Yes",
            "No",
            };
            var YESNOValues3 = new List<string>(){
            "yes",
            "no",
            };

            // Example: KYCNoPEP true and the other three false passes here, and with no role flag
            // set the method returns an empty list.
            if (!kYCNoPEP && !kYCPEPIsPolicyholder && !kYCPEPIsBeneficialOwner && !kYCPEPIsRelative)
            {
                // One failure names all four keys in a single comma-joined property string, so a
                // consumer looking up failures by one exact key will not find it.
                validationResults.Add(new ValidationFailure("KYCNoPEP, KYCPEPIsPolicyholder, KYCPEPIsBeneficialOwner, KYCPEPIsRelative", "Validation failed, Please atleast check one"));
            }

            // Each check short-circuits: a null or empty value fails without calling
            // IsTextLengthValid, a non-empty one fails only if that helper rejects it, and each
            // field adds at most one failure.
            if (kYCPEPIsPolicyholder)
            {
                if (string.IsNullOrEmpty(applicableSpecify) || !ValidatorHelpers.IsTextLengthValid(applicableSpecify))
                {
                    validationResults.Add(new ValidationFailure("ApplicableSpecifyFirst", "Validation failed."));
                }

                if (string.IsNullOrEmpty(kYCPEPPolicyholderDuration) || !ValidatorHelpers.IsTextLengthValid(kYCPEPPolicyholderDuration))
                {
                    validationResults.Add(new ValidationFailure("KYCPEPPolicyholderDuration", "Validation failed."));
                }

                if (string.IsNullOrEmpty(kYCPEPPolicyholderCountry) || !ValidatorHelpers.IsTextLengthValid(kYCPEPPolicyholderCountry))
                {
                    validationResults.Add(new ValidationFailure("KYCPEPPolicyholderCountry", "Validation failed."));
                }

                if (string.IsNullOrEmpty(kYCPEPPolicyholderOrganisation) || !ValidatorHelpers.IsTextLengthValid(kYCPEPPolicyholderOrganisation))
                {
                    validationResults.Add(new ValidationFailure("KYCPEPPolicyholderOrganisation", "Validation failed."));
                }
            }

            // Mirrors the policyholder block with its own keys, so setting both flags demands all
            // eight fields.
            if (kYCPEPIsBeneficialOwner)
            {
                if (string.IsNullOrEmpty(applicableSpecify2) || !ValidatorHelpers.IsTextLengthValid(applicableSpecify2))
                {
                    validationResults.Add(new ValidationFailure("ApplicableSpecifySecond", "Validation failed."));
                }

                if (string.IsNullOrEmpty(kYCPEPBeneficialOwnerDuration) || !ValidatorHelpers.IsTextLengthValid(kYCPEPBeneficialOwnerDuration))
                {
                    validationResults.Add(new ValidationFailure("KYCPEPBeneficialOwnerDuration", "Validation failed."));
                }

                if (string.IsNullOrEmpty(kYCPEPBeneficialOwnerCountry) || !ValidatorHelpers.IsTextLengthValid(kYCPEPBeneficialOwnerCountry))
                {
                    validationResults.Add(new ValidationFailure("KYCPEPBeneficialOwnerCountry", "Validation failed."));
                }

                if (string.IsNullOrEmpty(kYCPEPBeneficialOwnerOrganisation) || !ValidatorHelpers.IsTextLengthValid(kYCPEPBeneficialOwnerOrganisation))
                {
                    validationResults.Add(new ValidationFailure("KYCPEPBeneficialOwnerOrganisation", "Validation failed."));
                }
            }

            // Adds first name, date of birth, nationality and relationship to the four fields the
            // other roles require, so this block alone can add eight failures.
            if (kYCPEPIsRelative)
            {
                if (string.IsNullOrEmpty(applicableSpecify3) || !ValidatorHelpers.IsTextLengthValid(applicableSpecify3))
                {
                    validationResults.Add(new ValidationFailure("ApplicableSpecifyFifth", "Validation failed."));
                }

                if (string.IsNullOrEmpty(kYCPoliticallyExposedPersonDuration) || !ValidatorHelpers.IsTextLengthValid(kYCPoliticallyExposedPersonDuration))
                {
                    validationResults.Add(new ValidationFailure("KYCPoliticallyExposedPersonDuration", "Validation failed."));
                }

                if (string.IsNullOrEmpty(kYCPoliticallyExposedPersonCountry) || !ValidatorHelpers.IsTextLengthValid(kYCPoliticallyExposedPersonCountry))
                {
                    validationResults.Add(new ValidationFailure("KYCPoliticallyExposedPersonCountry", "Validation failed."));
                }

                if (string.IsNullOrEmpty(kYCPoliticallyExposedPersonOrganisation) || !ValidatorHelpers.IsTextLengthValid(kYCPoliticallyExposedPersonOrganisation))
                {
                    validationResults.Add(new ValidationFailure("KYCPoliticallyExposedPersonOrganisation", "Validation failed."));
                }

                if (string.IsNullOrEmpty(kYCPoliticallyExposedPersonFirstName) || !ValidatorHelpers.IsTextLengthValid(kYCPoliticallyExposedPersonFirstName))
                {
                    validationResults.Add(new ValidationFailure("KYCPoliticallyExposedPersonFirstName", "Validation failed."));
                }

                // There is no emptiness test here: whether a missing or default date fails is
                // decided entirely by IsValidDateTime.
                if (!ValidatorHelpers.IsValidDateTime(kYCPoliticallyExposedPersondateOfBirth))
                {
                    validationResults.Add(new ValidationFailure("KYCPoliticallyExposedPersondateOfBirth", "Validation failed."));
                }

                if (string.IsNullOrEmpty(kYCPoliticallyExposedPersonNationality) || !ValidatorHelpers.IsTextLengthValid(kYCPoliticallyExposedPersonNationality))
                {
                    validationResults.Add(new ValidationFailure("KYCPoliticallyExposedPersonNationality", "Validation failed."));
                }

                if (string.IsNullOrEmpty(kYCPoliticallyExposedPersonRelationship) || !ValidatorHelpers.IsTextLengthValid(kYCPoliticallyExposedPersonRelationship))
                {
                    validationResults.Add(new ValidationFailure("KYCPoliticallyExposedPersonRelationship", "Validation failed."));
                }
            }

            // FluentValidation reports the result valid only when the list is empty. At most 16
            // failures are possible, when all three role flags are set and every field fails,
            // because the at-least-one rule then already holds.
            return new ValidationResult(validationResults);
        }
    }
}
