/*
 * Checks three free-text due diligence fields against the shared length rule from ValidatorHelpers
 * and reports each oversized one by its field name.
 */
using FluentValidation.Results;
using Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.TagValidator;
using System.Collections.Generic;

/// <summary>
/// for form Due deligence activity
/// </summary>
namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PRIVALIO.AlphaPlusJointValidation
{
    public class AppFormDueDeligenceActivityTagValidator : ITagSpecificValidator
    {
        readonly string[] firstPolicyHolderTextFields = new string[] {"DDalphaPlusJointDueDiligenceProvdeMore2", "DDalphaPlusJointDueDiligenceProvdeMore3", "DDalphaPlusJointDueDiligenceProvdeMore4"};

        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            List<ValidationFailure> errors = new List<ValidationFailure>();

            foreach (string x in firstPolicyHolderTextFields)
            {
                string stringValue = JsonHelpers.GetValue<string>(entity, x);
                // A null or empty value is not checked, so these fields may be left blank.
                if (!string.IsNullOrEmpty(stringValue) && !ValidatorHelpers.IsTextLengthValid(stringValue))
                {
                    errors.Add(new ValidationFailure(x, "Maximum character exceeded."));
                }
            }
            // The result is valid when no listed field is too long; otherwise it holds one failure
            // per offending field.
            return new ValidationResult(errors);
        }
    }
}
