/*
 * Feeds application-process form validators JSON forms through the local Check helper and asserts
 * on the failure strings, joined with "|" where order matters. Each form starts from a base JSON,
 * often one of the passing constants below, and a second JSON is merged over it, so a case alters
 * only the answers it names. The store is always empty and u1 is signed in.
 */
using System.Linq;
using Dalsalix.Zalvalor.Entity;
using Newtonsoft.Json.Linq;
using Xunit;

namespace TagValidators.Tests
{
    /// <summary>PRIVALIO application-process forms (Luxembourg AppProcess* and Swiss Sw* sections).</summary>
    public class PrivalioApplicationTests
    {
        /// <summary>
        /// A complete objectives form that passes; cases override single answers.
        /// </summary>
        private const string Objectives = "{'OIObjectInvestment':'BALANCED_GROWTH','OIInvestmentRestrictions':'NO','OIInvestmentHorizon':'4_10_YEARS',"
            + "'OIRiskTolerance':'C','OIMaximumRealisedLoss':'sixToTen','OIPolicyholderReact':'WouldWait'}";

        /// <summary>
        /// A complete strategy form that passes, with cash allowed from 10 to 90 percent.
        /// </summary>
        private const string Strategy = "{'InvestmentStrategyPolicyholderWishes':'FOLLOWING','InvestmentStrategyInvestmentOBjective':'BALANCED',"
            + "'IsInvestmentStrategyAssetCash':true,'InvestmentStrategyAssetCashMinPercentage':'10','InvestmentStrategyAssetCashMaxPercentage':'90',"
            + "'InvestmentStrategyRestrictions':'NO','InvestmentStrategyFurtherInstructions':'NO','InvestmentStrategyPolicyholderRiskProfile':'Balanced',"
            + "'InvestmentStrategyPolicyholderFit':'YES'}";

        /// <summary>
        /// A complete Luxembourg contract-nature form that passes, including the follow-ups its
        /// answers open, such as the other-purpose text and the fee values.
        /// </summary>
        private const string Nature = "{'PolicyType':'Unit-linked','NContractLaw':'LU','NCurrencyType':'EUR','NInitialPremium':'100000','NInitialCurrency':'EUR',"
            + "'NPurposeOfTheInsuranceOtherT':true,'NPurposeOfTheInsuranceOther':'Estate planning','NInitialOnTheContract':'1','NInitialOnTheContractValue':'1000',"
            + "'NIntermediaryInitialOnTheContract':'1','NIntermediaryInitialOnTheContractValue':'500','AnnualAdvisoryFeesType':'external_fund',"
            + "'NExternalFunds':'0.5','NExternalFundsValue':'500','NIntermediaryOnTheContract':'1','NIntermediaryOnTheContractValue':'100',"
            + "'NIntermediaryDedicatedFunds':'0','NIntermediaryExternalFunds':'0','NIntermediaryInternalCollectiveInsuranceFunds':'0'}";

        /// <summary>The failures for a form record as the host reads it: an EntityBase whose form fields sit in Fields.</summary>
        private static string[] Check(string validator, string fields, string changes = "{}")
        {
            // Json.NET accepts the single-quoted property names and strings used throughout.
            var form = JObject.Parse(fields);
            // Merge replaces same-named properties and adds new ones, so the default "{}" leaves
            // the form unchanged.
            form.Merge(JObject.Parse(changes));
            return Host.Check(null, validator, form.ToObject<EntityBase>(), Host.Store(), "u1");
        }

        [Fact]
        public void AnObjectivesFormPassesAndAnUnexplainedOtherObjectiveFails()
        {
            // The full form passes; switching the objective to OTHER then requires the other-value
            // text, which the form lacks.
            Assert.Empty(Check("SwAppProcessInvestmentObjectivesTagValidator", Objectives));
            Assert.Equal(new[] { "OIObjectInvestmentOtherValue: Validation failed." },
                Check("SwAppProcessInvestmentObjectivesTagValidator", Objectives, "{'OIObjectInvestment':'OTHER'}"));
        }

        /// <summary>
        /// An empty expected string means no failures. An empty form fails the at-least-one rules
        /// for the KYC checkboxes and the purpose flags, and ticking a single box clears each rule.
        /// </summary>
        [Theory]
        [InlineData("SwAppProcessInvestmentObjectivesTagValidator", Objectives, "{'OIInvestmentRestrictions':'Yes'}", "OIInvestmentRestrictions: Validation failed.")]
        [InlineData("SwAppProcessCustodianBankTagValidator", "{'CustodianBankPropose':'NO'}", "{}", "")]
        [InlineData("SwAppProcessCustodianBankTagValidator", "{'CustodianBankPropose':'no'}", "{}", "CustodianBankPropose: Validation failed.")]
        [InlineData("SwAppProcessInvestmentStrategyTagValidator", Strategy, "{}", "")]
        [InlineData("SwAppProcessInvestmentStrategyTagValidator", Strategy, "{'InvestmentStrategyInvestmentOBjective':'RISKY'}",
            "InvestmentStrategyInvestmentOBjectiveAllowedValues: Validation failed.")]
        [InlineData("SwAppProcessInvestmentStrategyTagValidator", Strategy, "{'InvestmentStrategyPolicyholderWishes':'DENIED','InvestmentStrategyInvestmentOBjective':'RISKY'}", "")]
        [InlineData("SwAppProcessInvestmentStrategyTagValidator", Strategy, "{'InvestmentStrategyAssetCashMinPercentage':'95'}",
            "InvestmentStrategyAssetCashMinPercentage-InvestmentStrategyAssetCashMaxPercentage: Validation failed.")]
        [InlineData("SwAppProcessInvestmentStrategyTagValidator", Strategy, "{'IsInvestmentStrategyAssetCash':false}",
            "IsInvestmentStrategyAssetCash-IsInvestmentStrategyAssetShare-IsInvestmentStrategyAssetBond-IsInvestmentStrategyAssetOther: Validation failed.")]
        [InlineData("SwAppProcessInvestmentStrategyTagValidator", Strategy, "{'InvestmentStrategyAssetCashMaxPercentage':''}",
            "InvestmentStrategyAssetCashMaxPercentage: Validation failed.|InvestmentStrategyAssetCashMinPercentage-InvestmentStrategyAssetCashMaxPercentage: Validation failed.")]
        [InlineData("SwAppProcessPolicyholderEstimatedTagValidator", "{'KYCInformationBeneficialOwner':true}", "{}", "")]
        [InlineData("SwAppProcessPolicyholderEstimatedTagValidator", "{}", "{}",
            "KYCInformationPolicyholder, KYCInformationBeneficialOwner: Validation failed, Please select atleast one checkbox")]
        [InlineData("SwInsurncePurposeTagValidator", "{'POIAccrual':true}", "{}", "")]
        [InlineData("SwInsurncePurposeTagValidator", "{}", "{}", "POIRetirementPOIAccrual: Validation failed.")]
        public void ChoiceFieldsAcceptOnlyTheirListedValuesAndCrossFieldRulesHold(string validator, string fields, string changes, string expected)
        {
            // Trace: "NO" passes and "no" fails, so listed values are matched with case. RISKY
            // fails while the wishes are FOLLOWING and passes when they are DENIED. A minimum of
            // 95 above the maximum of 90 fails on the pair. Unticking cash leaves no asset class
            // ticked. A blank maximum fails alone and then as a pair, in that order.
            Assert.Equal(expected, string.Join("|", Check(validator, fields, changes)));
        }

        [Theory]
        [InlineData("{'NCurrencyType':'OTHER'}", "NCurrencyTypeOther: Validation failed.")]
        [InlineData("{'NPurposeOfTheInsuranceOther':''}", "NPurposeOfTheInsuranceOther: Validation failed.")]
        [InlineData("{'NPurposeOfTheInsuranceOtherT':false,'NPurposeOfTheInsuranceOther':''}", "")]
        [InlineData("{'NInitialPremium':''}", "NInitialPremium: Validation failed.")]
        [InlineData("{'AnnualAdvisoryFeesType':'internal_fund'}",
            "NInternalCollectiveInsuranceFunds: Validation failed.|NInternalCollectiveInsuranceFundsValue: Validation failed.")]
        [InlineData("{'AnnualAdvisoryFeesTypeIntermediary':'dedicated_fund'}", "NIntermediaryDedicatedFundsValue: Validation failed.")]
        public void TheContractNatureFormReadsEveryFieldUnderTheNameItReports(string changes, string expected)
        {
            // The full nature form passes before any change is applied.
            Assert.Empty(Check("AppProcessNatureLuxTagValidator", Nature));
            // Trace: OTHER currency needs its other text. A blank other purpose fails only while
            // its flag is true. internal_fund needs both internal fields, the amount first.
            // dedicated_fund for the intermediary finds the base's dedicated-funds figure but no
            // value, so only the value fails.
            Assert.Equal(expected, string.Join("|", Check("AppProcessNatureLuxTagValidator", Nature, changes)));
        }

        /// <summary>
        /// Each form sets the opening answer and fills the follow-up's neighbours. For example,
        /// payment method Both with a bank-transfer amount still leaves the asset-transfer amount
        /// required.
        /// </summary>
        [Theory]
        [InlineData("SwContractDetailsTagValidator", "{'ContractDetailsStartDate':'2025-01-01','ContractDetailsDuration':'10','ContractDetailsPremiumAmount':'1000',"
            + "'ContractDetailsSwissFederal':'3a','ContractDetailsTotalPayable':'10000','ContractDetailsPaymentMethod':'Both','ContractDetailsBankTransfer':'5000'}",
            "ContractDetailsAssetTransfer: Validation failed.")]
        [InlineData("SwAppProcessMedicalInformationTagValidator", "{'HealthCurrentlyMonitored':'YES','WorkRestrictedForHealth':'NO','RegularlyPrescribed':'NO',"
            + "'ThirdPartiesApplied':'NO','FamilyMemberDiedBeforeFiftyFive':'NO'}", "HealthCurrentlyMonitoredDoctor: Validation failed.")]
        [InlineData("AppProcessDeathBenefitLuxTagValidator", "{'DBChangeOfDeathBenefitOptionThree':true,'DBSeveralLivesInsured':'NO'}",
            "DBChangeOfDeathBenefitOptionThreeValue: Validation failed.")]
        [InlineData("SwAppProcessPEPTagValidator", "{'KYCPEPIsBeneficialOwner':true,'ApplicableSpecifySecond':'Minister','KYCPEPBeneficialOwnerDuration':'2',"
            + "'KYCPEPBeneficialOwnerCountry':'LU'}", "KYCPEPBeneficialOwnerOrganisation: Validation failed.")]
        [InlineData("AppProcessCrcAeolLuxTagValidator", "{'IfLegal':'LEGAL_FALSE','CrcAeolAddAnotherPolicyHolder':'YES'}", "CrcAeolRelationshipToOther: Validation failed.")]
        [InlineData("AppProcessCrcAeolLuxTagValidator", "{'IfLegal':'LEGAL_FALSE','CrcAeolAddAnotherPolicyHolder':'NO'}", "")]
        public void AnAnswerThatOpensAFollowUpMakesTheFollowUpRequired(string validator, string fields, string expected)
        {
            // The whole joined list is compared, so the named follow-up must be the only failure,
            // and CRC AEOL with NO passes with none.
            Assert.Equal(expected, string.Join("|", Check(validator, fields)));
        }

        /// <summary>
        /// An unclosed JSON prefix that ticks the beneficial owner and adds second and third
        /// owners; each case appends one flag and the closing brace.
        /// </summary>
        private const string ThreeOwners = "{'KYCInformationBeneficialOwner':true,'KYCAddSecondBeneficialOwner':'YES','KYCAddThirdBeneficialOwner':'YES',";

        /// <summary>
        /// Trace: a true securities flag asks for that owner's percentage, and owner three uses its
        /// own flag name. OTHERS titles ask for first names and passports, except where marked
        /// applicable. A TIN country asks for its number. Adding a third owner asks for its title.
        /// Not-applicable and applicable flags stop FirstName and the fax number from being asked.
        /// </summary>
        [Theory]
        [InlineData("AppProcessPolicyholderEstimatedLuxTagValidator", ThreeOwners + "'IsKYCBeneficialOwnerTwoAssetsSecurities':true}", "KYCBeneficialOwnerTwoAssetsSecuritiesPercentage", true)]
        [InlineData("AppProcessPolicyholderEstimatedLuxTagValidator", ThreeOwners + "'IsKYCBeneficialOwnerTwoAssetsSecurities':false}", "KYCBeneficialOwnerTwoAssetsSecuritiesPercentage", false)]
        [InlineData("AppProcessPolicyholderEstimatedLuxTagValidator", ThreeOwners + "'IsPEsecuritiePercentageBeneficialOwner3':true}", "KYCBeneficialOwnerThreeAssetsSecuritiesPercentage", true)]
        [InlineData("AppProcessPolicyholderEstimatedLuxTagValidator", ThreeOwners + "'IsPEsecuritiePercentageBeneficialOwner3':false}", "KYCBeneficialOwnerThreeAssetsSecuritiesPercentage", false)]
        [InlineData("SwAppProcessBeneficialOwnerTagValidator", "{'FBOTitle':'OTHERS','FBOOtherSurname':'Doe'}", "FBOOtherFirstName", true)]
        [InlineData("SwAppProcessBeneficialOwnerTagValidator", "{'FBOTitle':'OTHERS','FBOOtherSurname':'Doe','IsFBOOtherFirstNameApplicable':true}", "FBOOtherFirstName", false)]
        [InlineData("SwAppProcessBeneficialOwnerTagValidator", "{'AddSecondBeneficialOwner':'YES','SBOTitle':'OTHERS','SBOOtherSurname':'Doe'}", "SBOOtherFirstName", true)]
        [InlineData("SwAppProcessBeneficialOwnerTagValidator", "{'FBOTitle':'OTHERS','FBOTINOne':'1','FBOTINTwoCountry':'CH'}", "FBOTINTwo", true)]
        [InlineData("SwAppProcessBeneficialOwnerTagValidator", "{'AddSecondBeneficialOwner':'YES','SBOTitle':'MR','AddThirdBeneficialOwner':'YES'}", "TBOTitle", true)]
        [InlineData("AppProcessBeneficialOwnerLux", "{'FBOTitle':'MR'}", "FBOOtherPassportNumber", false)]
        [InlineData("AppProcessBeneficialOwnerLux", "{'AddSecondBeneficialOwner':'YES','SBOTitle':'OTHERS'}", "SBOOtherPassportNumber", true)]
        [InlineData("AppProcessPolicyHolderDetailsLuxTagValidator", "{}", "FirstName", true)]
        [InlineData("AppProcessPolicyHolderDetailsLuxTagValidator", "{'IsFirstNameNotApplicable':true}", "FirstName", false)]
        [InlineData("SwAppProcessCorrespondenceAddressTagValidator", "{'CorrespondenceAddress':'Other_Address'}", "CorrespondenceAddressEmail", true)]
        [InlineData("SwAppProcessCustodianBankTagValidator", "{'CustodianBankPropose':'YES','IsCustodianBankFaxNumberApplicable':true}", "CustodianBankFaxNumber", false)]
        public void AnOwnersDetailIsAskedForExactlyWhenItsOwnAnswerCallsForIt(string validator, string fields, string field, bool asked)
        {
            // Only the presence of this one field's message is compared; other failures may appear
            // alongside it.
            Assert.Equal(asked, Check(validator, fields).Contains(field + ": Validation failed."));
        }

        [Fact]
        public void AnOwnersTaxSlotAsksForAReasonOnlyWhileItsNumberIsMissing()
        {
            // Second, third and fourth owners are added with OTHERS titles, so each of their tax
            // slots is checked.
            const string owners = "{'AddSecondBeneficialOwner':'YES','SBOTitle':'OTHERS','AddThirdBeneficialOwner':'YES','TBOTitle':'OTHERS',"
                + "'AddForthBeneficialOwner':'YES','FrthBOTitle':'OTHERS'}";
            // Each slot's fields are its name plus the suffixes Country, Reason and
            // ReasonExplanation.
            foreach (var slot in new[] { "SBOTINThree", "SBOTINFour", "TBOTINOne", "TBOTINTwo", "TBOTINThree", "TBOTINFour", "FrthBOTINOne" })
            {
                // With a country and a number, no reason is asked for.
                Assert.DoesNotContain(slot + "Reason: Validation failed.", Check("SwAppProcessBeneficialOwnerTagValidator", owners,
                    "{'" + slot + "Country':'LU','" + slot + "':'1'}"));
                // With a country and the reason UNABLE_TO_OBTAIN_TIN but no number, the
                // explanation becomes required.
                Assert.Contains(slot + "ReasonExplanation: Validation failed.", Check("SwAppProcessBeneficialOwnerTagValidator", owners,
                    "{'" + slot + "Country':'LU','" + slot + "Reason':'UNABLE_TO_OBTAIN_TIN'}"));
            }
        }
    }
}
