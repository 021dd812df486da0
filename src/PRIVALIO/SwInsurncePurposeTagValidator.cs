/*
 * Requires that at least one of two purpose flags on the entity is set, and returns a one-failure
 * result otherwise.
 */
using System.Collections.Generic;
using FluentValidation.Results;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow;
using Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PRIVALIO
{
    public class SwInsurncePurposeTagValidator : Dalsalix.Zalvalor.TagValidator.ITagSpecificValidator
    {
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            var failures = new List<ValidationFailure>();
            var POIRetirement = entity.GetValue<bool>("POIRetirement");
            var POIAccrual = entity.GetValue<bool>("POIAccrual");

            // Both flags being false is the only failing case, and the failure is reported under a
            // combined name rather than either flag, so callers that map errors to fields must use
            // that key.
            if (!POIRetirement && !POIAccrual)
            {
                failures.Add(new ValidationFailure("POIRetirementPOIAccrual", "Validation failed."));
            }


            return new ValidationResult(failures);
        }
    }
}
