/*
 * Checks the first and second trustee fields of a SupplementaryFormH entity. The constructor
 * registers one FluentValidation rule per field, and IsSatisfiedby runs them all through Validate
 * and returns the collected failures. Each rule fires only when its value is non-empty, so blank
 * fields pass. Text fields use a shared length helper, and the two date-of-birth fields use a
 * shared date helper.
 */
using FluentValidation;
using Dalsalix.Zalvalor.DataDefination.Core.Workflow;
using Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow;
using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PRIVALIO
{
    public class AlphaPlusJointSupplementaryFormHTrusteeTagValidator : ITagSpecificValidator<SupplementaryFormH>
    {
        public AlphaPlusJointSupplementaryFormHTrusteeTagValidator()
        {
            // All eighteen rules share this text, so a failure is told apart by the property name
            // FluentValidation attaches to it.
            string errorValidation = "Maximum character limit exceeded.";

            // The When guard skips null or empty names, so an absent first trustee name is
            // accepted and only a supplied value must pass IsTextLengthValid.
            RuleFor(p => p.FirstTrusteeName).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.FirstTrusteeName)).WithMessage(errorValidation);
            RuleFor(p => p.FirstTrusteeNRIC).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.FirstTrusteeNRIC)).WithMessage(errorValidation);
            // The date of birth is checked through its string form: the rule is skipped when
            // ToString yields an empty string, and otherwise IsValidDate judges that text.
            RuleFor(p => p.FirstTrusteeDOB.ToString()).Must(ValidatorHelpers.IsValidDate).When(p => !string.IsNullOrEmpty(p.FirstTrusteeDOB.ToString())).WithMessage(errorValidation);
            RuleFor(p => p.FirstTrusteeUniqueEntity).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.FirstTrusteeUniqueEntity)).WithMessage(errorValidation);
            // The date of incorporation is held as text and gets only the length check, not the
            // date check used for the date of birth.
            RuleFor(p => p.FirstTrusteeDateOfIncorporation).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.FirstTrusteeDateOfIncorporation)).WithMessage(errorValidation);
            RuleFor(p => p.FirstTrusteeAddress).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.FirstTrusteeAddress)).WithMessage(errorValidation);
            RuleFor(p => p.FirstTrusteeTelephone).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.FirstTrusteeTelephone)).WithMessage(errorValidation);
            RuleFor(p => p.FirstTrusteeCompanyName).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.FirstTrusteeCompanyName)).WithMessage(errorValidation);
            RuleFor(p => p.FirstTrusteeCompanyDesignation).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.FirstTrusteeCompanyDesignation)).WithMessage(errorValidation);

            // The second-trustee block repeats the first field for field, with the same helpers
            // and the same empty-value guards.
            RuleFor(p => p.SecondTrusteeName).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.SecondTrusteeName)).WithMessage(errorValidation);
            RuleFor(p => p.SecondTrusteeNRIC).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.SecondTrusteeNRIC)).WithMessage(errorValidation);
            RuleFor(p => p.SecondTrusteeDOB.ToString()).Must(ValidatorHelpers.IsValidDate).When(p => !string.IsNullOrEmpty(p.SecondTrusteeDOB.ToString())).WithMessage(errorValidation);
            RuleFor(p => p.SecondTrusteeUniqueEntity).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.SecondTrusteeUniqueEntity)).WithMessage(errorValidation);
            RuleFor(p => p.SecondTrusteeDateOfIncorporation).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.SecondTrusteeDateOfIncorporation)).WithMessage(errorValidation);
            RuleFor(p => p.SecondTrusteeAddress).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.SecondTrusteeAddress)).WithMessage(errorValidation);
            RuleFor(p => p.SecondTrusteeTelephone).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.SecondTrusteeTelephone)).WithMessage(errorValidation);
            RuleFor(p => p.SecondTrusteeCompanyName).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.SecondTrusteeCompanyName)).WithMessage(errorValidation);
            RuleFor(p => p.SecondTrusteeCompanyDesignation).Must(ValidatorHelpers.IsTextLengthValid).When(p => !string.IsNullOrEmpty(p.SecondTrusteeCompanyDesignation)).WithMessage(errorValidation);
        }

        /// <summary>
        /// The result's IsValid is true when no rule failed, and its Errors list holds one entry
        /// per failing field.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(SupplementaryFormH entity)
        {
            return Validate(entity);
        }
    }

}
