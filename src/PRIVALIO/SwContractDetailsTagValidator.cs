/*
 * Checks the contract-details fields of an entity and returns a FluentValidation result listing
 * every field that failed, keyed by the same name used to read it. Each field is tested on its
 * own, so one bad value never hides another. The two transfer fields are required only when the
 * payment method selects both of them.
 */
using System.Collections.Generic;
using FluentValidation.Results;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow;
using Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PRIVALIO
{
    public class SwContractDetailsTagValidator : Dalsalix.Zalvalor.TagValidator.ITagSpecificValidator
    {
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            var failures = new List<ValidationFailure>();

            // Values are read up front by field name, and the strings below reuse those names as
            // failure property names, so renaming one key means changing both places.
            var startDate = entity.GetValue<System.DateTime>("ContractDetailsStartDate");
            var duration = entity.GetValue<string>("ContractDetailsDuration");
            var premiumAmount = entity.GetValue<string>("ContractDetailsPremiumAmount");
            var swissFederal = entity.GetValue<string>("ContractDetailsSwissFederal");
            var totalPayable = entity.GetValue<string>("ContractDetailsTotalPayable");
            var paymentMethod = entity.GetValue<string>("ContractDetailsPaymentMethod");
            var bankTransfer = entity.GetValue<string>("ContractDetailsBankTransfer");
            var assetTransfer = entity.GetValue<string>("ContractDetailsAssetTransfer");

            if (!ValidatorHelpers.IsValidDateTime(startDate))
            {
                failures.Add(new ValidationFailure("ContractDetailsStartDate", "Validation failed."));
            }

            // Each text field fails when null or empty before the helper length check runs, so the
            // helper never sees a null or empty value; all failures carry the same message and
            // differ only in property name.
            if (string.IsNullOrEmpty(duration) || !ValidatorHelpers.IsTextLengthValid(duration))
            {
                failures.Add(new ValidationFailure("ContractDetailsDuration", "Validation failed."));
            }

            if (string.IsNullOrEmpty(premiumAmount) || !ValidatorHelpers.IsTextLengthValid(premiumAmount))
            {
                failures.Add(new ValidationFailure("ContractDetailsPremiumAmount", "Validation failed."));
            }

            if (string.IsNullOrEmpty(swissFederal) || !ValidatorHelpers.IsTextLengthValid(swissFederal))
            {
                failures.Add(new ValidationFailure("ContractDetailsSwissFederal", "Validation failed."));
            }

            if (string.IsNullOrEmpty(totalPayable) || !ValidatorHelpers.IsTextLengthValid(totalPayable))
            {
                failures.Add(new ValidationFailure("ContractDetailsTotalPayable", "Validation failed."));
            }

            if (string.IsNullOrEmpty(paymentMethod) || !ValidatorHelpers.IsTextLengthValid(paymentMethod))
            {
                failures.Add(new ValidationFailure("ContractDetailsPaymentMethod", "Validation failed."));
            }

            // The comparison is exact and case-sensitive, so "both" or a null payment method skips
            // the transfer checks; a null method has already produced a PaymentMethod failure
            // above.
            if (paymentMethod == "Both")
            {
                if (string.IsNullOrEmpty(bankTransfer) || !ValidatorHelpers.IsTextLengthValid(bankTransfer))
                {
                    failures.Add(new ValidationFailure("ContractDetailsBankTransfer", "Validation failed."));
                }

                if (string.IsNullOrEmpty(assetTransfer) || !ValidatorHelpers.IsTextLengthValid(assetTransfer))
                {
                    failures.Add(new ValidationFailure("ContractDetailsAssetTransfer", "Validation failed."));
                }
            }


            // With no failures the result holds an empty error list, which FluentValidation treats
            // as valid.
            return new ValidationResult(failures);
        }

    }
}
