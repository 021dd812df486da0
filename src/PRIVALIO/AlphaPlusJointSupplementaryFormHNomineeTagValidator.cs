/*
 * Checks that the nominee, share and copy text fields of a SupplementaryFormH stay within the
 * length accepted by ValidatorHelpers.IsTextLengthValid. The constructor registers one rule per
 * field through the inherited RuleFor, and each rule is skipped when its field is null or empty,
 * so blank fields pass. Callers run all the rules through IsSatisfiedby, which passes the entity
 * to Validate and returns the FluentValidation result.
 */
using FluentValidation;
using Dalsalix.Zalvalor.DataDefination.Core.Workflow;
using Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow;
using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PRIVALIO
{
    public class AlphaPlusJointSupplementaryFormHNomineeTagValidator : ITagSpecificValidator<SupplementaryFormH>
    {
        public AlphaPlusJointSupplementaryFormHNomineeTagValidator()
        {
            // All 22 rules share this one message, so the property name on each failure, not its
            // text, shows which field was too long.
            var exceedLengthErrorMessage = "Maximum character limit exceeded.";

            // Each rule puts its When guard on the Must before it, so the length check runs only
            // for non-empty values. For example, null or "" gives no failure, while "   " is not
            // empty and is passed to IsTextLengthValid.
            RuleFor(p => p.FirstNomineeName).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.FirstNomineeName)).WithMessage(exceedLengthErrorMessage);
            RuleFor(p => p.FirstNomineeNRIC).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.FirstNomineeNRIC)).WithMessage(exceedLengthErrorMessage);
            RuleFor(p => p.FirstNomineeAddress).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.FirstNomineeAddress)).WithMessage(exceedLengthErrorMessage);
            RuleFor(p => p.FirstNomineeRelation).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.FirstNomineeRelation)).WithMessage(exceedLengthErrorMessage);
            // Share values are held as strings here, so only their length is checked, not whether
            // they parse as numbers.
            RuleFor(p => p.FirstNomineeShare).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.FirstNomineeShare)).WithMessage(exceedLengthErrorMessage);
            RuleFor(p => p.SecondNomineeName).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.SecondNomineeName)).WithMessage(exceedLengthErrorMessage);
            RuleFor(p => p.SecondNomineeNRIC).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.SecondNomineeNRIC)).WithMessage(exceedLengthErrorMessage);
            RuleFor(p => p.SecondNomineeAddress).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.SecondNomineeAddress)).WithMessage(exceedLengthErrorMessage);
            RuleFor(p => p.SecondNomineeRelation).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.SecondNomineeRelation)).WithMessage(exceedLengthErrorMessage);
            RuleFor(p => p.SecondNomineeShare).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.SecondNomineeShare)).WithMessage(exceedLengthErrorMessage);
            // The third and fourth nominee rules repeat the same guard and check. An unused
            // nominee slot left blank therefore adds no failure.
            RuleFor(p => p.ThirdNomineeName).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.ThirdNomineeName)).WithMessage(exceedLengthErrorMessage);
            RuleFor(p => p.ThirdNomineeNRIC).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.ThirdNomineeNRIC)).WithMessage(exceedLengthErrorMessage);
            RuleFor(p => p.ThirdNomineeAddress).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.ThirdNomineeAddress)).WithMessage(exceedLengthErrorMessage);
            RuleFor(p => p.ThirdNomineeRelation).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.ThirdNomineeRelation)).WithMessage(exceedLengthErrorMessage);
            RuleFor(p => p.ThirdNomineeShare).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.ThirdNomineeShare)).WithMessage(exceedLengthErrorMessage);
            RuleFor(p => p.FourthNomineeName).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.FourthNomineeName)).WithMessage(exceedLengthErrorMessage);
            RuleFor(p => p.FourthNomineeNRIC).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.FourthNomineeNRIC)).WithMessage(exceedLengthErrorMessage);
            RuleFor(p => p.FourthNomineeAddress).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.FourthNomineeAddress)).WithMessage(exceedLengthErrorMessage);
            RuleFor(p => p.FourthNomineeRelation).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.FourthNomineeRelation)).WithMessage(exceedLengthErrorMessage);
            RuleFor(p => p.FourthNomineeShare).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.FourthNomineeShare)).WithMessage(exceedLengthErrorMessage);
            // Each rule stands alone, so TotalShare is only length-checked and is not compared
            // with the four nominee share fields.
            RuleFor(p => p.TotalShare).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.TotalShare)).WithMessage(exceedLengthErrorMessage);
            // AdditionalCopyValue follows the same pattern as the nominee fields: it is skipped
            // when empty and length-checked otherwise.
            RuleFor(p => p.AdditionalCopyValue).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.AdditionalCopyValue)).WithMessage(exceedLengthErrorMessage);
        }


        /// <summary>
        /// This is the entry point for the tag validator. Validate runs every rule registered in
        /// the constructor and collects one failure for each overlong field, so IsValid on the
        /// result is true only when no checked field exceeds the limit.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(SupplementaryFormH entity)
        {
            return Validate(entity);
        }
    }
}
