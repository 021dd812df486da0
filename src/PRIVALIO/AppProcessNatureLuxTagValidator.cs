/*
 * Validates a policy's nature section held in an entity. IsSatisfiedby reads every field it needs
 * up front with JsonHelpers.GetValue, runs a fixed sequence of checks, and returns a
 * FluentValidation ValidationResult built from the failures it collected. Each check fails a field
 * when the string is null, empty or rejected by ValidatorHelpers.IsTextLengthValid, and the
 * failure records the JSON key as its property name with the same generic message. Some fields are
 * always required; others are required only when a selector field holds a particular literal, such
 * as a currency type of "OTHER" or an advisory fees type naming a fund kind. No check stops the
 * method early, so one call reports every failing field in check order.
 */
using System.Collections.Generic;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.TagValidator;
using Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow;
using FluentValidation.Results;


namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PRIVALIO
{
    public class AppProcessNatureLuxTagValidator : ITagSpecificValidator
    {
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            // Failures accumulate here in the order the checks run below, and the same list is
            // handed to ValidationResult at the end.
            List<ValidationFailure> errors = new List<ValidationFailure>();
            
            // All values are read before any check so that the selector values are ready to gate
            // later checks. Local names do not always match keys: AAFIntermediaryType holds the
            // value read from "AnnualAdvisoryFeesTypeIntermediary".
            string Policytype = JsonHelpers.GetValue<string>(entity, "PolicyType");
            string Ncontractlaw = JsonHelpers.GetValue<string>(entity, "NContractLaw");
            string NCurrencyType = JsonHelpers.GetValue<string>(entity, "NCurrencyType");
            string NCurrencyTypeOther = JsonHelpers.GetValue<string>(entity, "NCurrencyTypeOther");
            string NInitialPremium = JsonHelpers.GetValue<string>(entity, "NInitialPremium");
            string NInitialCurrency = JsonHelpers.GetValue<string>(entity, "NInitialCurrency");
            // This is the only non-string read. It gates the NPurposeOfTheInsuranceOther check and
            // is not validated itself.
            bool NPurposeOfTheInsuranceOtherT = JsonHelpers.GetValue<bool>(entity, "NPurposeOfTheInsuranceOtherT");
            string NPurposeOfTheInsuranceOther = JsonHelpers.GetValue<string>(entity, "NPurposeOfTheInsuranceOther");
            string NInitialOnTheContract = JsonHelpers.GetValue<string>(entity, "NInitialOnTheContract");
            string NInitialOnTheContractValue = JsonHelpers.GetValue<string>(entity, "NInitialOnTheContractValue");
            string NIntermediaryInitialOnTheContract = JsonHelpers.GetValue<string>(entity, "NIntermediaryInitialOnTheContract");
            string NIntermediaryInitialOnTheContractValue = JsonHelpers.GetValue<string>(entity, "NIntermediaryInitialOnTheContractValue");
            string NDedicatedFunds = JsonHelpers.GetValue<string>(entity, "NDedicatedFunds");
            string NDedicatedFundsValue = JsonHelpers.GetValue<string>(entity, "NDedicatedFundsValue");
            string NExternalFunds = JsonHelpers.GetValue<string>(entity, "NExternalFunds");
            string NExternalFundsValue = JsonHelpers.GetValue<string>(entity, "NExternalFundsValue");
            string NInternalCollectiveInsuranceFunds = JsonHelpers.GetValue<string>(entity, "NInternalCollectiveInsuranceFunds");
            string NInternalCollectiveInsuranceFundsValue = JsonHelpers.GetValue<string>(entity, "NInternalCollectiveInsuranceFundsValue");
            string NIntermediaryOnTheContract = JsonHelpers.GetValue<string>(entity, "NIntermediaryOnTheContract");
            string NIntermediaryOnTheContractValue = JsonHelpers.GetValue<string>(entity, "NIntermediaryOnTheContractValue");
            string NIntermediaryDedicatedFunds = JsonHelpers.GetValue<string>(entity, "NIntermediaryDedicatedFunds");
            string NIntermediaryDedicatedFundsValue = JsonHelpers.GetValue<string>(entity, "NIntermediaryDedicatedFundsValue");
            string NIntermediaryExternalFunds = JsonHelpers.GetValue<string>(entity, "NIntermediaryExternalFunds");
            string NIntermediaryExternalFundsValue = JsonHelpers.GetValue<string>(entity, "NIntermediaryExternalFundsValue");
            string NIntermediaryInternalCollectiveInsuranceFunds = JsonHelpers.GetValue<string>(entity, "NIntermediaryInternalCollectiveInsuranceFunds");
            string NIntermediaryInternalCollectiveInsuranceFundsValue = JsonHelpers.GetValue<string>(entity, "NIntermediaryInternalCollectiveInsuranceFundsValue");
            string NSpecificInstruction = JsonHelpers.GetValue<string>(entity, "NSpecificInstruction");
            // AnnualAdvisoryFeesType, AnnualAdvisoryFeesTypeIntermediary and SpecificInstruction
            // serve only as selectors below and get no check of their own. A value that matches
            // none of the compared literals skips every check it gates without adding a failure.
            string AnnualAdvisoryFeesType = JsonHelpers.GetValue<string>(entity, "AnnualAdvisoryFeesType");
            string AAFIntermediaryType = JsonHelpers.GetValue<string>(entity, "AnnualAdvisoryFeesTypeIntermediary");
            string SpecificInstruction = JsonHelpers.GetValue<string>(entity, "SpecificInstruction");

            // Every field check below follows this pattern. Null and "" fail on the first test,
            // and any other string fails only if IsTextLengthValid returns false. For example, an
            // empty PolicyType adds one failure whose property name is "PolicyType".
            if (string.IsNullOrEmpty(Policytype) || !ValidatorHelpers.IsTextLengthValid(Policytype))
            {
                errors.Add(new ValidationFailure(propertyName: "PolicyType", errorMessage: "Validation failed."));
            }

            if (string.IsNullOrEmpty(Ncontractlaw) || !ValidatorHelpers.IsTextLengthValid(Ncontractlaw))
            {
                errors.Add(new ValidationFailure(propertyName: "NContractLaw", errorMessage: "Validation failed."));
            }

            if (string.IsNullOrEmpty(NCurrencyType) || !ValidatorHelpers.IsTextLengthValid(NCurrencyType))
            {
                errors.Add(new ValidationFailure(propertyName: "NCurrencyType", errorMessage: "Validation failed."));
            }

            // The comparison is ordinal and case-sensitive, so only exactly "OTHER" makes
            // NCurrencyTypeOther required, while "Other" or null skip it. A null NCurrencyType is
            // already reported by the check above, so that case yields one failure, not two.
            if (NCurrencyType == "OTHER")
            {
                if (string.IsNullOrEmpty(NCurrencyTypeOther) || !ValidatorHelpers.IsTextLengthValid(NCurrencyTypeOther))
                {
                    errors.Add(new ValidationFailure(propertyName: "NCurrencyTypeOther", errorMessage: "Validation failed."));
                }
            }

            
            if (string.IsNullOrEmpty(NInitialPremium) || !ValidatorHelpers.IsTextLengthValid(NInitialPremium))
            {
                errors.Add(new ValidationFailure(propertyName: "NInitialPremium", errorMessage: "Validation failed."));
            }

            if (string.IsNullOrEmpty(NInitialCurrency) || !ValidatorHelpers.IsTextLengthValid(NInitialCurrency))
            {
                errors.Add(new ValidationFailure(propertyName: "NInitialCurrency", errorMessage: "Validation failed."));
            }

            // When the flag is true the free-text purpose must be present. When it is false the
            // text is ignored, even if it is filled in.
            if (NPurposeOfTheInsuranceOtherT)
            {
                if (string.IsNullOrEmpty(NPurposeOfTheInsuranceOther) || !ValidatorHelpers.IsTextLengthValid(NPurposeOfTheInsuranceOther))
                {
                    errors.Add(new ValidationFailure(propertyName: "NPurposeOfTheInsuranceOther", errorMessage: "Validation failed."));
                }
            }

            // The initial-on-the-contract pair and its intermediary counterpart below are required
            // regardless of any selector.
            if (string.IsNullOrEmpty(NInitialOnTheContract) || !ValidatorHelpers.IsTextLengthValid(NInitialOnTheContract))
            {
                errors.Add(new ValidationFailure(propertyName: "NInitialOnTheContract", errorMessage: "Validation failed."));
            }

            if (string.IsNullOrEmpty(NInitialOnTheContractValue) || !ValidatorHelpers.IsTextLengthValid(NInitialOnTheContractValue))
            {
                errors.Add(new ValidationFailure(propertyName: "NInitialOnTheContractValue", errorMessage: "Validation failed."));
            }

            if (string.IsNullOrEmpty(NIntermediaryInitialOnTheContract) || !ValidatorHelpers.IsTextLengthValid(NIntermediaryInitialOnTheContract))
            {
                errors.Add(new ValidationFailure(propertyName: "NIntermediaryInitialOnTheContract", errorMessage: "Validation failed."));
            }

            if (string.IsNullOrEmpty(NIntermediaryInitialOnTheContractValue) || !ValidatorHelpers.IsTextLengthValid(NIntermediaryInitialOnTheContractValue))
            {
                errors.Add(new ValidationFailure(propertyName: "NIntermediaryInitialOnTheContractValue", errorMessage: "Validation failed."));
            }

            // AnnualAdvisoryFeesType selects at most one of three fund groups, because it can
            // equal only one of "dedicated_fund", "external_fund" and "internal_fund". With
            // "external_fund", an empty NDedicatedFunds is not reported, while an empty
            // NExternalFunds and an empty NExternalFundsValue give two failures.
            if (AnnualAdvisoryFeesType == "dedicated_fund")
            {
                if (string.IsNullOrEmpty(NDedicatedFunds) || !ValidatorHelpers.IsTextLengthValid(NDedicatedFunds))
                {
                    errors.Add(new ValidationFailure(propertyName: "NDedicatedFunds", errorMessage: "Validation failed."));
                }

                if (string.IsNullOrEmpty(NDedicatedFundsValue) || !ValidatorHelpers.IsTextLengthValid(NDedicatedFundsValue))
                {
                    errors.Add(new ValidationFailure(propertyName: "NDedicatedFundsValue", errorMessage: "Validation failed."));
                }
            }

            // The two external_fund blocks test the same condition, so either both of their checks
            // run or neither does. Their failures come in the order NExternalFunds, then
            // NExternalFundsValue.
            if (AnnualAdvisoryFeesType == "external_fund")
            {
                if (string.IsNullOrEmpty(NExternalFunds) || !ValidatorHelpers.IsTextLengthValid(NExternalFunds))
                {
                    errors.Add(new ValidationFailure(propertyName: "NExternalFunds", errorMessage: "Validation failed."));
                }
            }
            if (AnnualAdvisoryFeesType == "external_fund")
            {
                if (string.IsNullOrEmpty(NExternalFundsValue) || !ValidatorHelpers.IsTextLengthValid(NExternalFundsValue))
                {
                    errors.Add(new ValidationFailure(propertyName: "NExternalFundsValue", errorMessage: "Validation failed."));
                }
            }

            // Both internal fund fields are required only for "internal_fund". Any other selector
            // value leaves them unchecked, even when they are filled in.
            if (AnnualAdvisoryFeesType == "internal_fund")
            {
                if (string.IsNullOrEmpty(NInternalCollectiveInsuranceFunds) || !ValidatorHelpers.IsTextLengthValid(NInternalCollectiveInsuranceFunds))
                {
                    errors.Add(new ValidationFailure(propertyName: "NInternalCollectiveInsuranceFunds", errorMessage: "Validation failed."));
                }

                if (string.IsNullOrEmpty(NInternalCollectiveInsuranceFundsValue) || !ValidatorHelpers.IsTextLengthValid(NInternalCollectiveInsuranceFundsValue))
                {
                    errors.Add(new ValidationFailure(propertyName: "NInternalCollectiveInsuranceFundsValue", errorMessage: "Validation failed."));
                }

            }

            // The intermediary fields follow a different rule from the policy-level fund groups
            // above. The intermediary fund name fields are always required, and only their
            // matching Value fields depend on AAFIntermediaryType.
            if (string.IsNullOrEmpty(NIntermediaryOnTheContract) || !ValidatorHelpers.IsTextLengthValid(NIntermediaryOnTheContract))
            {
                errors.Add(new ValidationFailure(propertyName: "NIntermediaryOnTheContract", errorMessage: "Validation failed."));
            }

            if (string.IsNullOrEmpty(NIntermediaryOnTheContractValue) || !ValidatorHelpers.IsTextLengthValid(NIntermediaryOnTheContractValue))
            {
                errors.Add(new ValidationFailure(propertyName: "NIntermediaryOnTheContractValue", errorMessage: "Validation failed."));
            }

            // This name field and the external one below are required whatever AAFIntermediaryType
            // holds, including when it names a different fund kind.
            if (string.IsNullOrEmpty(NIntermediaryDedicatedFunds) || !ValidatorHelpers.IsTextLengthValid(NIntermediaryDedicatedFunds))
            {
                errors.Add(new ValidationFailure(propertyName: "NIntermediaryDedicatedFunds", errorMessage: "Validation failed."));
            }

            if (string.IsNullOrEmpty(NIntermediaryExternalFunds) || !ValidatorHelpers.IsTextLengthValid(NIntermediaryExternalFunds))
            {
                errors.Add(new ValidationFailure(propertyName: "NIntermediaryExternalFunds", errorMessage: "Validation failed."));
            }

            // Only the Value field for the fund kind named by AAFIntermediaryType is checked. For
            // example, "dedicated_fund" checks NIntermediaryDedicatedFundsValue in the next block
            // and skips this one.
            if (AAFIntermediaryType == "external_fund")
            {
                if (string.IsNullOrEmpty(NIntermediaryExternalFundsValue) || !ValidatorHelpers.IsTextLengthValid(NIntermediaryExternalFundsValue))
                {
                    errors.Add(new ValidationFailure(propertyName: "NIntermediaryExternalFundsValue", errorMessage: "Validation failed."));
                }
            }

            if (AAFIntermediaryType == "dedicated_fund")
            {
                if (string.IsNullOrEmpty(NIntermediaryDedicatedFundsValue) || !ValidatorHelpers.IsTextLengthValid(NIntermediaryDedicatedFundsValue))
                {
                    errors.Add(new ValidationFailure(propertyName: "NIntermediaryDedicatedFundsValue", errorMessage: "Validation failed."));
                }
            }

            // This field is required even when AAFIntermediaryType names another fund kind, unlike
            // its Value field in the next block.
            if (string.IsNullOrEmpty(NIntermediaryInternalCollectiveInsuranceFunds) || !ValidatorHelpers.IsTextLengthValid(NIntermediaryInternalCollectiveInsuranceFunds))
            {
                errors.Add(new ValidationFailure(propertyName: "NIntermediaryInternalCollectiveInsuranceFunds", errorMessage: "Validation failed."));
            }

            if (AAFIntermediaryType == "internal_fund")
            {
                if (string.IsNullOrEmpty(NIntermediaryInternalCollectiveInsuranceFundsValue) || !ValidatorHelpers.IsTextLengthValid(NIntermediaryInternalCollectiveInsuranceFundsValue))
                {
                    errors.Add(new ValidationFailure(propertyName: "NIntermediaryInternalCollectiveInsuranceFundsValue", errorMessage: "Validation failed."));
                }
            }

            // Only the exact string "YES" makes NSpecificInstruction required. "Yes", "NO" or any
            // other value leaves it unchecked.
            if (SpecificInstruction == "YES")
            {
                if (string.IsNullOrEmpty(NSpecificInstruction) || !ValidatorHelpers.IsTextLengthValid(NSpecificInstruction))
                {
                    errors.Add(new ValidationFailure(propertyName: "NSpecificInstruction", errorMessage: "Validation failed."));
                }
            }


            // An empty failure list gives a valid result. Callers can read each failure's
            // PropertyName to see which JSON keys failed.
            return new ValidationResult(errors);
        }
    }
}
