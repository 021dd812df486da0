/*
 * Checks one entity's customer-information answers and gathers every problem into a single
 * FluentValidation result instead of stopping at the first. The method reads about sixty values
 * from the entity by key, sets up fixed lists of allowed codes, and then runs many independent
 * checks in sequence. SLProvideInformationRegarding is always checked and must be YES or NO; every
 * other check runs only when it is exactly "YES". Some checks depend on other answers: a flag or a
 * specific choice makes a companion text field required. Each failure is reported under the
 * property name it concerns, so callers tell errors apart by that name.
 */
using FluentValidation.Results;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.TagValidator;
using System.Collections.Generic;
using Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PRIVALIO
{    
    /// <summary>
    /// Tag-specific validator for one form variant; it holds no fields, so one instance can
    /// validate any number of entities and calls do not affect each other.
    /// </summary>
    public class SwAppProcessEvbeRoTagValidator : ITagSpecificValidator
    {
        /// <summary>
        /// Builds its result in three steps: read the raw values by key, define the allowed code
        /// lists, then append a ValidationFailure for each rule that is broken. There is no early
        /// return, so a single call can report many failures, listed in the order of the checks
        /// below. When SLProvideInformationRegarding is "NO", only the first check can add a
        /// failure, so a "NO" answer with every other field blank gives a result with no errors.
        /// </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            // Collects failures from every check below; it is handed to the ValidationResult at
            // the end, and an empty list means the entity passed.
            IList<ValidationFailure> validationFailures = new List<ValidationFailure>();
            // The answer that controls everything else: each later check compares this value with
            // "YES" before it runs.
            string SLCustomerInformationEvbeRoMandatoryProvideInformationRegarding = JsonHelpers.GetValue<string>(entity, "SLProvideInformationRegarding");
            string SLCustomerInformationEvbeRoMandatoryProvisionGuaranteed = JsonHelpers.GetValue<string>(entity, "SLProvisionGuaranteed");
            string SLCustomerInformationEvbeRoMandatorySpecialInsuranceCoverageReceiveadditionalBenefit = JsonHelpers.GetValue<string>(entity, "SLSLReceiveadditionalBenefit");
            string SLCustomerInformationEvbeRoMandatoryInsuranceCoverageAssessProportion = JsonHelpers.GetValue<string>(entity, "SLAssessProportion");
            // The withdrawals answer uses mixed-case codes ("Yes", "No", "Maybe"), unlike the
            // upper-case YES/NO used by the other yes/no fields.
            string SLCustomerInformationEvbeRoMandatoryPolicyHolderExpectWithdrawalsType = JsonHelpers.GetValue<string>(entity, "SLWithdrawalsType");
            // Free text that is required only when SLWithdrawalsType is exactly "Yes".
            string SLCustomerInformationEvbeRoMandatoryPolicyHolderExpectWithdrawalsTypePerYear = JsonHelpers.GetValue<string>(entity, "SLWithdrawalsTypePerYear");
            // Existing-cover answer; "Yes" makes SLExistingInsuranceCoverValue required.
            string SLCustomerInformationEvbeRoMandatoryCoveredInsurance = JsonHelpers.GetValue<string>(entity, "SLExistingInsuranceCover");
            string SLCustomerInformationEvbeRoMandatoryCoveredInsuranceValue = JsonHelpers.GetValue<string>(entity, "SLExistingInsuranceCoverValue");
            bool SLLevelOfEducationUniversity = JsonHelpers.GetValue<bool>(entity, "SLLevelOfEducationUniversity");
            bool SLLevelOfEducationHigher = JsonHelpers.GetValue<bool>(entity, "SLLevelOfEducationHigher");
            bool SLLevelOfEducationSecondary = JsonHelpers.GetValue<bool>(entity, "SLLevelOfEducationSecondary");
            bool SLLevelOfEducationProfessional = JsonHelpers.GetValue<bool>(entity, "SLLevelOfEducationProfessional");
            // The only education flag that drives a check: when it is true,
            // SLLevelOfEducationOtherValue must be non-empty and pass the length check.
            bool SLLevelOfEducationOther = JsonHelpers.GetValue<bool>(entity, "SLLevelOfEducationOther");
            string SLCustomerInformationEvbeRoMandatoryLevelOfEducationOtherValue = JsonHelpers.GetValue<string>(entity, "SLLevelOfEducationOtherValue");
            // YES/NO answer; exactly "YES" also makes SLPolicyholderWorksinFinancial required.
            string SLCustomerInformationSwissHaveSpecificKnowledgeFinance = JsonHelpers.GetValue<string>(entity, "SLSpecificKnowledgeFinance");
            string SLCustomerInformationSwissPolicyHolderWorkInFinancial = JsonHelpers.GetValue<string>(entity, "SLPolicyholderWorksinFinancial");
            bool IsSLCustomerInformationSwissEconomicFinancialMatters = JsonHelpers.GetValue<bool>(entity, "IsSLEconomicFinancialMatters");
            bool SLCustomerInformationSwissEconomicFinancialRegularlys = JsonHelpers.GetValue<bool>(entity, "SLEconomicFinancialMattersRegularly");
            bool SLCustomerInformationSwissEconomicFinancialActively = JsonHelpers.GetValue<bool>(entity, "SLEconomicFinancialMattersActively");
            bool SLCustomerInformationSwissEconomicFinancialFollow = JsonHelpers.GetValue<bool>(entity, "SLEconomicFinancialMattersFollows");
            // The ten product answers from here down are each checked against the same three-level
            // list (NONE, SOME, SIGNIFICANT).
            string SLCustomerInformationSwissSophisticationMoneyMarket = JsonHelpers.GetValue<string>(entity, "SLMoneyMarket");
            string SLCustomerInformationSwissSophisticationFixedIncome = JsonHelpers.GetValue<string>(entity, "SLFixedIncome");
            string SLCustomerInformationSwissSophisticationEquities = JsonHelpers.GetValue<string>(entity, "SLEquities");
            string SLCustomerInformationSwissSophisticationMutualFunds = JsonHelpers.GetValue<string>(entity, "SLMutualFunds");
            string SLCustomerInformationSwissSophisticationForeignExchange = JsonHelpers.GetValue<string>(entity, "SLForeignExchange");
            string SLCustomerInformationSwissSophisticationCommodities = JsonHelpers.GetValue<string>(entity, "SLCommodities");
            string SLCustomerInformationSwissSophisticationHedgeFunds = JsonHelpers.GetValue<string>(entity, "SLHedgeFunds");
            string SLCustomerInformationSwissSophisticationPrivateEquityFunds = JsonHelpers.GetValue<string>(entity, "SLPrivateEquityFunds");
            string SLCustomerInformationSwissSophisticationStructuredProducts = JsonHelpers.GetValue<string>(entity, "SLStructuredProducts");
            string SLCustomerInformationSwissSophisticationDerivatives = JsonHelpers.GetValue<string>(entity, "SLDerivatives");
            // The ten matching "Exp" answers use a four-level list that also accepts
            // PROFESSIONAL_INVESTOR. That value is rejected for the non-Exp fields above.
            string SLCustomerInformationSwissSophisticationMoneyMarketExp = JsonHelpers.GetValue<string>(entity, "SLMoneyMarketExp");
            string SLCustomerInformationSwissSophisticationFixedIncomeExp = JsonHelpers.GetValue<string>(entity, "SLFixedIncomeExp");
            string SLCustomerInformationSwissSophisticationEquitiesExp = JsonHelpers.GetValue<string>(entity, "SLEquitiesExp");
            string SLCustomerInformationSwissSophisticationMutualFundsExp = JsonHelpers.GetValue<string>(entity, "SLMutualFundsExp");
            string SLCustomerInformationSwissSophisticationForeignExchangeExp = JsonHelpers.GetValue<string>(entity, "SLForeignExchangeExp");
            string SLCustomerInformationSwissSophisticationCommoditiesExp = JsonHelpers.GetValue<string>(entity, "SLCommoditiesExp");
            string SLCustomerInformationSwissSophisticationHedgeFundsExp = JsonHelpers.GetValue<string>(entity, "SLHedgeFundsExp");
            string SLCustomerInformationSwissSophisticationPrivateEquityFundsExp = JsonHelpers.GetValue<string>(entity, "SLPrivateEquityFundsExp");
            string SLCustomerInformationSwissSophisticationStructuredProductsExp = JsonHelpers.GetValue<string>(entity, "SLStructuredProductsExp");
            string SLCustomerInformationSwissSophisticationDerivativesExp = JsonHelpers.GetValue<string>(entity, "SLDerivativesExp");
            // Three asset-type flags. At least one must be true, and each true flag makes its own
            // value field(s) required.
            bool SLCustomerInformationSwissLiquidAssets = JsonHelpers.GetValue<bool>(entity, "SLLiquidAssets");
            string SLCustomerInformationSwissLiquidAssetsValue = JsonHelpers.GetValue<string>(entity, "SLLiquidAssetsValue");
            bool SLCustomerInformationSwissInvestmentAssets = JsonHelpers.GetValue<bool>(entity, "SLInvestmentAssets");
            string SLCustomerInformationSwissInvestmentAssetsValue = JsonHelpers.GetValue<string>(entity, "SLInvestmentAssetsValue");
            bool SLCustomerInformationSwissOtherAssets = JsonHelpers.GetValue<bool>(entity, "SLOtherAssets");
            string SLCustomerInformationSwissOtherAssetsName = JsonHelpers.GetValue<string>(entity, "SLOtherAssetsName");
            string SLCustomerInformationSwissOtherAssetsValue = JsonHelpers.GetValue<string>(entity, "SLOtherAssetsValue");
            // Code fields from here on are matched against fixed band lists; anything not in the
            // list, including an empty string, is a failure.
            string SLCustomerInformationSwissLiquidBankableAssets = JsonHelpers.GetValue<string>(entity, "SLLiquidBankableAssets");
            string SLCustomerInformationSwissOwnRealEstate = JsonHelpers.GetValue<string>(entity, "SLOwnRealEstate");
            // Three flags handled like the asset flags: at least one must be true. The two "Yes"
            // flags each require their own value text.
            bool IsSLCustomerInformationSwissTotalEstateSecurities = JsonHelpers.GetValue<bool>(entity, "IsSLTotalEstateSecurities");
            bool SLCustomerInformationSwissTotalEstateSecuritiesYesRealEstate = JsonHelpers.GetValue<bool>(entity, "SLTotalEstateSecuritiesYesRealEstate");
            string SLCustomerInformationSwissRealEstateValue = JsonHelpers.GetValue<string>(entity, "SLRealEstateValue");
            bool SLCustomerInformationSwissTotalEstateSecuritiesYesOwnsSeveral = JsonHelpers.GetValue<bool>(entity, "SLTotalEstateSecuritiesYesOwnsSeveral");
            string SLCustomerInformationSwissOwnRealEstateValue = JsonHelpers.GetValue<string>(entity, "SLOwnRealEstateValue");
            string SLCustomerInformationSwissRegularNetMonthlyIncome = JsonHelpers.GetValue<string>(entity, "SLRegularNetMonthlyIncome");
            // Exactly "OTHER" here makes SLPrimarySourceOtherValue required.
            string SLCustomerInformationSwissPrimarySource = JsonHelpers.GetValue<string>(entity, "SLPrimarySource");
            string SLCustomerInformationSwissPrimarySourceOtherValue = JsonHelpers.GetValue<string>(entity, "SLPrimarySourceOtherValue");
            string SLCustomerInformationSwissDisposableMonthlyIncome = JsonHelpers.GetValue<string>(entity, "SLDisposableMonthlyIncome");
            string SLCustomerInformationSwissAssessSecurity = JsonHelpers.GetValue<string>(entity, "SLAssessSecurity");
            string SLCustomerInformationSwissAmountLiabilities = JsonHelpers.GetValue<string>(entity, "SLAmountLiabilities");

            // Membership tests use List<string>.Contains, which compares exactly and is
            // case-sensitive. For example, "yes" or "Yes" fails against this list even though
            // "YES" passes. If a value read above is null, Contains also returns false because
            // none of these lists holds null, so a missing answer is rejected the same way as a
            // wrong one.
            var slcustomerinformationswissmandatoryprovideinformationregardinglist = new List<string>() { "YES", "NO" };
            var slcustomerinformationswissmandatorypolicyholderexpectwithdrawalslist = new List<string>() { "Yes", "No", "Maybe" };
            var slcustomerinformationswissmandatorycoveredinsurancelist = new List<string>() { "Yes", "No" };
            var slcustomerinformationswissspecificknowledgefinancelist = new List<string>() { "YES", "NO" };
            var slcustomerinformationswisspolicyholderworkinfinancialist = new List<string>() { "YES", "NO" };
            var slcustomerinformationswissmoneymarketlist = new List<string>() { "NONE", "SOME", "SIGNIFICANT" };
            var slcustomerinformationswissmoneymarketexplist = new List<string>() { "NONE", "SOME", "SIGNIFICANT", "PROFESSIONAL_INVESTOR" };
            // Band codes are compared as opaque strings; nothing here parses the numbers in them.
            var slcustomerinformationswisssliquidbankableassetslist = new List<string>() { "LESS_THAN_40", "40_TO_70", "GREATER_THAN_70" };
            var slcustomerinformationswissownrealestatelist = new List<string>() { "LESS_THAN_500000", "500000_TO_1250000", "1250000_TO_2500000", "GREATER_THAN_2500000" };	
            var slcustomerinformationswissdisposablemonthlyincomelist = new List<string>() { "LESS_THAN_10000", "10000_TO_15000", "15000_TO_20000", "GREATER_THAN_20000" };
            var slcustomerinformationswissprimarysourcelist = new List<string>() { "SALARY", "CAPITAL_INVESTMENT_INCOME", "INCOME_FROM_BUSINESS", "OTHER" };
            var slcustomerinformationswissassesssecuritylist = new List<string>() { "SHORT_TERM_CERTAINTY", "SECURE_INCOME_WITH_LOW_VOLATILITY", "LONG_TERM_SECURED_INCOME" };
            var slcustomerinformationswissamountliabilitieslist = new List<string>() { "COMPARED_TO_TOTAL_WEALTH", "THE_POLICYHOLDER_HAS_LIABILITIES", "COMPARED_TO_TOTAL_WEALTH_POLICYHOLDER" };
            var slcustomerinformationswissprovisionguaranteedlist = new List<string>() { "INSUFFICIENT", "SUFFICIENT", "MORE_THAN_SUFFICIENT" };
            var slcustomerinformationswissadditionalbenefitlist = new List<string>() { "DEATH", "ACCIDENTAL_DEATH_COVER", "DISABILITY", "NO_ADDITIONAL_BENEFITS" };
            var slcustomerinformationswissassessproportionlist = new List<string>() { "PRIMARY_AMOUNT", "DISABILITY", "MODERATE_AMOUNT", "NO_ADDITIONAL_BENEFITS" };

            // The only check that runs whatever the entity contains. Null, empty, or any casing
            // other than "YES"/"NO" is a failure here. When that happens, every later check is
            // skipped as well, because none of them sees "YES".
            if (!slcustomerinformationswissmandatoryprovideinformationregardinglist.Contains(SLCustomerInformationEvbeRoMandatoryProvideInformationRegarding))
            {
                validationFailures.Add(new ValidationFailure("SLProvideInformationRegarding", "Validation failed."));
            }

            // Pattern repeated by every later block: run the inner rule only when the controlling
            // answer is exactly "YES". The IsNullOrEmpty test cannot change the outcome of the
            // equality test, so a null answer simply skips the block.
            if (!string.IsNullOrEmpty(SLCustomerInformationEvbeRoMandatoryProvideInformationRegarding) && SLCustomerInformationEvbeRoMandatoryProvideInformationRegarding == "YES")
            {
                if (!slcustomerinformationswissprovisionguaranteedlist.Contains(SLCustomerInformationEvbeRoMandatoryProvisionGuaranteed))
                {
                    validationFailures.Add(new ValidationFailure("SLProvisionGuaranteed", "Validation failed."));
                }
            }

            if (!string.IsNullOrEmpty(SLCustomerInformationEvbeRoMandatoryProvideInformationRegarding) && SLCustomerInformationEvbeRoMandatoryProvideInformationRegarding == "YES")
            {
                // At-least-one rule over the three asset flags. It fails only when all three are
                // false. One failure is recorded under a comma-joined name covering all three
                // properties, so a caller searching for one exact property name will not find it
                // alone.
                if ( (SLCustomerInformationSwissLiquidAssets == false) && (SLCustomerInformationSwissInvestmentAssets == false) && (SLCustomerInformationSwissOtherAssets == false))
                {
                    validationFailures.Add(new ValidationFailure("SLLiquidAssets, SLInvestmentAssets, SLOtherAssets", "Validation failed, Select at least one."));
                }
            }

            if (!string.IsNullOrEmpty(SLCustomerInformationEvbeRoMandatoryProvideInformationRegarding) && SLCustomerInformationEvbeRoMandatoryProvideInformationRegarding == "YES")
            {
                // Same at-least-one rule for the three estate/securities flags, again recorded as
                // a single failure under a combined, comma-separated property name.
                if ((IsSLCustomerInformationSwissTotalEstateSecurities == false) && (SLCustomerInformationSwissTotalEstateSecuritiesYesRealEstate == false) && (SLCustomerInformationSwissTotalEstateSecuritiesYesOwnsSeveral == false))
                {
                    validationFailures.Add(new ValidationFailure("IsSLTotalEstateSecurities, SLTotalEstateSecuritiesYesRealEstate, SLTotalEstateSecuritiesYesOwnsSeveral", "Validation failed, Select at least one."));
                }
            }
            if (!string.IsNullOrEmpty(SLCustomerInformationEvbeRoMandatoryProvideInformationRegarding) && SLCustomerInformationEvbeRoMandatoryProvideInformationRegarding == "YES")
            {
                // Rejects any value outside the four benefit codes; an empty or missing answer
                // fails too.
                if (!slcustomerinformationswissadditionalbenefitlist.Contains(SLCustomerInformationEvbeRoMandatorySpecialInsuranceCoverageReceiveadditionalBenefit))
                {
                    validationFailures.Add(new ValidationFailure("SLSLReceiveadditionalBenefit", "Validation failed."));
                }
            }

            if (!string.IsNullOrEmpty(SLCustomerInformationEvbeRoMandatoryProvideInformationRegarding) && SLCustomerInformationEvbeRoMandatoryProvideInformationRegarding == "YES")
            {
                // Same membership rule against the proportion list.
                if (!slcustomerinformationswissassessproportionlist.Contains(SLCustomerInformationEvbeRoMandatoryInsuranceCoverageAssessProportion))
                {
                    validationFailures.Add(new ValidationFailure("SLAssessProportion", "Validation failed."));
                }
            }

            if (!string.IsNullOrEmpty(SLCustomerInformationEvbeRoMandatoryProvideInformationRegarding) && SLCustomerInformationEvbeRoMandatoryProvideInformationRegarding == "YES")
            {
                // The withdrawals type itself must be one of the mixed-case codes whenever the
                // gate is "YES".
                if (!slcustomerinformationswissmandatorypolicyholderexpectwithdrawalslist.Contains(SLCustomerInformationEvbeRoMandatoryPolicyHolderExpectWithdrawalsType))
                {
                    validationFailures.Add(new ValidationFailure("SLWithdrawalsType", "Validation failed."));
                }
            }
            if (!string.IsNullOrEmpty(SLCustomerInformationEvbeRoMandatoryProvideInformationRegarding) && SLCustomerInformationEvbeRoMandatoryProvideInformationRegarding == "YES" && SLCustomerInformationEvbeRoMandatoryPolicyHolderExpectWithdrawalsType == "Yes")
            {
                // Follow-up text rule used throughout: the value must be non-empty and must also
                // pass ValidatorHelpers.IsTextLengthValid. Either failing adds one failure for the
                // field.
                if ((string.IsNullOrEmpty(SLCustomerInformationEvbeRoMandatoryPolicyHolderExpectWithdrawalsTypePerYear) || !ValidatorHelpers.IsTextLengthValid(SLCustomerInformationEvbeRoMandatoryPolicyHolderExpectWithdrawalsTypePerYear)))
                {
                    validationFailures.Add(new ValidationFailure("SLWithdrawalsTypePerYear", "Validation failed."));
                }
            }
            if (!string.IsNullOrEmpty(SLCustomerInformationEvbeRoMandatoryProvideInformationRegarding) && SLCustomerInformationEvbeRoMandatoryProvideInformationRegarding == "YES")
            {
                // Existing-cover answer must be "Yes" or "No" in that exact casing.
                if (!slcustomerinformationswissmandatorycoveredinsurancelist.Contains(SLCustomerInformationEvbeRoMandatoryCoveredInsurance))
                {
                    validationFailures.Add(new ValidationFailure("SLExistingInsuranceCover", "Validation failed."));
                }
            }
            if (!string.IsNullOrEmpty(SLCustomerInformationEvbeRoMandatoryProvideInformationRegarding) && SLCustomerInformationEvbeRoMandatoryProvideInformationRegarding == "YES" && SLCustomerInformationEvbeRoMandatoryCoveredInsurance == "Yes")
            {
                if ((string.IsNullOrEmpty(SLCustomerInformationEvbeRoMandatoryCoveredInsuranceValue) || !ValidatorHelpers.IsTextLengthValid(SLCustomerInformationEvbeRoMandatoryCoveredInsuranceValue)))
                {
                    validationFailures.Add(new ValidationFailure("SLExistingInsuranceCoverValue", "Validation failed."));
                }
            }
            // Driven by a boolean flag, not a code: when the Other education flag is true, the
            // accompanying text must be present and within length.
            if (!string.IsNullOrEmpty(SLCustomerInformationEvbeRoMandatoryProvideInformationRegarding) && SLCustomerInformationEvbeRoMandatoryProvideInformationRegarding == "YES"  && SLLevelOfEducationOther)
            {
                if ((string.IsNullOrEmpty(SLCustomerInformationEvbeRoMandatoryLevelOfEducationOtherValue) || !ValidatorHelpers.IsTextLengthValid(SLCustomerInformationEvbeRoMandatoryLevelOfEducationOtherValue)))
                {
                    validationFailures.Add(new ValidationFailure("SLLevelOfEducationOtherValue", "Validation failed."));
                }
            }
            if (!string.IsNullOrEmpty(SLCustomerInformationEvbeRoMandatoryProvideInformationRegarding) && SLCustomerInformationEvbeRoMandatoryProvideInformationRegarding == "YES")
            {
                // Upper-case YES/NO, unlike the withdrawals and cover answers.
                if (!slcustomerinformationswissspecificknowledgefinancelist.Contains(SLCustomerInformationSwissHaveSpecificKnowledgeFinance))
                {
                    validationFailures.Add(new ValidationFailure("SLSpecificKnowledgeFinance", "Validation failed."));
                }
            }
            // The policyholder-in-finance answer is checked only when the specific-knowledge
            // answer is exactly "YES". It uses a list of the same two codes, so it is a membership
            // test, not a text-length test.
            if (!string.IsNullOrEmpty(SLCustomerInformationEvbeRoMandatoryProvideInformationRegarding) && SLCustomerInformationEvbeRoMandatoryProvideInformationRegarding == "YES" && SLCustomerInformationSwissHaveSpecificKnowledgeFinance == "YES")
            {
                if (!slcustomerinformationswisspolicyholderworkinfinancialist.Contains(SLCustomerInformationSwissPolicyHolderWorkInFinancial))
                {
                    validationFailures.Add(new ValidationFailure("SLPolicyholderWorksinFinancial", "Validation failed."));
                }
            }

            if (!string.IsNullOrEmpty(SLCustomerInformationEvbeRoMandatoryProvideInformationRegarding) && SLCustomerInformationEvbeRoMandatoryProvideInformationRegarding == "YES")
            {
                // First of ten product checks. Each one tests a different field against the shared
                // three-level list and reports under that field's own name. An empty answer fails,
                // and so does "PROFESSIONAL_INVESTOR", which is valid only for the Exp fields.
                if (!slcustomerinformationswissmoneymarketlist.Contains(SLCustomerInformationSwissSophisticationMoneyMarket))
                {
                    validationFailures.Add(new ValidationFailure("SLMoneyMarket", "Validation failed."));
                }
            }
            if (!string.IsNullOrEmpty(SLCustomerInformationEvbeRoMandatoryProvideInformationRegarding) && SLCustomerInformationEvbeRoMandatoryProvideInformationRegarding == "YES")
            {
                if (!slcustomerinformationswissmoneymarketlist.Contains(SLCustomerInformationSwissSophisticationFixedIncome))
                {
                    validationFailures.Add(new ValidationFailure("SLFixedIncome", "Validation failed."));
                }
            }

            if (!string.IsNullOrEmpty(SLCustomerInformationEvbeRoMandatoryProvideInformationRegarding) && SLCustomerInformationEvbeRoMandatoryProvideInformationRegarding == "YES")
            {
                if (!slcustomerinformationswissmoneymarketlist.Contains(SLCustomerInformationSwissSophisticationEquities))
                {
                    validationFailures.Add(new ValidationFailure("SLEquities", "Validation failed."));
                }
            }

            if (!string.IsNullOrEmpty(SLCustomerInformationEvbeRoMandatoryProvideInformationRegarding) && SLCustomerInformationEvbeRoMandatoryProvideInformationRegarding == "YES")
            {
                if (!slcustomerinformationswissmoneymarketlist.Contains(SLCustomerInformationSwissSophisticationMutualFunds))
                {
                    validationFailures.Add(new ValidationFailure("SLMutualFunds", "Validation failed."));
                }
            }

            if (!string.IsNullOrEmpty(SLCustomerInformationEvbeRoMandatoryProvideInformationRegarding) && SLCustomerInformationEvbeRoMandatoryProvideInformationRegarding == "YES")
            {
                if (!slcustomerinformationswissmoneymarketlist.Contains(SLCustomerInformationSwissSophisticationForeignExchange))
                {
                    validationFailures.Add(new ValidationFailure("SLForeignExchange", "Validation failed."));
                }
            }
            if (!string.IsNullOrEmpty(SLCustomerInformationEvbeRoMandatoryProvideInformationRegarding) && SLCustomerInformationEvbeRoMandatoryProvideInformationRegarding == "YES")
            {
                if (!slcustomerinformationswissmoneymarketlist.Contains(SLCustomerInformationSwissSophisticationCommodities))
                {
                    validationFailures.Add(new ValidationFailure("SLCommodities", "Validation failed."));
                }
            }

            if (!string.IsNullOrEmpty(SLCustomerInformationEvbeRoMandatoryProvideInformationRegarding) && SLCustomerInformationEvbeRoMandatoryProvideInformationRegarding == "YES")
            {
                if (!slcustomerinformationswissmoneymarketlist.Contains(SLCustomerInformationSwissSophisticationHedgeFunds))
                {
                    validationFailures.Add(new ValidationFailure("SLHedgeFunds", "Validation failed."));
                }
            }

            if (!string.IsNullOrEmpty(SLCustomerInformationEvbeRoMandatoryProvideInformationRegarding) && SLCustomerInformationEvbeRoMandatoryProvideInformationRegarding == "YES")
            {
                if (!slcustomerinformationswissmoneymarketlist.Contains(SLCustomerInformationSwissSophisticationPrivateEquityFunds))
                {
                    validationFailures.Add(new ValidationFailure("SLPrivateEquityFunds", "Validation failed."));
                }
            }

            if (!string.IsNullOrEmpty(SLCustomerInformationEvbeRoMandatoryProvideInformationRegarding) && SLCustomerInformationEvbeRoMandatoryProvideInformationRegarding == "YES")
            {
                if (!slcustomerinformationswissmoneymarketlist.Contains(SLCustomerInformationSwissSophisticationStructuredProducts))
                {
                    validationFailures.Add(new ValidationFailure("SLStructuredProducts", "Validation failed."));
                }
            }

            if (!string.IsNullOrEmpty(SLCustomerInformationEvbeRoMandatoryProvideInformationRegarding) && SLCustomerInformationEvbeRoMandatoryProvideInformationRegarding == "YES")
            {
                if (!slcustomerinformationswissmoneymarketlist.Contains(SLCustomerInformationSwissSophisticationDerivatives))
                {
                    validationFailures.Add(new ValidationFailure("SLDerivatives", "Validation failed."));
                }
            }

            if (!string.IsNullOrEmpty(SLCustomerInformationEvbeRoMandatoryProvideInformationRegarding) && SLCustomerInformationEvbeRoMandatoryProvideInformationRegarding == "YES")
            {
                if (!slcustomerinformationswissmoneymarketexplist.Contains(SLCustomerInformationSwissSophisticationMoneyMarketExp))
                {
                    validationFailures.Add(new ValidationFailure("SLMoneyMarketExp", "Validation failed."));
                }
            }
            if (!string.IsNullOrEmpty(SLCustomerInformationEvbeRoMandatoryProvideInformationRegarding) && SLCustomerInformationEvbeRoMandatoryProvideInformationRegarding == "YES")
            {
                if (!slcustomerinformationswissmoneymarketexplist.Contains(SLCustomerInformationSwissSophisticationFixedIncomeExp))
                {
                    validationFailures.Add(new ValidationFailure("SLFixedIncomeExp", "Validation failed."));
                }
            }

            if (!string.IsNullOrEmpty(SLCustomerInformationEvbeRoMandatoryProvideInformationRegarding) && SLCustomerInformationEvbeRoMandatoryProvideInformationRegarding == "YES")
            {
                if (!slcustomerinformationswissmoneymarketexplist.Contains(SLCustomerInformationSwissSophisticationEquitiesExp))
                {
                    validationFailures.Add(new ValidationFailure("SLEquitiesExp", "Validation failed."));
                }
            }

            if (!string.IsNullOrEmpty(SLCustomerInformationEvbeRoMandatoryProvideInformationRegarding) && SLCustomerInformationEvbeRoMandatoryProvideInformationRegarding == "YES")
            {
                if (!slcustomerinformationswissmoneymarketexplist.Contains(SLCustomerInformationSwissSophisticationMutualFundsExp))
                {
                    validationFailures.Add(new ValidationFailure("SLMutualFundsExp", "Validation failed."));
                }
            }

            if (!string.IsNullOrEmpty(SLCustomerInformationEvbeRoMandatoryProvideInformationRegarding) && SLCustomerInformationEvbeRoMandatoryProvideInformationRegarding == "YES")
            {
                if (!slcustomerinformationswissmoneymarketexplist.Contains(SLCustomerInformationSwissSophisticationForeignExchangeExp))
                {
                    validationFailures.Add(new ValidationFailure("SLForeignExchangeExp", "Validation failed."));
                }
            }
            if (!string.IsNullOrEmpty(SLCustomerInformationEvbeRoMandatoryProvideInformationRegarding) && SLCustomerInformationEvbeRoMandatoryProvideInformationRegarding == "YES")
            {
                if (!slcustomerinformationswissmoneymarketexplist.Contains(SLCustomerInformationSwissSophisticationCommoditiesExp))
                {
                    validationFailures.Add(new ValidationFailure("SLCommoditiesExp", "Validation failed."));
                }
            }

            if (!string.IsNullOrEmpty(SLCustomerInformationEvbeRoMandatoryProvideInformationRegarding) && SLCustomerInformationEvbeRoMandatoryProvideInformationRegarding == "YES")
            {
                if (!slcustomerinformationswissmoneymarketexplist.Contains(SLCustomerInformationSwissSophisticationHedgeFundsExp))
                {
                    validationFailures.Add(new ValidationFailure("SLHedgeFundsExp", "Validation failed."));
                }
            }

            if (!string.IsNullOrEmpty(SLCustomerInformationEvbeRoMandatoryProvideInformationRegarding) && SLCustomerInformationEvbeRoMandatoryProvideInformationRegarding == "YES")
            {
                if (!slcustomerinformationswissmoneymarketexplist.Contains(SLCustomerInformationSwissSophisticationPrivateEquityFundsExp))
                {
                    validationFailures.Add(new ValidationFailure("SLPrivateEquityFundsExp", "Validation failed."));
                }
            }

            if (!string.IsNullOrEmpty(SLCustomerInformationEvbeRoMandatoryProvideInformationRegarding) && SLCustomerInformationEvbeRoMandatoryProvideInformationRegarding == "YES")
            {
                if (!slcustomerinformationswissmoneymarketexplist.Contains(SLCustomerInformationSwissSophisticationStructuredProductsExp))
                {
                    validationFailures.Add(new ValidationFailure("SLStructuredProductsExp", "Validation failed."));
                }
            }

            if (!string.IsNullOrEmpty(SLCustomerInformationEvbeRoMandatoryProvideInformationRegarding) && SLCustomerInformationEvbeRoMandatoryProvideInformationRegarding == "YES")
            {
                if (!slcustomerinformationswissmoneymarketexplist.Contains(SLCustomerInformationSwissSophisticationDerivativesExp))
                {
                    validationFailures.Add(new ValidationFailure("SLDerivativesExp", "Validation failed."));
                }
            }

            if (!string.IsNullOrEmpty(SLCustomerInformationEvbeRoMandatoryProvideInformationRegarding) && SLCustomerInformationEvbeRoMandatoryProvideInformationRegarding == "YES" && SLCustomerInformationSwissLiquidAssets)
            {
                if ((string.IsNullOrEmpty(SLCustomerInformationSwissLiquidAssetsValue) || !ValidatorHelpers.IsTextLengthValid(SLCustomerInformationSwissLiquidAssetsValue)))
                {
                    validationFailures.Add(new ValidationFailure("SLLiquidAssetsValue", "Validation failed."));
                }
            }

            // Same rule for the investment-assets value, triggered only by its own flag.
            if (!string.IsNullOrEmpty(SLCustomerInformationEvbeRoMandatoryProvideInformationRegarding) && SLCustomerInformationEvbeRoMandatoryProvideInformationRegarding == "YES" && SLCustomerInformationSwissInvestmentAssets)
            {
                if ((string.IsNullOrEmpty(SLCustomerInformationSwissInvestmentAssetsValue) || !ValidatorHelpers.IsTextLengthValid(SLCustomerInformationSwissInvestmentAssetsValue)))
                {
                    validationFailures.Add(new ValidationFailure("SLInvestmentAssetsValue", "Validation failed."));
                }
            }

            // The Other-assets flag requires two fields, checked by this block and the next. A
            // missing name and a missing value give two separate failures.
            if (!string.IsNullOrEmpty(SLCustomerInformationEvbeRoMandatoryProvideInformationRegarding) && SLCustomerInformationEvbeRoMandatoryProvideInformationRegarding == "YES" && SLCustomerInformationSwissOtherAssets)
            {
                if ((string.IsNullOrEmpty(SLCustomerInformationSwissOtherAssetsName) || !ValidatorHelpers.IsTextLengthValid(SLCustomerInformationSwissOtherAssetsName)))
                {
                    validationFailures.Add(new ValidationFailure("SLOtherAssetsName", "Validation failed."));
                }
            }

            // Second half of the Other-assets rule: the value text, reported separately from the
            // name.
            if (!string.IsNullOrEmpty(SLCustomerInformationEvbeRoMandatoryProvideInformationRegarding) && SLCustomerInformationEvbeRoMandatoryProvideInformationRegarding == "YES" && SLCustomerInformationSwissOtherAssets)
            {
                if ((string.IsNullOrEmpty(SLCustomerInformationSwissOtherAssetsValue) || !ValidatorHelpers.IsTextLengthValid(SLCustomerInformationSwissOtherAssetsValue)))
                {
                    validationFailures.Add(new ValidationFailure("SLOtherAssetsValue", "Validation failed."));
                }
            }

            if (!string.IsNullOrEmpty(SLCustomerInformationEvbeRoMandatoryProvideInformationRegarding) && SLCustomerInformationEvbeRoMandatoryProvideInformationRegarding == "YES")
            {
                // The bankable-assets band must be one of the three codes whenever the gate is
                // "YES", whatever the asset flags say.
                if (!slcustomerinformationswisssliquidbankableassetslist.Contains(SLCustomerInformationSwissLiquidBankableAssets))
                {
                    validationFailures.Add(new ValidationFailure("SLLiquidBankableAssets", "Validation failed."));
                }
            }

            if (!string.IsNullOrEmpty(SLCustomerInformationEvbeRoMandatoryProvideInformationRegarding) && SLCustomerInformationEvbeRoMandatoryProvideInformationRegarding == "YES")
            {
                // The real-estate band is required whenever the gate is "YES", independent of the
                // estate/securities flags.
                if (!slcustomerinformationswissownrealestatelist.Contains(SLCustomerInformationSwissOwnRealEstate))
                {
                    validationFailures.Add(new ValidationFailure("SLOwnRealEstate", "Validation failed."));
                }
            }

            // When the RealEstate flag is true, SLRealEstateValue must be non-empty and within
            // length.
            if (!string.IsNullOrEmpty(SLCustomerInformationEvbeRoMandatoryProvideInformationRegarding) && SLCustomerInformationEvbeRoMandatoryProvideInformationRegarding == "YES" && SLCustomerInformationSwissTotalEstateSecuritiesYesRealEstate)
            {
                if ((string.IsNullOrEmpty(SLCustomerInformationSwissRealEstateValue) || !ValidatorHelpers.IsTextLengthValid(SLCustomerInformationSwissRealEstateValue)))
                {
                    validationFailures.Add(new ValidationFailure("SLRealEstateValue", "Validation failed."));
                }
            }

            if (!string.IsNullOrEmpty(SLCustomerInformationEvbeRoMandatoryProvideInformationRegarding) && SLCustomerInformationEvbeRoMandatoryProvideInformationRegarding == "YES" && SLCustomerInformationSwissTotalEstateSecuritiesYesOwnsSeveral)
            {
                if ((string.IsNullOrEmpty(SLCustomerInformationSwissOwnRealEstateValue) || !ValidatorHelpers.IsTextLengthValid(SLCustomerInformationSwissOwnRealEstateValue)))
                {
                    validationFailures.Add(new ValidationFailure("SLOwnRealEstateValue", "Validation failed."));
                }
            }


            if (!string.IsNullOrEmpty(SLCustomerInformationEvbeRoMandatoryProvideInformationRegarding) && SLCustomerInformationEvbeRoMandatoryProvideInformationRegarding == "YES")
            {
                // Regular net monthly income is validated against the disposable-income band list,
                // so both income answers accept the same four codes.
                if (!slcustomerinformationswissdisposablemonthlyincomelist.Contains(SLCustomerInformationSwissRegularNetMonthlyIncome))
                {
                    validationFailures.Add(new ValidationFailure("SLRegularNetMonthlyIncome", "Validation failed."));
                }
            }
            // Primary source must be one of the four codes, in upper case.
            if (!string.IsNullOrEmpty(SLCustomerInformationEvbeRoMandatoryProvideInformationRegarding) && SLCustomerInformationEvbeRoMandatoryProvideInformationRegarding == "YES")
            {
                if (!slcustomerinformationswissprimarysourcelist.Contains(SLCustomerInformationSwissPrimarySource))
                {
                    validationFailures.Add(new ValidationFailure("SLPrimarySource", "Validation failed."));
                }
            }
            if (!string.IsNullOrEmpty(SLCustomerInformationEvbeRoMandatoryProvideInformationRegarding) && SLCustomerInformationEvbeRoMandatoryProvideInformationRegarding == "YES" && SLCustomerInformationSwissPrimarySource =="OTHER")
            {
                if ((string.IsNullOrEmpty(SLCustomerInformationSwissPrimarySourceOtherValue) || !ValidatorHelpers.IsTextLengthValid(SLCustomerInformationSwissPrimarySourceOtherValue)))
                {
                    validationFailures.Add(new ValidationFailure("SLPrimarySourceOtherValue", "Validation failed."));
                }
            }
            if (!string.IsNullOrEmpty(SLCustomerInformationEvbeRoMandatoryProvideInformationRegarding) && SLCustomerInformationEvbeRoMandatoryProvideInformationRegarding == "YES")
            {
                if (!slcustomerinformationswissdisposablemonthlyincomelist.Contains(SLCustomerInformationSwissDisposableMonthlyIncome))
                {
                    validationFailures.Add(new ValidationFailure("SLDisposableMonthlyIncome", "Validation failed."));
                }
            }
            // Security-assessment answer must match one of its three codes exactly.
            if (!string.IsNullOrEmpty(SLCustomerInformationEvbeRoMandatoryProvideInformationRegarding) && SLCustomerInformationEvbeRoMandatoryProvideInformationRegarding == "YES")
            {
                if (!slcustomerinformationswissassesssecuritylist.Contains(SLCustomerInformationSwissAssessSecurity))
                {
                    validationFailures.Add(new ValidationFailure("SLAssessSecurity", "Validation failed."));
                }
            }
            // Last check: the liabilities answer must match one of its three codes.
            if (!string.IsNullOrEmpty(SLCustomerInformationEvbeRoMandatoryProvideInformationRegarding) && SLCustomerInformationEvbeRoMandatoryProvideInformationRegarding == "YES")
            {
                if (!slcustomerinformationswissamountliabilitieslist.Contains(SLCustomerInformationSwissAmountLiabilities))
                {
                    validationFailures.Add(new ValidationFailure("SLAmountLiabilities", "Validation failed."));
                }
            }

            // Wraps all collected failures. In FluentValidation, the result's IsValid is true only
            // when the list is empty, so one broken rule anywhere makes the whole entity invalid.
            return new ValidationResult(validationFailures);   
        }     
    }
}
