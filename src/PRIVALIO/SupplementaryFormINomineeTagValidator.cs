/*
 * Checks the text fields of a SupplementaryFormI nominee section for length and reports each field
 * that fails. The constructor registers one rule per field, and IsSatisfiedby runs them all
 * through the inherited Validate call. Each rule delegates the length test to
 * ValidatorHelpers.IsTextLengthValid. Each rule runs only when its field holds text. Every failure
 * carries the same "Maximum character exceeded." message, so the failing property name is the only
 * thing that tells two failures apart.
 */
using FluentValidation;
using Dalsalix.Zalvalor.DataDefination.Core.Workflow;
using Dalsalix.Zalvalor.TagValidator;
using Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PRIVALIO
{
    /// <summary>
    /// Tag-specific validator for the nominee fields of SupplementaryFormI. RuleFor and Validate
    /// are used unqualified, so they come from the base type. The only override here is
    /// IsSatisfiedby.
    /// </summary>
    public class SupplementaryFormINomineeTagValidator : Dalsalix.Zalvalor.TagValidator.ITagSpecificValidator<SupplementaryFormI>
    {
        /// <summary>
        /// All rules are registered once, when the validator is constructed, and reused for every
        /// entity it validates. A new nominee field gets no check until a matching RuleFor line is
        /// added here.
        /// </summary>
        public SupplementaryFormINomineeTagValidator() 
        {
            // One message is shared by every rule below. Changing this string changes the text of
            // every length error this validator produces.
            string customMessage = "Maximum character exceeded.";
            // The When guard skips the rule for null or empty text, so an unfilled field always
            // passes and IsTextLengthValid only ever sees a non-empty string. For example, an
            // entity whose NomineeFirstNomineeIs is "" gives no error for this property. A value
            // that IsTextLengthValid rejects gives one error, tied to NomineeFirstNomineeIs, with
            // the shared message.
            RuleFor(p => p.NomineeFirstNomineeIs).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.NomineeFirstNomineeIs)).WithMessage(customMessage);
            // Both the Individual and NotIndividual field sets of a nominee are checked whatever
            // NomineeFirstNomineeIs holds. No rule here ties one set to the value of the Is field;
            // each field stands on its own.
            RuleFor(p => p.NomineeFirstNomineeIndividualName).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.NomineeFirstNomineeIndividualName)).WithMessage(customMessage);
            RuleFor(p => p.NomineeFirstNomineeIndividualNRIC).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.NomineeFirstNomineeIndividualNRIC)).WithMessage(customMessage);
            RuleFor(p => p.NomineeFirstNomineeIndividualAddress).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.NomineeFirstNomineeIndividualAddress)).WithMessage(customMessage);
            RuleFor(p => p.NomineeFirstNomineeIndividualShare).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.NomineeFirstNomineeIndividualShare)).WithMessage(customMessage);
            RuleFor(p => p.NomineeFirstNomineeNotIndividualName).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.NomineeFirstNomineeNotIndividualName)).WithMessage(customMessage);
            RuleFor(p => p.NomineeFirstNomineeNotIndividualUniqueEntity).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.NomineeFirstNomineeNotIndividualUniqueEntity)).WithMessage(customMessage);
            RuleFor(p => p.NomineeFirstNomineeNotIndividualAddress).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.NomineeFirstNomineeNotIndividualAddress)).WithMessage(customMessage);
            RuleFor(p => p.NomineeFirstNomineeNotIndividualShare).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.NomineeFirstNomineeNotIndividualShare)).WithMessage(customMessage);

            // The second nominee block repeats the first block's nine fields and guard pattern
            // field for field. A change to one nominee's rules has to be copied into all four
            // blocks to keep them alike.
            RuleFor(p => p.NomineeSecondNomineeIs).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.NomineeSecondNomineeIs)).WithMessage(customMessage);
            RuleFor(p => p.NomineeSecondNomineeIndividualName).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.NomineeSecondNomineeIndividualName)).WithMessage(customMessage);
            RuleFor(p => p.NomineeSecondNomineeIndividualNRIC).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.NomineeSecondNomineeIndividualNRIC)).WithMessage(customMessage);
            RuleFor(p => p.NomineeSecondNomineeIndividualAddress).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.NomineeSecondNomineeIndividualAddress)).WithMessage(customMessage);
            RuleFor(p => p.NomineeSecondNomineeIndividualShare).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.NomineeSecondNomineeIndividualShare)).WithMessage(customMessage);
            RuleFor(p => p.NomineeSecondNomineeNotIndividualName).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.NomineeSecondNomineeNotIndividualName)).WithMessage(customMessage);
            RuleFor(p => p.NomineeSecondNomineeNotIndividualUniqueEntity).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.NomineeSecondNomineeNotIndividualUniqueEntity)).WithMessage(customMessage);
            RuleFor(p => p.NomineeSecondNomineeNotIndividualAddress).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.NomineeSecondNomineeNotIndividualAddress)).WithMessage(customMessage);
            RuleFor(p => p.NomineeSecondNomineeNotIndividualShare).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.NomineeSecondNomineeNotIndividualShare)).WithMessage(customMessage);

            // Third nominee block, with the same nine fields and the same skip-when-empty guard as
            // the blocks above.
            RuleFor(p => p.NomineeThirdNomineeIs).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.NomineeThirdNomineeIs)).WithMessage(customMessage);
            RuleFor(p => p.NomineeThirdNomineeIndividualName).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.NomineeThirdNomineeIndividualName)).WithMessage(customMessage);
            RuleFor(p => p.NomineeThirdNomineeIndividualNRIC).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.NomineeThirdNomineeIndividualNRIC)).WithMessage(customMessage);
            RuleFor(p => p.NomineeThirdNomineeIndividualAddress).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.NomineeThirdNomineeIndividualAddress)).WithMessage(customMessage);
            RuleFor(p => p.NomineeThirdNomineeIndividualShare).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.NomineeThirdNomineeIndividualShare)).WithMessage(customMessage);
            RuleFor(p => p.NomineeThirdNomineeNotIndividualName).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.NomineeThirdNomineeNotIndividualName)).WithMessage(customMessage);
            RuleFor(p => p.NomineeThirdNomineeNotIndividualUniqueEntity).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.NomineeThirdNomineeNotIndividualUniqueEntity)).WithMessage(customMessage);
            RuleFor(p => p.NomineeThirdNomineeNotIndividualAddress).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.NomineeThirdNomineeNotIndividualAddress)).WithMessage(customMessage);
            RuleFor(p => p.NomineeThirdNomineeNotIndividualShare).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.NomineeThirdNomineeNotIndividualShare)).WithMessage(customMessage);

            // Fourth and last nominee block. Each of the four nominee blocks contributes nine
            // rules, so the nominee fields account for thirty-six rules in all.
            RuleFor(p => p.NomineeFourthNomineeIs).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.NomineeFourthNomineeIs)).WithMessage(customMessage);
            RuleFor(p => p.NomineeFourthNomineeIndividualName).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.NomineeFourthNomineeIndividualName)).WithMessage(customMessage);
            RuleFor(p => p.NomineeFourthNomineeIndividualNRIC).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.NomineeFourthNomineeIndividualNRIC)).WithMessage(customMessage);
            RuleFor(p => p.NomineeFourthNomineeIndividualAddress).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.NomineeFourthNomineeIndividualAddress)).WithMessage(customMessage);
            RuleFor(p => p.NomineeFourthNomineeIndividualShare).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.NomineeFourthNomineeIndividualShare)).WithMessage(customMessage);
            RuleFor(p => p.NomineeFourthNomineeNotIndividualName).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.NomineeFourthNomineeNotIndividualName)).WithMessage(customMessage);
            RuleFor(p => p.NomineeFourthNomineeNotIndividualUniqueEntity).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.NomineeFourthNomineeNotIndividualUniqueEntity)).WithMessage(customMessage);
            RuleFor(p => p.NomineeFourthNomineeNotIndividualAddress).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.NomineeFourthNomineeNotIndividualAddress)).WithMessage(customMessage);
            RuleFor(p => p.NomineeFourthNomineeNotIndividualShare).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.NomineeFourthNomineeNotIndividualShare)).WithMessage(customMessage);

            // NomineeTotalShare is stored as text and only its length is checked. No rule compares
            // it with the individual share fields above, so any sum check has to live elsewhere.
            RuleFor(p => p.NomineeTotalShare).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.NomineeTotalShare)).WithMessage(customMessage);
            // NomineeAdditionalCopy is also checked only for length and is skipped when empty.
            RuleFor(p => p.NomineeAdditionalCopy).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.NomineeAdditionalCopy)).WithMessage(customMessage);
            // Only the first witness name is checked here. Like every other rule, an empty value
            // passes.
            RuleFor(p => p.NomineeFirstWitnessName).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.NomineeFirstWitnessName)).WithMessage(customMessage);
        }

        /// <summary>
        /// Entry point that callers use to run this tag's checks on one SupplementaryFormI. The
        /// result holds one error per failing field, and it is valid when every non-empty field
        /// passes IsTextLengthValid.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(SupplementaryFormI entity)
        {
            // Runs every rule registered in the constructor against the entity and returns the
            // collected result. No exception is thrown for failing fields; the failures are
            // reported only through the returned result.
            return Validate(entity);
        }
    }
    
}
