/*
 * Validates an entity's medical questionnaire answers. Five questions must be exactly "YES" or
 * "NO", and a "YES" makes their follow-up fields mandatory. IsSatisfiedby reads every value first,
 * then runs independent checks that each add a ValidationFailure named after the property, so one
 * call reports every failing field. Free-text follow-ups are capped at 2500 characters inline,
 * while the two third-party coverage amounts use ValidatorHelpers.IsNumberLengthValid.
 */
using System.Collections.Generic;
using Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow;
using Dalsalix.Zalvalor.Entity;
using FluentValidation.Results;
using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PRIVALIO
{
    /// <summary>
    /// Declares no fields, so the result depends only on the entity passed to IsSatisfiedby.
    /// </summary>
    public class SwAppProcessMedicalInformationTagValidator : ITagSpecificValidator
    {
        /// <summary>
        /// Never returns early: every check appends to one list, and that list becomes the returned
        /// result.
        /// </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            var validationFailures = new List<ValidationFailure>();

            // Every value, including the family-member count, is read as a string, so nothing in
            // this method is parsed as a number.
            var HealthCurrentlyMonitored = entity.GetValue<string>("HealthCurrentlyMonitored");
            var HealthCurrentlyMonitoredDoctor = entity.GetValue<string>("HealthCurrentlyMonitoredDoctor");
            var WorkRestrictedForHealth = entity.GetValue<string>("WorkRestrictedForHealth");
            var WorkRestrictedForHealthDoctor = entity.GetValue<string>("WorkRestrictedForHealthDoctor");
            var RegularlyPrescribed = entity.GetValue<string>("RegularlyPrescribed");
            var RegularlyPrescribedReason = entity.GetValue<string>("RegularlyPrescribedReason");
            var RegularlyPrescribedMedicine = entity.GetValue<string>("RegularlyPrescribedMedicine");
            var RegularlyPrescribedDoctor = entity.GetValue<string>("RegularlyPrescribedDoctor");
            var ThirdPartiesApplied = entity.GetValue<string>("ThirdPartiesApplied");
            var ThirdPartiesCoverageAmountValue = entity.GetValue<string>("ThirdPartiesCoverageAmountValue");
            var ThirdPartiesCoverageAmountPerYearValue = entity.GetValue<string>("ThirdPartiesCoverageAmountPerYearValue");
            var FamilyMemberDiedBeforeFiftyFive = entity.GetValue<string>("FamilyMemberDiedBeforeFiftyFive");
            var FamilyMemberDiedByDISEASES = entity.GetValue<string>("FamilyMemberDiedByDISEASES");
            var NoOfFamilyMemberDiedByDISEASES = entity.GetValue<string>("NoOfFamilyMemberDiedByDISEASES");
            // Case-sensitive yes/no codes; null, an empty string and "yes" all fail the membership
            // checks below.
            List<string> list = new List<string>{
                "YES",
                "NO"
            };
            // An invalid answer fails once here and skips its follow-ups, since they trigger only
            // on the exact string "YES".
            if (!list.Contains(HealthCurrentlyMonitored))
            {
                validationFailures.Add(new ValidationFailure("HealthCurrentlyMonitored", "Validation failed."));
            }
            // The follow-up must be non-empty and at most 2500 characters: a 2500-character value
            // passes, and 2501 fails. IsNullOrEmpty runs first, so Length is never read on null.
            if (HealthCurrentlyMonitored == "YES" && (string.IsNullOrEmpty(HealthCurrentlyMonitoredDoctor) || HealthCurrentlyMonitoredDoctor.Length > 2500))
            {
                validationFailures.Add(new ValidationFailure("HealthCurrentlyMonitoredDoctor", "Validation failed."));
            }
            if (!list.Contains(WorkRestrictedForHealth))
            {
                validationFailures.Add(new ValidationFailure("WorkRestrictedForHealth", "Validation failed."));
            }
            if (WorkRestrictedForHealth == "YES" && (string.IsNullOrEmpty(WorkRestrictedForHealthDoctor) || WorkRestrictedForHealthDoctor.Length > 2500))
            {
                validationFailures.Add(new ValidationFailure("WorkRestrictedForHealthDoctor", "Validation failed."));
            }
            if (!list.Contains(RegularlyPrescribed))
            {
                validationFailures.Add(new ValidationFailure("RegularlyPrescribed", "Validation failed."));
            }
            // A "YES" here requires three separate fields, each able to fail on its own, so this
            // one answer can add up to three failures.
            if (RegularlyPrescribed == "YES" && (string.IsNullOrEmpty(RegularlyPrescribedReason) || RegularlyPrescribedReason.Length > 2500))
            {
                validationFailures.Add(new ValidationFailure("RegularlyPrescribedReason", "Validation failed."));
            }
            if (RegularlyPrescribed == "YES" && (string.IsNullOrEmpty(RegularlyPrescribedMedicine) || RegularlyPrescribedMedicine.Length > 2500))
            {
                validationFailures.Add(new ValidationFailure("RegularlyPrescribedMedicine", "Validation failed."));
            }
            if (RegularlyPrescribed == "YES" && (string.IsNullOrEmpty(RegularlyPrescribedDoctor) || RegularlyPrescribedDoctor.Length > 2500))
            {
                validationFailures.Add(new ValidationFailure("RegularlyPrescribedDoctor", "Validation failed."));
            }
            if (!list.Contains(ThirdPartiesApplied))
            {
                validationFailures.Add(new ValidationFailure("ThirdPartiesApplied", "Validation failed."));
            }
            // Coverage amounts get the helper's number-length check instead of the 2500-character
            // cap, and they are not parsed.
            if (ThirdPartiesApplied == "YES" && (string.IsNullOrEmpty(ThirdPartiesCoverageAmountValue) || !ValidatorHelpers.IsNumberLengthValid(ThirdPartiesCoverageAmountValue)))
            {
                validationFailures.Add(new ValidationFailure("ThirdPartiesCoverageAmountValue", "Validation failed."));
            }
            if (ThirdPartiesApplied == "YES" && (string.IsNullOrEmpty(ThirdPartiesCoverageAmountPerYearValue) || !ValidatorHelpers.IsNumberLengthValid(ThirdPartiesCoverageAmountPerYearValue)))
            {
                validationFailures.Add(new ValidationFailure("ThirdPartiesCoverageAmountPerYearValue", "Validation failed."));
            }
            if (!list.Contains(FamilyMemberDiedBeforeFiftyFive))
            {
                validationFailures.Add(new ValidationFailure("FamilyMemberDiedBeforeFiftyFive", "Validation failed."));
            }
            // Both follow-ups get only the presence test and the 2500-character cap. The
            // family-member count is therefore not required to be numeric, and a value such as
            // "two" passes.
            if (FamilyMemberDiedBeforeFiftyFive == "YES" && (string.IsNullOrEmpty(FamilyMemberDiedByDISEASES) || FamilyMemberDiedByDISEASES.Length > 2500))
            {
                validationFailures.Add(new ValidationFailure("FamilyMemberDiedByDISEASES", "Validation failed."));
            }
            if (FamilyMemberDiedBeforeFiftyFive == "YES" && (string.IsNullOrEmpty(NoOfFamilyMemberDiedByDISEASES) || NoOfFamilyMemberDiedByDISEASES.Length > 2500))
            {
                validationFailures.Add(new ValidationFailure("NoOfFamilyMemberDiedByDISEASES", "Validation failed."));
            }
            // With no failures the returned result has no errors and counts as valid.
            return new ValidationResult(validationFailures);
        }
    }
}
