/*
 * Checks that a fixed set of fields on an entity are all filled in, and reports each one that is
 * not, as a FluentValidation result. It reads every field as a string with GetValue<string>. Each
 * field must be non-null, non-empty and accepted by ValidatorHelpers.IsTextLengthValid. Two fields
 * are needed only when another field holds a given value: PCother when PCcurrencyType is "OTHER",
 * and PCFirstISINNumberAddAnother2 when PCFirstISINNumberAddAnother is "YES". The checks do not
 * depend on each other, so every failing field is reported, not just the first.
 */
using FluentValidation.Results;
using Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.TagValidator;
using System.Collections.Generic;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PRIVALIO
{
    /// <summary>
    /// Tag-specific validator that overrides IsSatisfiedby from the ITagSpecificValidator base. It
    /// keeps no state, so each call depends only on the entity passed in.
    /// </summary>
    public class AppProcessChargesLuxTagValidator : ITagSpecificValidator
    {
        /// <summary>
        /// Builds the result by adding one ValidationFailure per field that fails, then wrapping
        /// the list. An entity with every field filled in and of valid length gives an empty list,
        /// which FluentValidation reports as IsValid true.
        /// </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            // Collects the failures from all checks below. Nothing returns early, so a form
            // missing three fields gets three entries in one pass.
            var errors = new List<ValidationFailure>();

            // Every value is read as a string, even the percentages and fees, so the checks below
            // look only at presence and text length.
            var ChargePercentage = entity.GetValue<string>("PCFinancialManagementChargePercentage");
            var CustodyChargePercentage = entity.GetValue<string>("PCCustodyChargePercentage");
            var AllInFee = entity.GetValue<string>("PCAllInFee");
            var SpecificInstruction = entity.GetValue<string>("PCSpecificInstruction");
            // The exact text "OTHER" in this field is what makes PCother required further down.
            var currencyType = entity.GetValue<string>("PCcurrencyType");
            // Read without condition, but checked only when the currency type is "OTHER".
            // Otherwise any value, or none, is accepted.
            var other = entity.GetValue<string>("PCother");

            // Minimum and maximum percentages for each asset class are read in pairs. Each is
            // checked on its own, and no numeric parse or min/max comparison takes place in this
            // method.
            var bondMinPercentage = entity.GetValue<string>("PCBondMinPercentage");
            var bondMaxPercentage = entity.GetValue<string>("PCBondMaxPercentage");
            var equitiesMinPercentage = entity.GetValue<string>("PCEquitiesMinPercentage");
            var equitiesMaxPercentage = entity.GetValue<string>("PCEquitiesMaxPercentage");

            // Fund-type pairs follow the same min/max pattern. The keys are used exactly as
            // written, including "RealState", so the entity must hold values under these
            // spellings.
            var bondsFundMinPercentage = entity.GetValue<string>("PCBondsFundMinPercentage");
            var bondsFundMaxPercentage = entity.GetValue<string>("PCBondsFundMaxPercentage");
            var equityFundMinPercentage = entity.GetValue<string>("PCEquityFundMinPercentage");
            var equityFundMaxPercentage = entity.GetValue<string>("PCEquityFundMaxPercentage");
            var moneyMarketFundMinPercentage = entity.GetValue<string>("PCMoneyMarketFundMinPercentage");
            var moneyMarketFundMaxPercentage = entity.GetValue<string>("PCMoneyMarketFundMaxPercentage");
            var hedgeFundMinPercentage = entity.GetValue<string>("PCHedgeFundMinPercentage");
            var hedgeFundMaxPercentage = entity.GetValue<string>("PCHedgeFundMaxPercentage");
            var commodityFundMinPercentage = entity.GetValue<string>("PCCommodityFundMinPercentage");
            var commodityFundMaxPercentage = entity.GetValue<string>("PCCommodityFundMaxPercentage");
            var privateEquityFundMinPercentage = entity.GetValue<string>("PCPrivateEquityFundMinPercentage");
            var privateEquityFundMaxPercentage = entity.GetValue<string>("PCPrivateEquityFundMaxPercentage");
            var realStateFundMinPercentage = entity.GetValue<string>("PCRealStateFundMinPercentage");
            var realStateFundMaxPercentage = entity.GetValue<string>("PCRealStateFundMaxPercentage");
            var cashMinPercentage = entity.GetValue<string>("PCCashMinPercentage");
            var cashMaxPercentage = entity.GetValue<string>("PCCashMaxPercentage");

            // The first value gates the second: the second is checked only when the first is
            // exactly "YES".
            var firstISINNumberAddAnother = entity.GetValue<string>("PCFirstISINNumberAddAnother");
            var firstISINNumberAddAnother2 = entity.GetValue<string>("PCFirstISINNumberAddAnother2");
            // This key has no "PC" prefix, unlike the others. The failure added for it below uses
            // the same unprefixed name.
            var addAnotherDedicatedFund = entity.GetValue<string>("AddAnotherDedicatedFund");
            var doesTheInvestment = entity.GetValue<string>("PCDoesTheInvestment");



            // Pattern used for each required field: IsNullOrEmpty catches null and "". Only a
            // non-empty value reaches IsTextLengthValid, and a false from it also fails the field.
            // The property name in the failure matches the key read from the entity, so callers
            // can map the error back to that field. All messages are the same generic text.
            if (string.IsNullOrEmpty(ChargePercentage) || !ValidatorHelpers.IsTextLengthValid(ChargePercentage))
            {
                errors.Add(new ValidationFailure("PCFinancialManagementChargePercentage", "Validation failed."));
            }
            if (string.IsNullOrEmpty(CustodyChargePercentage) || !ValidatorHelpers.IsTextLengthValid(CustodyChargePercentage))
            {
                errors.Add(new ValidationFailure("PCCustodyChargePercentage", "Validation failed."));
            }
            if (string.IsNullOrEmpty(AllInFee) || !ValidatorHelpers.IsTextLengthValid(AllInFee))
            {
                errors.Add(new ValidationFailure("PCAllInFee", "Validation failed."));
            }
            if (string.IsNullOrEmpty(SpecificInstruction) || !ValidatorHelpers.IsTextLengthValid(SpecificInstruction))
            {
                errors.Add(new ValidationFailure("PCSpecificInstruction", "Validation failed."));
            }
            if (string.IsNullOrEmpty(currencyType) || !ValidatorHelpers.IsTextLengthValid(currencyType))
            {
                errors.Add(new ValidationFailure("PCcurrencyType", "Validation failed."));
            }
            // The == on strings is an ordinal, case-sensitive match, so "Other" or "other" does
            // not make PCother required. If currencyType is null, it fails its own check above and
            // this branch is skipped.
            if (currencyType == "OTHER")
            {
                if (string.IsNullOrEmpty(other) || !ValidatorHelpers.IsTextLengthValid(other))
                {
                    errors.Add(new ValidationFailure("PCother", "Validation failed."));
                }
            }
            // From here the asset-class bounds are each required. For example, an entity missing
            // only PCBondMaxPercentage yields exactly one failure, keyed "PCBondMaxPercentage".
            if (string.IsNullOrEmpty(bondMinPercentage) || !ValidatorHelpers.IsTextLengthValid(bondMinPercentage))
            {
                errors.Add(new ValidationFailure("PCBondMinPercentage", "Validation failed."));
            }
            if (string.IsNullOrEmpty(bondMaxPercentage) || !ValidatorHelpers.IsTextLengthValid(bondMaxPercentage))
            {
                errors.Add(new ValidationFailure("PCBondMaxPercentage", "Validation failed."));
            }
            if (string.IsNullOrEmpty(equitiesMinPercentage) || !ValidatorHelpers.IsTextLengthValid(equitiesMinPercentage))
            {
                errors.Add(new ValidationFailure("PCEquitiesMinPercentage", "Validation failed."));
            }
            if (string.IsNullOrEmpty(equitiesMaxPercentage) || !ValidatorHelpers.IsTextLengthValid(equitiesMaxPercentage))
            {
                errors.Add(new ValidationFailure("PCEquitiesMaxPercentage", "Validation failed."));
            }
            // The fund min/max checks repeat the same required-field rule for each fund type in
            // order. Order affects only the order of entries in the result, not which entries
            // appear.
            if (string.IsNullOrEmpty(bondsFundMinPercentage) || !ValidatorHelpers.IsTextLengthValid(bondsFundMinPercentage))
            {
                errors.Add(new ValidationFailure("PCBondsFundMinPercentage", "Validation failed."));
            }
            if (string.IsNullOrEmpty(bondsFundMaxPercentage) || !ValidatorHelpers.IsTextLengthValid(bondsFundMaxPercentage))
            {
                errors.Add(new ValidationFailure("PCBondsFundMaxPercentage", "Validation failed."));
            }
            if (string.IsNullOrEmpty(equityFundMinPercentage) || !ValidatorHelpers.IsTextLengthValid(equityFundMinPercentage))
            {
                errors.Add(new ValidationFailure("PCEquityFundMinPercentage", "Validation failed."));
            }
            if (string.IsNullOrEmpty(equityFundMaxPercentage) || !ValidatorHelpers.IsTextLengthValid(equityFundMaxPercentage))
            {
                errors.Add(new ValidationFailure("PCEquityFundMaxPercentage", "Validation failed."));
            }
            if (string.IsNullOrEmpty(moneyMarketFundMinPercentage) || !ValidatorHelpers.IsTextLengthValid(moneyMarketFundMinPercentage))
            {
                errors.Add(new ValidationFailure("PCMoneyMarketFundMinPercentage", "Validation failed."));
            }
            if (string.IsNullOrEmpty(moneyMarketFundMaxPercentage) || !ValidatorHelpers.IsTextLengthValid(moneyMarketFundMaxPercentage))
            {
                errors.Add(new ValidationFailure("PCMoneyMarketFundMaxPercentage", "Validation failed."));
            }
            if (string.IsNullOrEmpty(hedgeFundMinPercentage) || !ValidatorHelpers.IsTextLengthValid(hedgeFundMinPercentage))
            {
                errors.Add(new ValidationFailure("PCHedgeFundMinPercentage", "Validation failed."));
            }
            if (string.IsNullOrEmpty(hedgeFundMaxPercentage) || !ValidatorHelpers.IsTextLengthValid(hedgeFundMaxPercentage))
            {
                errors.Add(new ValidationFailure("PCHedgeFundMaxPercentage", "Validation failed."));
            }
            if (string.IsNullOrEmpty(commodityFundMinPercentage) || !ValidatorHelpers.IsTextLengthValid(commodityFundMinPercentage))
            {
                errors.Add(new ValidationFailure("PCCommodityFundMinPercentage", "Validation failed."));
            }
            if (string.IsNullOrEmpty(commodityFundMaxPercentage) || !ValidatorHelpers.IsTextLengthValid(commodityFundMaxPercentage))
            {
                errors.Add(new ValidationFailure("PCCommodityFundMaxPercentage", "Validation failed."));
            }
            if (string.IsNullOrEmpty(privateEquityFundMinPercentage) || !ValidatorHelpers.IsTextLengthValid(privateEquityFundMinPercentage))
            {
                errors.Add(new ValidationFailure("PCPrivateEquityFundMinPercentage", "Validation failed."));
            }
            if (string.IsNullOrEmpty(privateEquityFundMaxPercentage) || !ValidatorHelpers.IsTextLengthValid(privateEquityFundMaxPercentage))
            {
                errors.Add(new ValidationFailure("PCPrivateEquityFundMaxPercentage", "Validation failed."));
            }
            if (string.IsNullOrEmpty(realStateFundMinPercentage) || !ValidatorHelpers.IsTextLengthValid(realStateFundMinPercentage))
            {
                errors.Add(new ValidationFailure("PCRealStateFundMinPercentage", "Validation failed."));
            }
            if (string.IsNullOrEmpty(realStateFundMaxPercentage) || !ValidatorHelpers.IsTextLengthValid(realStateFundMaxPercentage))
            {
                errors.Add(new ValidationFailure("PCRealStateFundMaxPercentage", "Validation failed."));
            }
            if (string.IsNullOrEmpty(cashMinPercentage) || !ValidatorHelpers.IsTextLengthValid(cashMinPercentage))
            {
                errors.Add(new ValidationFailure("PCCashMinPercentage", "Validation failed."));
            }
            if (string.IsNullOrEmpty(cashMaxPercentage) || !ValidatorHelpers.IsTextLengthValid(cashMaxPercentage))
            {
                errors.Add(new ValidationFailure("PCCashMaxPercentage", "Validation failed."));
            }
            // This field is required regardless of its value. Its value also decides whether the
            // next check runs.
            if (string.IsNullOrEmpty(firstISINNumberAddAnother) || !ValidatorHelpers.IsTextLengthValid(firstISINNumberAddAnother))
            {
                errors.Add(new ValidationFailure("PCFirstISINNumberAddAnother", "Validation failed."));
            }
            // Only the exact text "YES" makes the second field required. A "NO", an empty value or
            // a different case leaves it unchecked. If this field is missing, the check above adds
            // one failure and the second field is not checked.
            if (firstISINNumberAddAnother == "YES")
            {
                if (string.IsNullOrEmpty(firstISINNumberAddAnother2) || !ValidatorHelpers.IsTextLengthValid(firstISINNumberAddAnother2))
                {
                    errors.Add(new ValidationFailure("PCFirstISINNumberAddAnother2", "Validation failed."));
                }
            }
            // The failure key is "AddAnotherDedicatedFund" without a prefix, matching the key read
            // earlier.
            if (string.IsNullOrEmpty(addAnotherDedicatedFund) || !ValidatorHelpers.IsTextLengthValid(addAnotherDedicatedFund))
            {
                errors.Add(new ValidationFailure("AddAnotherDedicatedFund", "Validation failed."));
            }
            // The last required field. Like the others, it adds its failure on top of any already
            // collected.
            if (string.IsNullOrEmpty(doesTheInvestment) || !ValidatorHelpers.IsTextLengthValid(doesTheInvestment))
            {
                errors.Add(new ValidationFailure("PCDoesTheInvestment", "Validation failed."));
            }

            // Wraps every collected failure in one result. Callers read IsValid and the Errors
            // list, in the order the checks ran, to see which fields failed.
            return new ValidationResult(errors);
        }
    }
}
