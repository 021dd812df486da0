/*
 * Checks one entity's answers for a questionnaire section and reports each missing or rejected
 * field as a ValidationFailure named after its tag. IsSatisfiedby first reads every tag into
 * locals. It then runs a fixed sequence of independent checks that all append to one shared list,
 * and no check stops the others, so one call can report many fields. The
 * SLProvideInformationRegarding answer gates almost everything: only when it is exactly "YES" are
 * the other fields required. Some of those fields further depend on a sibling answer or a boolean
 * flag. The collected list becomes the returned ValidationResult.
 */
using FluentValidation.Results;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.TagValidator;
using System.Collections.Generic;
using Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PRIVALIO
{
    /// <summary>
    /// Holds no fields, so one instance can validate any number of entities; all the work happens
    /// in IsSatisfiedby.
    /// </summary>
    public class AppProcessEvbeRoLux : ITagSpecificValidator
    {
        /// <summary>
        /// Failures appear in the order the checks run below. An empty list means every applicable
        /// field passed, which FluentValidation reports as IsValid being true.
        /// </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            // Shared accumulator for every rule below; each rule adds at most one failure, for the
            // single field it names.
            var failures = new List<ValidationFailure>();
            // All tags are read before any check runs, so a tag is read even when its rule is
            // later skipped. String tags feed the emptiness and length checks, while the six bool
            // tags are never validated themselves and only decide whether a paired field is
            // required.
            var SLProvideInformationRegarding = entity.GetValue<string>("SLProvideInformationRegarding");
            var SLProvisionGuaranteed = entity.GetValue<string>("SLProvisionGuaranteed");
            var SLSLReceiveadditionalBenefit = entity.GetValue<string>("SLSLReceiveadditionalBenefit");
            var SLAssessProportion = entity.GetValue<string>("SLAssessProportion");
            var SLWithdrawalsType = entity.GetValue<string>("SLWithdrawalsType");
            var SLWithdrawalsTypePerYear = entity.GetValue<string>("SLWithdrawalsTypePerYear");
            var SLExistingInsuranceCover = entity.GetValue<string>("SLExistingInsuranceCover");
            var SLExistingInsuranceCoverValue = entity.GetValue<string>("SLExistingInsuranceCoverValue");
            // Used only as a gate for SLLevelOfEducationOtherValue.
            var SLLevelOfEducationOther = entity.GetValue<bool>("SLLevelOfEducationOther");
            var SLLevelOfEducationOtherValue = entity.GetValue<string>("SLLevelOfEducationOtherValue");
            var SLSpecificKnowledgeFinance = entity.GetValue<string>("SLSpecificKnowledgeFinance");
            var SLPolicyholderWorksinFinancial = entity.GetValue<string>("SLPolicyholderWorksinFinancial");
            var SLMoneyMarket = entity.GetValue<string>("SLMoneyMarket");
            var SLFixedIncome = entity.GetValue<string>("SLFixedIncome");
            var SLEquities = entity.GetValue<string>("SLEquities");
            var SLMutualFunds = entity.GetValue<string>("SLMutualFunds");
            var SLForeignExchange = entity.GetValue<string>("SLForeignExchange");
            var SLCommodities = entity.GetValue<string>("SLCommodities");
            var SLHedgeFunds = entity.GetValue<string>("SLHedgeFunds");
            var SLPrivateEquityFunds = entity.GetValue<string>("SLPrivateEquityFunds");
            var SLStructuredProducts = entity.GetValue<string>("SLStructuredProducts");
            var SLDerivatives = entity.GetValue<string>("SLDerivatives");
            var SLMoneyMarketExp = entity.GetValue<string>("SLMoneyMarketExp");
            var SLFixedIncomeExp = entity.GetValue<string>("SLFixedIncomeExp");
            var SLEquitiesExp = entity.GetValue<string>("SLEquitiesExp");
            var SLMutualFundsExp = entity.GetValue<string>("SLMutualFundsExp");
            var SLForeignExchangeExp = entity.GetValue<string>("SLForeignExchangeExp");
            var SLCommoditiesExp = entity.GetValue<string>("SLCommoditiesExp");
            var SLHedgeFundsExp = entity.GetValue<string>("SLHedgeFundsExp");
            var SLPrivateEquityFundsExp = entity.GetValue<string>("SLPrivateEquityFundsExp");
            var SLStructuredProductsExp = entity.GetValue<string>("SLStructuredProductsExp");
            var SLDerivativesExp = entity.GetValue<string>("SLDerivativesExp");
            // Each of these three flags pairs with the Value string read right after it; a true
            // flag makes that string required when the section is answered "YES".
            var SLLiquidAssets = entity.GetValue<bool>("SLLiquidAssets");
            var SLLiquidAssetsValue = entity.GetValue<string>("SLLiquidAssetsValue");
            var SLInvestmentAssets = entity.GetValue<bool>("SLInvestmentAssets");
            var SLInvestmentAssetsValue = entity.GetValue<string>("SLInvestmentAssetsValue");
            var SLOtherAssets = entity.GetValue<bool>("SLOtherAssets");
            var SLOtherAssetsValue = entity.GetValue<string>("SLOtherAssetsValue");
            var SLLiquidBankableAssets = entity.GetValue<string>("SLLiquidBankableAssets");
            var SLOwnRealEstate = entity.GetValue<string>("SLOwnRealEstate");
            // These two flags together gate SLOwnRealEstateValue, and both must be true for it to
            // be required.
            var SLTotalEstateSecuritiesYesRealEstate = entity.GetValue<bool>("SLTotalEstateSecuritiesYesRealEstate");
            var SLOwnRealEstateValue = entity.GetValue<string>("SLOwnRealEstateValue");
            var SLTotalEstateSecuritiesYesOwnsSeveral = entity.GetValue<bool>("SLTotalEstateSecuritiesYesOwnsSeveral");
            var SLRegularNetMonthlyIncome = entity.GetValue<string>("SLRegularNetMonthlyIncome");
            var SLPrimarySource = entity.GetValue<string>("SLPrimarySource");
            var SLPrimarySourceOtherValue = entity.GetValue<string>("SLPrimarySourceOtherValue");
            var SLDisposableMonthlyIncome = entity.GetValue<string>("SLDisposableMonthlyIncome");
            var SLAssessSecurity = entity.GetValue<string>("SLAssessSecurity");
            var SLAmountLiabilities = entity.GetValue<string>("SLAmountLiabilities");
            // The gating answer itself is required whatever its value: null, empty, or text
            // rejected by IsTextLengthValid each add a failure. The gate below matches only the
            // exact string "YES" with an ordinal, case-sensitive comparison, so a value such as
            // "yes" or "NO" passes this check yet switches off every dependent rule.
            if (string.IsNullOrEmpty(SLProvideInformationRegarding) || !ValidatorHelpers.IsTextLengthValid(SLProvideInformationRegarding))
            {
                failures.Add(new ValidationFailure("SLProvideInformationRegarding", "Validation failed."));
            }
            // Each block repeats the gate itself rather than sharing one outer if, so a rule can
            // be reordered or removed without touching the others. When the gate is false,
            // including when the answer is null, none of these fields are checked and only the
            // failure above can appear.
            if (SLProvideInformationRegarding == "YES")
            {
                if (string.IsNullOrEmpty(SLProvisionGuaranteed) || !ValidatorHelpers.IsTextLengthValid(SLProvisionGuaranteed))
                {
                    failures.Add(new ValidationFailure("SLProvisionGuaranteed", "Validation failed."));
                }
            }
            if (SLProvideInformationRegarding == "YES")
            {
                if (string.IsNullOrEmpty(SLSLReceiveadditionalBenefit) || !ValidatorHelpers.IsTextLengthValid(SLSLReceiveadditionalBenefit))
                {
                    failures.Add(new ValidationFailure("SLSLReceiveadditionalBenefit", "Validation failed."));
                }
            }
            if (SLProvideInformationRegarding == "YES")
            {
                if (string.IsNullOrEmpty(SLAssessProportion) || !ValidatorHelpers.IsTextLengthValid(SLAssessProportion))
                {
                    failures.Add(new ValidationFailure("SLAssessProportion", "Validation failed."));
                }
            }
            // SLWithdrawalsType is required in its own right, and its answer also drives the
            // per-year rule that follows.
            if (SLProvideInformationRegarding == "YES")
            {
                if (string.IsNullOrEmpty(SLWithdrawalsType) || !ValidatorHelpers.IsTextLengthValid(SLWithdrawalsType))
                {
                    failures.Add(new ValidationFailure("SLWithdrawalsType", "Validation failed."));
                }
            }
            // The per-year detail is required only when the section is "YES" and the withdrawals
            // answer is exactly "Yes", in mixed case unlike the section gate. For example,
            // SLWithdrawalsType "YES" does not make SLWithdrawalsTypePerYear required. An empty
            // withdrawals answer fails above and cannot equal "Yes", so it yields one failure, not
            // two.
            if (SLProvideInformationRegarding == "YES" && SLWithdrawalsType == "Yes")
            {
                if (string.IsNullOrEmpty(SLWithdrawalsTypePerYear) || !ValidatorHelpers.IsTextLengthValid(SLWithdrawalsTypePerYear))
                {
                    failures.Add(new ValidationFailure("SLWithdrawalsTypePerYear", "Validation failed."));
                }
            }
            // The cover answer is always required within the section, while its Value companion
            // below depends on this answer.
            if (SLProvideInformationRegarding == "YES")
            {
                if (string.IsNullOrEmpty(SLExistingInsuranceCover) || !ValidatorHelpers.IsTextLengthValid(SLExistingInsuranceCover))
                {
                    failures.Add(new ValidationFailure("SLExistingInsuranceCover", "Validation failed."));
                }
            }
            // Required only for the exact answer "Yes". If SLExistingInsuranceCover is empty it
            // fails above and skips this rule, so a blank cover answer gives a single failure.
            if (SLProvideInformationRegarding == "YES" && SLExistingInsuranceCover == "Yes")
            {
                if (string.IsNullOrEmpty(SLExistingInsuranceCoverValue) || !ValidatorHelpers.IsTextLengthValid(SLExistingInsuranceCoverValue))
                {
                    failures.Add(new ValidationFailure("SLExistingInsuranceCoverValue", "Validation failed."));
                }
            }
            // The non-short-circuit & is applied to two locals that are already computed, so the
            // result equals &&: the Other text is required only when the section is "YES" and the
            // flag is true.
            if (SLProvideInformationRegarding == "YES" & SLLevelOfEducationOther)
            {
                if (string.IsNullOrEmpty(SLLevelOfEducationOtherValue) || !ValidatorHelpers.IsTextLengthValid(SLLevelOfEducationOtherValue))
                {
                    failures.Add(new ValidationFailure("SLLevelOfEducationOtherValue", "Validation failed."));
                }
            }
            // The knowledge answer is required on its own, and its value gates the next rule.
            if (SLProvideInformationRegarding == "YES")
            {
                if (string.IsNullOrEmpty(SLSpecificKnowledgeFinance) || !ValidatorHelpers.IsTextLengthValid(SLSpecificKnowledgeFinance))
                {
                    failures.Add(new ValidationFailure("SLSpecificKnowledgeFinance", "Validation failed."));
                }
            }
            // SLPolicyholderWorksinFinancial is required only when SLSpecificKnowledgeFinance is
            // exactly "YES" in upper case; an empty knowledge answer fails at the check above and
            // skips this one.
            if (SLProvideInformationRegarding == "YES" && SLSpecificKnowledgeFinance == "YES")
            {
                if (string.IsNullOrEmpty(SLPolicyholderWorksinFinancial) || !ValidatorHelpers.IsTextLengthValid(SLPolicyholderWorksinFinancial))
                {
                    failures.Add(new ValidationFailure("SLPolicyholderWorksinFinancial", "Validation failed."));
                }
            }
            // The ten product-type answers, from SLMoneyMarket through SLDerivatives, each get the
            // same independent required-and-length check. For example, a form answered "YES" with
            // all ten blank yields ten failures in this order.
            if (SLProvideInformationRegarding == "YES")
            {
                if (string.IsNullOrEmpty(SLMoneyMarket) || !ValidatorHelpers.IsTextLengthValid(SLMoneyMarket))
                {
                    failures.Add(new ValidationFailure("SLMoneyMarket", "Validation failed."));
                }
            }
            if (SLProvideInformationRegarding == "YES")
            {
                if (string.IsNullOrEmpty(SLFixedIncome) || !ValidatorHelpers.IsTextLengthValid(SLFixedIncome))
                {
                    failures.Add(new ValidationFailure("SLFixedIncome", "Validation failed."));
                }
            }
            if (SLProvideInformationRegarding == "YES")
            {
                if (string.IsNullOrEmpty(SLEquities) || !ValidatorHelpers.IsTextLengthValid(SLEquities))
                {
                    failures.Add(new ValidationFailure("SLEquities", "Validation failed."));
                }
            }
            // Same pattern as the neighbouring product fields, with no dependency on any other
            // product answer.
            if (SLProvideInformationRegarding == "YES")
            {
                if (string.IsNullOrEmpty(SLMutualFunds) || !ValidatorHelpers.IsTextLengthValid(SLMutualFunds))
                {
                    failures.Add(new ValidationFailure("SLMutualFunds", "Validation failed."));
                }
            }
            if (SLProvideInformationRegarding == "YES")
            {
                if (string.IsNullOrEmpty(SLForeignExchange) || !ValidatorHelpers.IsTextLengthValid(SLForeignExchange))
                {
                    failures.Add(new ValidationFailure("SLForeignExchange", "Validation failed."));
                }
            }
            if (SLProvideInformationRegarding == "YES")
            {
                if (string.IsNullOrEmpty(SLCommodities) || !ValidatorHelpers.IsTextLengthValid(SLCommodities))
                {
                    failures.Add(new ValidationFailure("SLCommodities", "Validation failed."));
                }
            }
            if (SLProvideInformationRegarding == "YES")
            {
                if (string.IsNullOrEmpty(SLHedgeFunds) || !ValidatorHelpers.IsTextLengthValid(SLHedgeFunds))
                {
                    failures.Add(new ValidationFailure("SLHedgeFunds", "Validation failed."));
                }
            }
            if (SLProvideInformationRegarding == "YES")
            {
                if (string.IsNullOrEmpty(SLPrivateEquityFunds) || !ValidatorHelpers.IsTextLengthValid(SLPrivateEquityFunds))
                {
                    failures.Add(new ValidationFailure("SLPrivateEquityFunds", "Validation failed."));
                }
            }
            if (SLProvideInformationRegarding == "YES")
            {
                if (string.IsNullOrEmpty(SLStructuredProducts) || !ValidatorHelpers.IsTextLengthValid(SLStructuredProducts))
                {
                    failures.Add(new ValidationFailure("SLStructuredProducts", "Validation failed."));
                }
            }
            if (SLProvideInformationRegarding == "YES")
            {
                if (string.IsNullOrEmpty(SLDerivatives) || !ValidatorHelpers.IsTextLengthValid(SLDerivatives))
                {
                    failures.Add(new ValidationFailure("SLDerivatives", "Validation failed."));
                }
            }
            // The ten Exp fields follow in the same product order with the same check. They are
            // required whatever the paired product field above holds, so a product answer and its
            // Exp field fail or pass separately.
            if (SLProvideInformationRegarding == "YES")
            {
                if (string.IsNullOrEmpty(SLMoneyMarketExp) || !ValidatorHelpers.IsTextLengthValid(SLMoneyMarketExp))
                {
                    failures.Add(new ValidationFailure("SLMoneyMarketExp", "Validation failed."));
                }
            }
            if (SLProvideInformationRegarding == "YES")
            {
                if (string.IsNullOrEmpty(SLFixedIncomeExp) || !ValidatorHelpers.IsTextLengthValid(SLFixedIncomeExp))
                {
                    failures.Add(new ValidationFailure("SLFixedIncomeExp", "Validation failed."));
                }
            }
            if (SLProvideInformationRegarding == "YES")
            {
                if (string.IsNullOrEmpty(SLEquitiesExp) || !ValidatorHelpers.IsTextLengthValid(SLEquitiesExp))
                {
                    failures.Add(new ValidationFailure("SLEquitiesExp", "Validation failed."));
                }
            }
            if (SLProvideInformationRegarding == "YES")
            {
                if (string.IsNullOrEmpty(SLMutualFundsExp) || !ValidatorHelpers.IsTextLengthValid(SLMutualFundsExp))
                {
                    failures.Add(new ValidationFailure("SLMutualFundsExp", "Validation failed."));
                }
            }
            if (SLProvideInformationRegarding == "YES")
            {
                if (string.IsNullOrEmpty(SLForeignExchangeExp) || !ValidatorHelpers.IsTextLengthValid(SLForeignExchangeExp))
                {
                    failures.Add(new ValidationFailure("SLForeignExchangeExp", "Validation failed."));
                }
            }
            if (SLProvideInformationRegarding == "YES")
            {
                if (string.IsNullOrEmpty(SLCommoditiesExp) || !ValidatorHelpers.IsTextLengthValid(SLCommoditiesExp))
                {
                    failures.Add(new ValidationFailure("SLCommoditiesExp", "Validation failed."));
                }
            }
            if (SLProvideInformationRegarding == "YES")
            {
                if (string.IsNullOrEmpty(SLHedgeFundsExp) || !ValidatorHelpers.IsTextLengthValid(SLHedgeFundsExp))
                {
                    failures.Add(new ValidationFailure("SLHedgeFundsExp", "Validation failed."));
                }
            }
            if (SLProvideInformationRegarding == "YES")
            {
                if (string.IsNullOrEmpty(SLPrivateEquityFundsExp) || !ValidatorHelpers.IsTextLengthValid(SLPrivateEquityFundsExp))
                {
                    failures.Add(new ValidationFailure("SLPrivateEquityFundsExp", "Validation failed."));
                }
            }
            if (SLProvideInformationRegarding == "YES")
            {
                if (string.IsNullOrEmpty(SLStructuredProductsExp) || !ValidatorHelpers.IsTextLengthValid(SLStructuredProductsExp))
                {
                    failures.Add(new ValidationFailure("SLStructuredProductsExp", "Validation failed."));
                }
            }
            // Last of the Exp fields; after it, the rules switch to flag-gated asset values.
            if (SLProvideInformationRegarding == "YES")
            {
                if (string.IsNullOrEmpty(SLDerivativesExp) || !ValidatorHelpers.IsTextLengthValid(SLDerivativesExp))
                {
                    failures.Add(new ValidationFailure("SLDerivativesExp", "Validation failed."));
                }
            }
            // The three asset flags act independently. For example, with SLLiquidAssets true and
            // the other two false, only SLLiquidAssetsValue is checked in these three rules.
            if (SLProvideInformationRegarding == "YES" & SLLiquidAssets)
            {
                if (string.IsNullOrEmpty(SLLiquidAssetsValue) || !ValidatorHelpers.IsTextLengthValid(SLLiquidAssetsValue))
                {
                    failures.Add(new ValidationFailure("SLLiquidAssetsValue", "Validation failed."));
                }
            }
            if (SLProvideInformationRegarding == "YES" & SLInvestmentAssets)
            {
                if (string.IsNullOrEmpty(SLInvestmentAssetsValue) || !ValidatorHelpers.IsTextLengthValid(SLInvestmentAssetsValue))
                {
                    failures.Add(new ValidationFailure("SLInvestmentAssetsValue", "Validation failed."));
                }
            }
            // Same & pattern as above: both operands are plain locals, so it behaves as a logical
            // and.
            if (SLProvideInformationRegarding == "YES" & SLOtherAssets)
            {
                if (string.IsNullOrEmpty(SLOtherAssetsValue) || !ValidatorHelpers.IsTextLengthValid(SLOtherAssetsValue))
                {
                    failures.Add(new ValidationFailure("SLOtherAssetsValue", "Validation failed."));
                }
            }
            // Required whenever the section is "YES", independent of the asset flags above.
            if (SLProvideInformationRegarding == "YES")
            {
                if (string.IsNullOrEmpty(SLLiquidBankableAssets) || !ValidatorHelpers.IsTextLengthValid(SLLiquidBankableAssets))
                {
                    failures.Add(new ValidationFailure("SLLiquidBankableAssets", "Validation failed."));
                }
            }
            // SLOwnRealEstate is required as text, but its value does not gate the real-estate
            // amount below; that rule reads the two boolean flags instead.
            if (SLProvideInformationRegarding == "YES")
            {
                if (string.IsNullOrEmpty(SLOwnRealEstate) || !ValidatorHelpers.IsTextLengthValid(SLOwnRealEstate))
                {
                    failures.Add(new ValidationFailure("SLOwnRealEstate", "Validation failed."));
                }
            }
            // Because & binds tighter than &&, this evaluates as YES && (YES & RealEstate) &&
            // OwnsSeveral. The amount is therefore required only when the section is "YES" and
            // both flags are true. For example, RealEstate true with OwnsSeveral false skips the
            // check even when SLOwnRealEstate is filled.
            if (SLProvideInformationRegarding == "YES" && SLProvideInformationRegarding == "YES" & SLTotalEstateSecuritiesYesRealEstate && SLTotalEstateSecuritiesYesOwnsSeveral)
            {
                if (string.IsNullOrEmpty(SLOwnRealEstateValue) || !ValidatorHelpers.IsTextLengthValid(SLOwnRealEstateValue))
                {
                    failures.Add(new ValidationFailure("SLOwnRealEstateValue", "Validation failed."));
                }
            }
            // The income and source fields are required unconditionally within the "YES" section.
            if (SLProvideInformationRegarding == "YES")
            {
                if (string.IsNullOrEmpty(SLRegularNetMonthlyIncome) || !ValidatorHelpers.IsTextLengthValid(SLRegularNetMonthlyIncome))
                {
                    failures.Add(new ValidationFailure("SLRegularNetMonthlyIncome", "Validation failed."));
                }
            }
            if (SLProvideInformationRegarding == "YES")
            {
                if (string.IsNullOrEmpty(SLPrimarySource) || !ValidatorHelpers.IsTextLengthValid(SLPrimarySource))
                {
                    failures.Add(new ValidationFailure("SLPrimarySource", "Validation failed."));
                }
            }
            // SLPrimarySourceOtherValue is needed only when SLPrimarySource is exactly "OTHER" in
            // upper case; any other source, including "Other", skips it, and so does an empty
            // source, which already failed above.
            if (SLProvideInformationRegarding == "YES" && SLPrimarySource == "OTHER")
            {
                if (string.IsNullOrEmpty(SLPrimarySourceOtherValue) || !ValidatorHelpers.IsTextLengthValid(SLPrimarySourceOtherValue))
                {
                    failures.Add(new ValidationFailure("SLPrimarySourceOtherValue", "Validation failed."));
                }
            }
            // The remaining fields carry no further dependency and are required whenever the
            // section is "YES".
            if (SLProvideInformationRegarding == "YES")
            {
                if (string.IsNullOrEmpty(SLDisposableMonthlyIncome) || !ValidatorHelpers.IsTextLengthValid(SLDisposableMonthlyIncome))
                {
                    failures.Add(new ValidationFailure("SLDisposableMonthlyIncome", "Validation failed."));
                }
            }
            if (SLProvideInformationRegarding == "YES")
            {
                if (string.IsNullOrEmpty(SLAssessSecurity) || !ValidatorHelpers.IsTextLengthValid(SLAssessSecurity))
                {
                    failures.Add(new ValidationFailure("SLAssessSecurity", "Validation failed."));
                }
            }
            // Last rule, so any failure it adds is the final entry in the list.
            if (SLProvideInformationRegarding == "YES")
            {
                if (string.IsNullOrEmpty(SLAmountLiabilities) || !ValidatorHelpers.IsTextLengthValid(SLAmountLiabilities))
                {
                    failures.Add(new ValidationFailure("SLAmountLiabilities", "Validation failed."));
                }
            }
            // The list is created fresh on each call, so results from separate calls share no
            // state.
            return new ValidationResult(failures);
        }
    }
}
