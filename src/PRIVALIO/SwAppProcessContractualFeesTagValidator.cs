/*
 * Checks four fee amounts on an entity, each read as a string from its JSON by key. An amount
 * fails if it is null, empty or rejected by ValidatorHelpers.IsNumberLengthValid. The four checks
 * run independently, so one result can carry up to four failures, and an entity whose four amounts
 * all pass yields a result with an empty failure list.
 */
using FluentValidation.Results;
using Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow;
using Dalsalix.Zalvalor.TagValidator;
using System.Collections.Generic;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PRIVALIO
{
    public class SwAppProcessContractualFeesTagValidator : ITagSpecificValidator
    {
        public override ValidationResult IsSatisfiedby(Entity.EntityBase entity)
        {
            List<ValidationFailure> validationFailures = new List<ValidationFailure>();

            // Each local has exactly the name of its JSON key, so nameof on the local gives the
            // failure the same property name as the key. Renaming a local changes the reported
            // name even though the lookup string stays the same.
            string AcquisitionCostsAmount = JsonHelpers.GetValue<string>(entity, "AcquisitionCostsAmount");
            string AcquisitionCostsAmountOther = JsonHelpers.GetValue<string>(entity, "AcquisitionCostsAmountOther");
            string AnnualContractAmount = JsonHelpers.GetValue<string>(entity, "AnnualContractAmount");
            string AnnualContractAmountOther = JsonHelpers.GetValue<string>(entity, "AnnualContractAmountOther");

            // The null-or-empty test comes first and || stops at the first true test, so the
            // length helper only ever gets a non-empty string; a value of "" fails here without
            // reaching it.
            if (string.IsNullOrEmpty(AcquisitionCostsAmount) || !ValidatorHelpers.IsNumberLengthValid(AcquisitionCostsAmount))
            {
                validationFailures.Add(new ValidationFailure(nameof(AcquisitionCostsAmount), "Validation failed."));
            }
            if (string.IsNullOrEmpty(AcquisitionCostsAmountOther) || !ValidatorHelpers.IsNumberLengthValid(AcquisitionCostsAmountOther))
            {
                validationFailures.Add(new ValidationFailure(nameof(AcquisitionCostsAmountOther), "Validation failed."));
            }
            if (string.IsNullOrEmpty(AnnualContractAmount) || !ValidatorHelpers.IsNumberLengthValid(AnnualContractAmount))
            {
                validationFailures.Add(new ValidationFailure(nameof(AnnualContractAmount), "Validation failed."));
            }
            if (string.IsNullOrEmpty(AnnualContractAmountOther) || !ValidatorHelpers.IsNumberLengthValid(AnnualContractAmountOther))
            {
                validationFailures.Add(new ValidationFailure(nameof(AnnualContractAmountOther), "Validation failed."));
            }

            return new ValidationResult(validationFailures);
        }
    }
}
