/*
 * Checks the single GPHPRIPSKID field of the general-policyholder section and returns a
 * FluentValidation result that holds at most one failure.
 */
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow;
using System.Collections.Generic;
using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PRIVALIO
{
    public class AppProcessGeneralPolicyholderLuxTagValidator : ITagSpecificValidator
    {
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            System.Collections.Generic.List<FluentValidation.Results.ValidationFailure> list = new System.Collections.Generic.List<FluentValidation.Results.ValidationFailure>();
        string r23= JsonHelpers.GetValue<string>(entity, "GPHPRIPSKID");
        // The short-circuit || fails a null or empty value before IsTextLengthValid is called. A
        // non-empty value must also pass that length check.
        if (string.IsNullOrEmpty(r23) || !ValidatorHelpers.IsTextLengthValid(r23))
            {
                list.Add(new FluentValidation.Results.ValidationFailure("GPHPRIPSKID", "Validation failed."));
            }
            // With no failures the list is empty, and the returned result counts as valid.
            return new FluentValidation.Results.ValidationResult(list);

        }

    }
}
