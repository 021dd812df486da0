/*
 * Validates an entity's fund-choice answers and reports every problem at once instead of stopping
 * at the first. IsSatisfiedby first reads every flag and text answer it might need from the entity
 * through JsonHelpers.GetValue. It then runs one independent check per text answer, and each check
 * appends a FluentValidation failure named after the entity key it inspected. The fund-name checks
 * for the diversified, equities, monetary, bonds and alternative lists run only when COFIsExternal
 * and that list's own flag are both true. The chosen strategy and its reasoning are checked in
 * every case, and the collected failures are wrapped in a ValidationResult that is valid only when
 * the list is empty.
 */
using Dalsalix.Zalvalor.Entity;
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Zalvalor.TagValidator;
using Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow;
using System.Collections.Generic;


namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PRIVALIO
{
    /// <summary>
    /// Declares no fields of its own. Everything a call needs is read from the entity argument
    /// inside IsSatisfiedby, and each call builds and returns its own failure list, so two calls
    /// never share results.
    /// </summary>
    public class AppProcessChoiceLuxTagValidator : ITagSpecificValidator
    {
        /// <summary>
        /// Returns a new ValidationResult holding one failure for each answer that is null, empty
        /// or rejected by ValidatorHelpers.IsTextLengthValid, in the order the checks run. In the
        /// worst case COFIsExternal and all five list flags are true and every answer is missing,
        /// giving 19 + 41 + 3 + 12 + 2 = 77 fund failures plus 2 strategy failures, 79 in all. With
        /// COFIsExternal false the count is never above 2.
        /// </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {

            // Shared accumulator for every check below. Each check appends at most one entry, and
            // nothing removes or reorders entries. The list order therefore follows the check
            // order: diversified, equities, monetary, bonds, alternative, then the two strategy
            // texts.
            var errors = new List<ValidationFailure>();
            // Master gate for the fund names. Each of the 77 fund-name checks below is a
            // conjunction that starts with this flag, so when it is false none of them can add a
            // failure, whatever the list flags or text values hold.
            var isExternalSelected = JsonHelpers.GetValue<bool>(entity, "COFIsExternal");
            // Gate for the nineteen PChoiceDiversifiedFundValue checks. It works only together
            // with COFIsExternal: COFIsDiversified true with COFIsExternal false yields no
            // diversified failures at all.
            var isDivertidedSelected = JsonHelpers.GetValue<bool>(entity, "COFIsDiversified");
            // Diversified slots are read in pairs: a bool under PChoiceDiversifiedFundN, then the
            // text under PChoiceDiversifiedFundValueN, for N from 1 to 19. The N in the text key
            // is the same N that appears in the failure's property name below.
            var diversifiedFund1 = JsonHelpers.GetValue<bool>(entity, "PChoiceDiversifiedFund1");
            // Text for diversified slot 1. When both gates are open, a null or an empty value here
            // fails the slot's check, because string.IsNullOrEmpty treats the two alike.
            var diversifiedFund1Value = JsonHelpers.GetValue<string>(entity, "PChoiceDiversifiedFundValue1");
            var diversifiedFund2 = JsonHelpers.GetValue<bool>(entity, "PChoiceDiversifiedFund2");
            var diversifiedFund2Value = JsonHelpers.GetValue<string>(entity, "PChoiceDiversifiedFundValue2");
            var diversifiedFund3 = JsonHelpers.GetValue<bool>(entity, "PChoiceDiversifiedFund3");
            var diversifiedFund3Value = JsonHelpers.GetValue<string>(entity, "PChoiceDiversifiedFundValue3");
            var diversifiedFund4 = JsonHelpers.GetValue<bool>(entity, "PChoiceDiversifiedFund4");
            var diversifiedFund4Value = JsonHelpers.GetValue<string>(entity, "PChoiceDiversifiedFundValue4");
            var diversifiedFund5 = JsonHelpers.GetValue<bool>(entity, "PChoiceDiversifiedFund5");
            var diversifiedFund5Value = JsonHelpers.GetValue<string>(entity, "PChoiceDiversifiedFundValue5");
            var diversifiedFund6 = JsonHelpers.GetValue<bool>(entity, "PChoiceDiversifiedFund6");
            var diversifiedFund6Value = JsonHelpers.GetValue<string>(entity, "PChoiceDiversifiedFundValue6");
            var diversifiedFund7 = JsonHelpers.GetValue<bool>(entity, "PChoiceDiversifiedFund7");
            var diversifiedFund7Value = JsonHelpers.GetValue<string>(entity, "PChoiceDiversifiedFundValue7");
            var diversifiedFund8 = JsonHelpers.GetValue<bool>(entity, "PChoiceDiversifiedFund8");
            var diversifiedFund8Value = JsonHelpers.GetValue<string>(entity, "PChoiceDiversifiedFundValue8");
            var diversifiedFund9 = JsonHelpers.GetValue<bool>(entity, "PChoiceDiversifiedFund9");
            var diversifiedFund9Value = JsonHelpers.GetValue<string>(entity, "PChoiceDiversifiedFundValue9");
            var diversifiedFund10 = JsonHelpers.GetValue<bool>(entity, "PChoiceDiversifiedFund10");
            var diversifiedFund10Value = JsonHelpers.GetValue<string>(entity, "PChoiceDiversifiedFundValue10");
            var diversifiedFund11 = JsonHelpers.GetValue<bool>(entity, "PChoiceDiversifiedFund11");
            var diversifiedFund11Value = JsonHelpers.GetValue<string>(entity, "PChoiceDiversifiedFundValue11");
            var diversifiedFund12 = JsonHelpers.GetValue<bool>(entity, "PChoiceDiversifiedFund12");
            var diversifiedFund12Value = JsonHelpers.GetValue<string>(entity, "PChoiceDiversifiedFundValue12");
            var diversifiedFund13 = JsonHelpers.GetValue<bool>(entity, "PChoiceDiversifiedFund13");
            var diversifiedFund13Value = JsonHelpers.GetValue<string>(entity, "PChoiceDiversifiedFundValue13");
            var diversifiedFund14 = JsonHelpers.GetValue<bool>(entity, "PChoiceDiversifiedFund14");
            var diversifiedFund14Value = JsonHelpers.GetValue<string>(entity, "PChoiceDiversifiedFundValue14");
            var diversifiedFund15 = JsonHelpers.GetValue<bool>(entity, "PChoiceDiversifiedFund15");
            var diversifiedFund15Value = JsonHelpers.GetValue<string>(entity, "PChoiceDiversifiedFundValue15");
            var diversifiedFund16 = JsonHelpers.GetValue<bool>(entity, "PChoiceDiversifiedFund16");
            var diversifiedFund16Value = JsonHelpers.GetValue<string>(entity, "PChoiceDiversifiedFundValue16");
            var diversifiedFund17 = JsonHelpers.GetValue<bool>(entity, "PChoiceDiversifiedFund17");
            var diversifiedFund17Value = JsonHelpers.GetValue<string>(entity, "PChoiceDiversifiedFundValue17");
            var diversifiedFund18 = JsonHelpers.GetValue<bool>(entity, "PChoiceDiversifiedFund18");
            var diversifiedFund18Value = JsonHelpers.GetValue<string>(entity, "PChoiceDiversifiedFundValue18");
            var diversifiedFund19 = JsonHelpers.GetValue<bool>(entity, "PChoiceDiversifiedFund19");
            // Slot 19 is the last diversified pair. The checks name each variable directly instead
            // of looping, so adding a slot 20 would need a new read here and a matching check
            // block below.
            var diversifiedFund19Value = JsonHelpers.GetValue<string>(entity, "PChoiceDiversifiedFundValue19");
            // Gate for the 41 equities fund-name checks. Like the diversified gate, it has effect
            // only when COFIsExternal is also true.
            var isEquitiesSelected = JsonHelpers.GetValue<bool>(entity, "COFIsEquities");
            // Equities slots follow the same pairing, PChoiceEquitiesFundN then
            // PChoiceEquitiesFundValueN, for N from 1 to 41.
            var equitiesFund1 = JsonHelpers.GetValue<bool>(entity, "PChoiceEquitiesFund1");
            var equitiesFund1Value = JsonHelpers.GetValue<string>(entity, "PChoiceEquitiesFundValue1");
            var equitiesFund2 = JsonHelpers.GetValue<bool>(entity, "PChoiceEquitiesFund2");
            var equitiesFund2Value = JsonHelpers.GetValue<string>(entity, "PChoiceEquitiesFundValue2");
            var equitiesFund3 = JsonHelpers.GetValue<bool>(entity, "PChoiceEquitiesFund3");
            var equitiesFund3Value = JsonHelpers.GetValue<string>(entity, "PChoiceEquitiesFundValue3");
            var equitiesFund4 = JsonHelpers.GetValue<bool>(entity, "PChoiceEquitiesFund4");
            var equitiesFund4Value = JsonHelpers.GetValue<string>(entity, "PChoiceEquitiesFundValue4");
            var equitiesFund5 = JsonHelpers.GetValue<bool>(entity, "PChoiceEquitiesFund5");
            var equitiesFund5Value = JsonHelpers.GetValue<string>(entity, "PChoiceEquitiesFundValue5");
            var equitiesFund6 = JsonHelpers.GetValue<bool>(entity, "PChoiceEquitiesFund6");
            var equitiesFund6Value = JsonHelpers.GetValue<string>(entity, "PChoiceEquitiesFundValue6");
            var equitiesFund7 = JsonHelpers.GetValue<bool>(entity, "PChoiceEquitiesFund7");
            var equitiesFund7Value = JsonHelpers.GetValue<string>(entity, "PChoiceEquitiesFundValue7");
            var equitiesFund8 = JsonHelpers.GetValue<bool>(entity, "PChoiceEquitiesFund8");
            var equitiesFund8Value = JsonHelpers.GetValue<string>(entity, "PChoiceEquitiesFundValue8");
            var equitiesFund9 = JsonHelpers.GetValue<bool>(entity, "PChoiceEquitiesFund9");
            var equitiesFund9Value = JsonHelpers.GetValue<string>(entity, "PChoiceEquitiesFundValue9");
            var equitiesFund10 = JsonHelpers.GetValue<bool>(entity, "PChoiceEquitiesFund10");
            var equitiesFund10Value = JsonHelpers.GetValue<string>(entity, "PChoiceEquitiesFundValue10");
            var equitiesFund11 = JsonHelpers.GetValue<bool>(entity, "PChoiceEquitiesFund11");
            var equitiesFund11Value = JsonHelpers.GetValue<string>(entity, "PChoiceEquitiesFundValue11");
            var equitiesFund12 = JsonHelpers.GetValue<bool>(entity, "PChoiceEquitiesFund12");
            var equitiesFund12Value = JsonHelpers.GetValue<string>(entity, "PChoiceEquitiesFundValue12");
            var equitiesFund13 = JsonHelpers.GetValue<bool>(entity, "PChoiceEquitiesFund13");
            var equitiesFund13Value = JsonHelpers.GetValue<string>(entity, "PChoiceEquitiesFundValue13");
            var equitiesFund14 = JsonHelpers.GetValue<bool>(entity, "PChoiceEquitiesFund14");
            var equitiesFund14Value = JsonHelpers.GetValue<string>(entity, "PChoiceEquitiesFundValue14");
            var equitiesFund15 = JsonHelpers.GetValue<bool>(entity, "PChoiceEquitiesFund15");
            var equitiesFund15Value = JsonHelpers.GetValue<string>(entity, "PChoiceEquitiesFundValue15");
            var equitiesFund16 = JsonHelpers.GetValue<bool>(entity, "PChoiceEquitiesFund16");
            var equitiesFund16Value = JsonHelpers.GetValue<string>(entity, "PChoiceEquitiesFundValue16");
            var equitiesFund17 = JsonHelpers.GetValue<bool>(entity, "PChoiceEquitiesFund17");
            var equitiesFund17Value = JsonHelpers.GetValue<string>(entity, "PChoiceEquitiesFundValue17");
            var equitiesFund18 = JsonHelpers.GetValue<bool>(entity, "PChoiceEquitiesFund18");
            var equitiesFund18Value = JsonHelpers.GetValue<string>(entity, "PChoiceEquitiesFundValue18");
            var equitiesFund19 = JsonHelpers.GetValue<bool>(entity, "PChoiceEquitiesFund19");
            var equitiesFund19Value = JsonHelpers.GetValue<string>(entity, "PChoiceEquitiesFundValue19");
            var equitiesFund20 = JsonHelpers.GetValue<bool>(entity, "PChoiceEquitiesFund20");
            var equitiesFund20Value = JsonHelpers.GetValue<string>(entity, "PChoiceEquitiesFundValue20");
            var equitiesFund21 = JsonHelpers.GetValue<bool>(entity, "PChoiceEquitiesFund21");
            var equitiesFund21Value = JsonHelpers.GetValue<string>(entity, "PChoiceEquitiesFundValue21");
            var equitiesFund22 = JsonHelpers.GetValue<bool>(entity, "PChoiceEquitiesFund22");
            var equitiesFund22Value = JsonHelpers.GetValue<string>(entity, "PChoiceEquitiesFundValue22");
            var equitiesFund23 = JsonHelpers.GetValue<bool>(entity, "PChoiceEquitiesFund23");
            var equitiesFund23Value = JsonHelpers.GetValue<string>(entity, "PChoiceEquitiesFundValue23");
            var equitiesFund24 = JsonHelpers.GetValue<bool>(entity, "PChoiceEquitiesFund24");
            var equitiesFund24Value = JsonHelpers.GetValue<string>(entity, "PChoiceEquitiesFundValue24");
            var equitiesFund25 = JsonHelpers.GetValue<bool>(entity, "PChoiceEquitiesFund25");
            var equitiesFund25Value = JsonHelpers.GetValue<string>(entity, "PChoiceEquitiesFundValue25");
            var equitiesFund26 = JsonHelpers.GetValue<bool>(entity, "PChoiceEquitiesFund26");
            var equitiesFund26Value = JsonHelpers.GetValue<string>(entity, "PChoiceEquitiesFundValue26");
            var equitiesFund27 = JsonHelpers.GetValue<bool>(entity, "PChoiceEquitiesFund27");
            var equitiesFund27Value = JsonHelpers.GetValue<string>(entity, "PChoiceEquitiesFundValue27");
            var equitiesFund28 = JsonHelpers.GetValue<bool>(entity, "PChoiceEquitiesFund28");
            var equitiesFund28Value = JsonHelpers.GetValue<string>(entity, "PChoiceEquitiesFundValue28");
            var equitiesFund29 = JsonHelpers.GetValue<bool>(entity, "PChoiceEquitiesFund29");
            var equitiesFund29Value = JsonHelpers.GetValue<string>(entity, "PChoiceEquitiesFundValue29");
            var equitiesFund30 = JsonHelpers.GetValue<bool>(entity, "PChoiceEquitiesFund30");
            var equitiesFund30Value = JsonHelpers.GetValue<string>(entity, "PChoiceEquitiesFundValue30");
            var equitiesFund31 = JsonHelpers.GetValue<bool>(entity, "PChoiceEquitiesFund31");
            var equitiesFund31Value = JsonHelpers.GetValue<string>(entity, "PChoiceEquitiesFundValue31");
            var equitiesFund32 = JsonHelpers.GetValue<bool>(entity, "PChoiceEquitiesFund32");
            var equitiesFund32Value = JsonHelpers.GetValue<string>(entity, "PChoiceEquitiesFundValue32");
            var equitiesFund33 = JsonHelpers.GetValue<bool>(entity, "PChoiceEquitiesFund33");
            var equitiesFund33Value = JsonHelpers.GetValue<string>(entity, "PChoiceEquitiesFundValue33");
            var equitiesFund34 = JsonHelpers.GetValue<bool>(entity, "PChoiceEquitiesFund34");
            var equitiesFund34Value = JsonHelpers.GetValue<string>(entity, "PChoiceEquitiesFundValue34");
            var equitiesFund35 = JsonHelpers.GetValue<bool>(entity, "PChoiceEquitiesFund35");
            var equitiesFund35Value = JsonHelpers.GetValue<string>(entity, "PChoiceEquitiesFundValue35");
            var equitiesFund36 = JsonHelpers.GetValue<bool>(entity, "PChoiceEquitiesFund36");
            var equitiesFund36Value = JsonHelpers.GetValue<string>(entity, "PChoiceEquitiesFundValue36");
            var equitiesFund37 = JsonHelpers.GetValue<bool>(entity, "PChoiceEquitiesFund37");
            var equitiesFund37Value = JsonHelpers.GetValue<string>(entity, "PChoiceEquitiesFundValue37");
            var equitiesFund38 = JsonHelpers.GetValue<bool>(entity, "PChoiceEquitiesFund38");
            var equitiesFund38Value = JsonHelpers.GetValue<string>(entity, "PChoiceEquitiesFundValue38");
            var equitiesFund39 = JsonHelpers.GetValue<bool>(entity, "PChoiceEquitiesFund39");
            var equitiesFund39Value = JsonHelpers.GetValue<string>(entity, "PChoiceEquitiesFundValue39");
            var equitiesFund40 = JsonHelpers.GetValue<bool>(entity, "PChoiceEquitiesFund40");
            var equitiesFund40Value = JsonHelpers.GetValue<string>(entity, "PChoiceEquitiesFundValue40");
            var equitiesFund41 = JsonHelpers.GetValue<bool>(entity, "PChoiceEquitiesFund41");
            // Slot 41 ends the equities list, and the equities checks below stop at the same
            // number.
            var equitiesFund41Value = JsonHelpers.GetValue<string>(entity, "PChoiceEquitiesFundValue41");
            // Gate for the three monetary fund-name checks, paired with COFIsExternal in each of
            // them.
            var isMonetarySelected = JsonHelpers.GetValue<bool>(entity, "COFIsMonetary");
            // Monetary slots pair PChoiceMonetaryFundN with PChoiceMonetaryFundValueN, for N from
            // 1 to 3.
            var monetaryFund1 = JsonHelpers.GetValue<bool>(entity, "PChoiceMonetaryFund1");
            var monetaryFund1Value = JsonHelpers.GetValue<string>(entity, "PChoiceMonetaryFundValue1");
            var monetaryFund2 = JsonHelpers.GetValue<bool>(entity, "PChoiceMonetaryFund2");
            var monetaryFund2Value = JsonHelpers.GetValue<string>(entity, "PChoiceMonetaryFundValue2");
            var monetaryFund3 = JsonHelpers.GetValue<bool>(entity, "PChoiceMonetaryFund3");
            var monetaryFund3Value = JsonHelpers.GetValue<string>(entity, "PChoiceMonetaryFundValue3");
            // Gate for the twelve bonds fund-name checks, again effective only together with
            // COFIsExternal.
            var isBondsSelected = JsonHelpers.GetValue<bool>(entity, "COFIsBonds");
            // Bonds slots pair PChoiceBondsFundN with PChoiceBondsFundValueN, for N from 1 to 12.
            var bondsFund1 = JsonHelpers.GetValue<bool>(entity, "PChoiceBondsFund1");
            var bondsFund1Value = JsonHelpers.GetValue<string>(entity, "PChoiceBondsFundValue1");
            var bondsFund2 = JsonHelpers.GetValue<bool>(entity, "PChoiceBondsFund2");
            var bondsFund2Value = JsonHelpers.GetValue<string>(entity, "PChoiceBondsFundValue2");
            var bondsFund3 = JsonHelpers.GetValue<bool>(entity, "PChoiceBondsFund3");
            var bondsFund3Value = JsonHelpers.GetValue<string>(entity, "PChoiceBondsFundValue3");
            var bondsFund4 = JsonHelpers.GetValue<bool>(entity, "PChoiceBondsFund4");
            var bondsFund4Value = JsonHelpers.GetValue<string>(entity, "PChoiceBondsFundValue4");
            var bondsFund5 = JsonHelpers.GetValue<bool>(entity, "PChoiceBondsFund5");
            var bondsFund5Value = JsonHelpers.GetValue<string>(entity, "PChoiceBondsFundValue5");
            var bondsFund6 = JsonHelpers.GetValue<bool>(entity, "PChoiceBondsFund6");
            var bondsFund6Value = JsonHelpers.GetValue<string>(entity, "PChoiceBondsFundValue6");
            var bondsFund7 = JsonHelpers.GetValue<bool>(entity, "PChoiceBondsFund7");
            var bondsFund7Value = JsonHelpers.GetValue<string>(entity, "PChoiceBondsFundValue7");
            var bondsFund8 = JsonHelpers.GetValue<bool>(entity, "PChoiceBondsFund8");
            var bondsFund8Value = JsonHelpers.GetValue<string>(entity, "PChoiceBondsFundValue8");
            var bondsFund9 = JsonHelpers.GetValue<bool>(entity, "PChoiceBondsFund9");
            var bondsFund9Value = JsonHelpers.GetValue<string>(entity, "PChoiceBondsFundValue9");
            var bondsFund10 = JsonHelpers.GetValue<bool>(entity, "PChoiceBondsFund10");
            var bondsFund10Value = JsonHelpers.GetValue<string>(entity, "PChoiceBondsFundValue10");
            var bondsFund11 = JsonHelpers.GetValue<bool>(entity, "PChoiceBondsFund11");
            var bondsFund11Value = JsonHelpers.GetValue<string>(entity, "PChoiceBondsFundValue11");
            var bondsFund12 = JsonHelpers.GetValue<bool>(entity, "PChoiceBondsFund12");
            var bondsFund12Value = JsonHelpers.GetValue<string>(entity, "PChoiceBondsFundValue12");
            // Gate for the two alternative fund-name checks, the shortest gated list in this
            // method.
            var isAlternativeSelected = JsonHelpers.GetValue<bool>(entity, "COFIsAlternative");
            // Alternative slots pair PChoiceAlternativeFundN with PChoiceAlternativeFundValueN,
            // for N 1 and 2.
            var alternativeFund1 = JsonHelpers.GetValue<bool>(entity, "PChoiceAlternativeFund1");
            var alternativeFund1Value = JsonHelpers.GetValue<string>(entity, "PChoiceAlternativeFundValue1");
            var alternativeFund2 = JsonHelpers.GetValue<bool>(entity, "PChoiceAlternativeFund2");
            var alternativeFund2Value = JsonHelpers.GetValue<string>(entity, "PChoiceAlternativeFundValue2");
            // From here on the keys drop the PChoice prefix. Each group has a group bool under its
            // bare name, here FixedInterestGlobal, and slot pairs named FixedInterestGlobalFundN
            // and FixedInterestGlobalFundValueN, for N from 1 to 19.
            var fixedInterestGlobal = JsonHelpers.GetValue<bool>(entity, "FixedInterestGlobal");
            var fixedInterestGlobalFund1 = JsonHelpers.GetValue<bool>(entity, "FixedInterestGlobalFund1");
            var fixedInterestGlobalFund1Value = JsonHelpers.GetValue<string>(entity, "FixedInterestGlobalFundValue1");
            var fixedInterestGlobalFund2 = JsonHelpers.GetValue<bool>(entity, "FixedInterestGlobalFund2");
            var fixedInterestGlobalFund2Value = JsonHelpers.GetValue<string>(entity, "FixedInterestGlobalFundValue2");
            var fixedInterestGlobalFund3 = JsonHelpers.GetValue<bool>(entity, "FixedInterestGlobalFund3");
            var fixedInterestGlobalFund3Value = JsonHelpers.GetValue<string>(entity, "FixedInterestGlobalFundValue3");
            var fixedInterestGlobalFund4 = JsonHelpers.GetValue<bool>(entity, "FixedInterestGlobalFund4");
            var fixedInterestGlobalFund4Value = JsonHelpers.GetValue<string>(entity, "FixedInterestGlobalFundValue4");
            var fixedInterestGlobalFund5 = JsonHelpers.GetValue<bool>(entity, "FixedInterestGlobalFund5");
            var fixedInterestGlobalFund5Value = JsonHelpers.GetValue<string>(entity, "FixedInterestGlobalFundValue5");
            var fixedInterestGlobalFund6 = JsonHelpers.GetValue<bool>(entity, "FixedInterestGlobalFund6");
            var fixedInterestGlobalFund6Value = JsonHelpers.GetValue<string>(entity, "FixedInterestGlobalFundValue6");
            var fixedInterestGlobalFund7 = JsonHelpers.GetValue<bool>(entity, "FixedInterestGlobalFund7");
            var fixedInterestGlobalFund7Value = JsonHelpers.GetValue<string>(entity, "FixedInterestGlobalFundValue7");
            var fixedInterestGlobalFund8 = JsonHelpers.GetValue<bool>(entity, "FixedInterestGlobalFund8");
            var fixedInterestGlobalFund8Value = JsonHelpers.GetValue<string>(entity, "FixedInterestGlobalFundValue8");
            var fixedInterestGlobalFund9 = JsonHelpers.GetValue<bool>(entity, "FixedInterestGlobalFund9");
            var fixedInterestGlobalFund9Value = JsonHelpers.GetValue<string>(entity, "FixedInterestGlobalFundValue9");
            var fixedInterestGlobalFund10 = JsonHelpers.GetValue<bool>(entity, "FixedInterestGlobalFund10");
            var fixedInterestGlobalFund10Value = JsonHelpers.GetValue<string>(entity, "FixedInterestGlobalFundValue10");
            var fixedInterestGlobalFund11 = JsonHelpers.GetValue<bool>(entity, "FixedInterestGlobalFund11");
            var fixedInterestGlobalFund11Value = JsonHelpers.GetValue<string>(entity, "FixedInterestGlobalFundValue11");
            var fixedInterestGlobalFund12 = JsonHelpers.GetValue<bool>(entity, "FixedInterestGlobalFund12");
            var fixedInterestGlobalFund12Value = JsonHelpers.GetValue<string>(entity, "FixedInterestGlobalFundValue12");
            var fixedInterestGlobalFund13 = JsonHelpers.GetValue<bool>(entity, "FixedInterestGlobalFund13");
            var fixedInterestGlobalFund13Value = JsonHelpers.GetValue<string>(entity, "FixedInterestGlobalFundValue13");
            var fixedInterestGlobalFund14 = JsonHelpers.GetValue<bool>(entity, "FixedInterestGlobalFund14");
            var fixedInterestGlobalFund14Value = JsonHelpers.GetValue<string>(entity, "FixedInterestGlobalFundValue14");
            var fixedInterestGlobalFund15 = JsonHelpers.GetValue<bool>(entity, "FixedInterestGlobalFund15");
            var fixedInterestGlobalFund15Value = JsonHelpers.GetValue<string>(entity, "FixedInterestGlobalFundValue15");
            var fixedInterestGlobalFund16 = JsonHelpers.GetValue<bool>(entity, "FixedInterestGlobalFund16");
            var fixedInterestGlobalFund16Value = JsonHelpers.GetValue<string>(entity, "FixedInterestGlobalFundValue16");
            var fixedInterestGlobalFund17 = JsonHelpers.GetValue<bool>(entity, "FixedInterestGlobalFund17");
            var fixedInterestGlobalFund17Value = JsonHelpers.GetValue<string>(entity, "FixedInterestGlobalFundValue17");
            var fixedInterestGlobalFund18 = JsonHelpers.GetValue<bool>(entity, "FixedInterestGlobalFund18");
            var fixedInterestGlobalFund18Value = JsonHelpers.GetValue<string>(entity, "FixedInterestGlobalFundValue18");
            var fixedInterestGlobalFund19 = JsonHelpers.GetValue<bool>(entity, "FixedInterestGlobalFund19");
            var fixedInterestGlobalFund19Value = JsonHelpers.GetValue<string>(entity, "FixedInterestGlobalFundValue19");
            // FixedInterestUK group: a group bool plus six slot pairs, FixedInterestUKFund1 to 6
            // with their FundValue texts.
            var fixedInterestUK = JsonHelpers.GetValue<bool>(entity, "FixedInterestUK");
            var fixedInterestUKFund1 = JsonHelpers.GetValue<bool>(entity, "FixedInterestUKFund1");
            var fixedInterestUKFund1Value = JsonHelpers.GetValue<string>(entity, "FixedInterestUKFundValue1");
            var fixedInterestUKFund2 = JsonHelpers.GetValue<bool>(entity, "FixedInterestUKFund2");
            var fixedInterestUKFund2Value = JsonHelpers.GetValue<string>(entity, "FixedInterestUKFundValue2");
            var fixedInterestUKFund3 = JsonHelpers.GetValue<bool>(entity, "FixedInterestUKFund3");
            var fixedInterestUKFund3Value = JsonHelpers.GetValue<string>(entity, "FixedInterestUKFundValue3");
            var fixedInterestUKFund4 = JsonHelpers.GetValue<bool>(entity, "FixedInterestUKFund4");
            var fixedInterestUKFund4Value = JsonHelpers.GetValue<string>(entity, "FixedInterestUKFundValue4");
            var fixedInterestUKFund5 = JsonHelpers.GetValue<bool>(entity, "FixedInterestUKFund5");
            var fixedInterestUKFund5Value = JsonHelpers.GetValue<string>(entity, "FixedInterestUKFundValue5");
            var fixedInterestUKFund6 = JsonHelpers.GetValue<bool>(entity, "FixedInterestUKFund6");
            var fixedInterestUKFund6Value = JsonHelpers.GetValue<string>(entity, "FixedInterestUKFundValue6");
            // MixedAssets group: a group bool plus nine slot pairs under MixedAssetsFundN and
            // MixedAssetsFundValueN.
            var mixedAssets = JsonHelpers.GetValue<bool>(entity, "MixedAssets");
            var mixedAssetsFund1 = JsonHelpers.GetValue<bool>(entity, "MixedAssetsFund1");
            var mixedAssetsFund1Value = JsonHelpers.GetValue<string>(entity, "MixedAssetsFundValue1");
            var mixedAssetsFund2 = JsonHelpers.GetValue<bool>(entity, "MixedAssetsFund2");
            var mixedAssetsFund2Value = JsonHelpers.GetValue<string>(entity, "MixedAssetsFundValue2");
            var mixedAssetsFund3 = JsonHelpers.GetValue<bool>(entity, "MixedAssetsFund3");
            var mixedAssetsFund3Value = JsonHelpers.GetValue<string>(entity, "MixedAssetsFundValue3");
            var mixedAssetsFund4 = JsonHelpers.GetValue<bool>(entity, "MixedAssetsFund4");
            var mixedAssetsFund4Value = JsonHelpers.GetValue<string>(entity, "MixedAssetsFundValue4");
            var mixedAssetsFund5 = JsonHelpers.GetValue<bool>(entity, "MixedAssetsFund5");
            var mixedAssetsFund5Value = JsonHelpers.GetValue<string>(entity, "MixedAssetsFundValue5");
            var mixedAssetsFund6 = JsonHelpers.GetValue<bool>(entity, "MixedAssetsFund6");
            var mixedAssetsFund6Value = JsonHelpers.GetValue<string>(entity, "MixedAssetsFundValue6");
            var mixedAssetsFund7 = JsonHelpers.GetValue<bool>(entity, "MixedAssetsFund7");
            var mixedAssetsFund7Value = JsonHelpers.GetValue<string>(entity, "MixedAssetsFundValue7");
            var mixedAssetsFund8 = JsonHelpers.GetValue<bool>(entity, "MixedAssetsFund8");
            var mixedAssetsFund8Value = JsonHelpers.GetValue<string>(entity, "MixedAssetsFundValue8");
            var mixedAssetsFund9 = JsonHelpers.GetValue<bool>(entity, "MixedAssetsFund9");
            var mixedAssetsFund9Value = JsonHelpers.GetValue<string>(entity, "MixedAssetsFundValue9");
            // MoneyMarket group: a group bool plus three slot pairs. These keys are separate from
            // the PChoiceMonetary keys read above, so each set is read on its own.
            var moneyMarket = JsonHelpers.GetValue<bool>(entity, "MoneyMarket");
            var moneyMarketFund1 = JsonHelpers.GetValue<bool>(entity, "MoneyMarketFund1");
            var moneyMarketFund1Value = JsonHelpers.GetValue<string>(entity, "MoneyMarketFundValue1");
            var moneyMarketFund2 = JsonHelpers.GetValue<bool>(entity, "MoneyMarketFund2");
            var moneyMarketFund2Value = JsonHelpers.GetValue<string>(entity, "MoneyMarketFundValue2");
            var moneyMarketFund3 = JsonHelpers.GetValue<bool>(entity, "MoneyMarketFund3");
            var moneyMarketFund3Value = JsonHelpers.GetValue<string>(entity, "MoneyMarketFundValue3");
            // EquitiesBric group: a group bool plus two slot pairs. Like every Equities* group
            // from here on, its keys are separate from the PChoiceEquities keys.
            var equitiesBric = JsonHelpers.GetValue<bool>(entity, "EquitiesBric");
            var equitiesBricFund1 = JsonHelpers.GetValue<bool>(entity, "EquitiesBricFund1");
            var equitiesBricFund1Value = JsonHelpers.GetValue<string>(entity, "EquitiesBricFundValue1");
            var equitiesBricFund2 = JsonHelpers.GetValue<bool>(entity, "EquitiesBricFund2");
            var equitiesBricFund2Value = JsonHelpers.GetValue<string>(entity, "EquitiesBricFundValue2");
            // EquitiesEmergingEurope group: a group bool plus two slot pairs.
            var equitiesEmergingEurope = JsonHelpers.GetValue<bool>(entity, "EquitiesEmergingEurope");
            var equitiesEmergingEuropeFund1 = JsonHelpers.GetValue<bool>(entity, "EquitiesEmergingEuropeFund1");
            var equitiesEmergingEuropeFund1Value = JsonHelpers.GetValue<string>(entity, "EquitiesEmergingEuropeFundValue1");
            var equitiesEmergingEuropeFund2 = JsonHelpers.GetValue<bool>(entity, "EquitiesEmergingEuropeFund2");
            var equitiesEmergingEuropeFund2Value = JsonHelpers.GetValue<string>(entity, "EquitiesEmergingEuropeFundValue2");
            // EquitiesEmergingGlobal group: a group bool plus six slot pairs.
            var equitiesEmergingGlobal = JsonHelpers.GetValue<bool>(entity, "EquitiesEmergingGlobal");
            var equitiesEmergingGlobalFund1 = JsonHelpers.GetValue<bool>(entity, "EquitiesEmergingGlobalFund1");
            var equitiesEmergingGlobalFund1Value = JsonHelpers.GetValue<string>(entity, "EquitiesEmergingGlobalFundValue1");
            var equitiesEmergingGlobalFund2 = JsonHelpers.GetValue<bool>(entity, "EquitiesEmergingGlobalFund2");
            var equitiesEmergingGlobalFund2Value = JsonHelpers.GetValue<string>(entity, "EquitiesEmergingGlobalFundValue2");
            var equitiesEmergingGlobalFund3 = JsonHelpers.GetValue<bool>(entity, "EquitiesEmergingGlobalFund3");
            var equitiesEmergingGlobalFund3Value = JsonHelpers.GetValue<string>(entity, "EquitiesEmergingGlobalFundValue3");
            var equitiesEmergingGlobalFund4 = JsonHelpers.GetValue<bool>(entity, "EquitiesEmergingGlobalFund4");
            var equitiesEmergingGlobalFund4Value = JsonHelpers.GetValue<string>(entity, "EquitiesEmergingGlobalFundValue4");
            var equitiesEmergingGlobalFund5 = JsonHelpers.GetValue<bool>(entity, "EquitiesEmergingGlobalFund5");
            var equitiesEmergingGlobalFund5Value = JsonHelpers.GetValue<string>(entity, "EquitiesEmergingGlobalFundValue5");
            var equitiesEmergingGlobalFund6 = JsonHelpers.GetValue<bool>(entity, "EquitiesEmergingGlobalFund6");
            var equitiesEmergingGlobalFund6Value = JsonHelpers.GetValue<string>(entity, "EquitiesEmergingGlobalFundValue6");
            // EquitiesEnergy group: a group bool plus four slot pairs.
            var equitiesEnergy = JsonHelpers.GetValue<bool>(entity, "EquitiesEnergy");
            var equitiesEnergyFund1 = JsonHelpers.GetValue<bool>(entity, "EquitiesEnergyFund1");
            var equitiesEnergyFund1Value = JsonHelpers.GetValue<string>(entity, "EquitiesEnergyFundValue1");
            var equitiesEnergyFund2 = JsonHelpers.GetValue<bool>(entity, "EquitiesEnergyFund2");
            var equitiesEnergyFund2Value = JsonHelpers.GetValue<string>(entity, "EquitiesEnergyFundValue2");
            var equitiesEnergyFund3 = JsonHelpers.GetValue<bool>(entity, "EquitiesEnergyFund3");
            var equitiesEnergyFund3Value = JsonHelpers.GetValue<string>(entity, "EquitiesEnergyFundValue3");
            var equitiesEnergyFund4 = JsonHelpers.GetValue<bool>(entity, "EquitiesEnergyFund4");
            var equitiesEnergyFund4Value = JsonHelpers.GetValue<string>(entity, "EquitiesEnergyFundValue4");
            // EquitiesEurope group: a group bool plus fifteen slot pairs, EquitiesEuropeFund1 to
            // 15.
            var equitiesEurope = JsonHelpers.GetValue<bool>(entity, "EquitiesEurope");
            var equitiesEuropeFund1 = JsonHelpers.GetValue<bool>(entity, "EquitiesEuropeFund1");
            var equitiesEuropeFund1Value = JsonHelpers.GetValue<string>(entity, "EquitiesEuropeFundValue1");
            var equitiesEuropeFund2 = JsonHelpers.GetValue<bool>(entity, "EquitiesEuropeFund2");
            var equitiesEuropeFund2Value = JsonHelpers.GetValue<string>(entity, "EquitiesEuropeFundValue2");
            var equitiesEuropeFund3 = JsonHelpers.GetValue<bool>(entity, "EquitiesEuropeFund3");
            var equitiesEuropeFund3Value = JsonHelpers.GetValue<string>(entity, "EquitiesEuropeFundValue3");
            var equitiesEuropeFund4 = JsonHelpers.GetValue<bool>(entity, "EquitiesEuropeFund4");
            var equitiesEuropeFund4Value = JsonHelpers.GetValue<string>(entity, "EquitiesEuropeFundValue4");
            var equitiesEuropeFund5 = JsonHelpers.GetValue<bool>(entity, "EquitiesEuropeFund5");
            var equitiesEuropeFund5Value = JsonHelpers.GetValue<string>(entity, "EquitiesEuropeFundValue5");
            var equitiesEuropeFund6 = JsonHelpers.GetValue<bool>(entity, "EquitiesEuropeFund6");
            var equitiesEuropeFund6Value = JsonHelpers.GetValue<string>(entity, "EquitiesEuropeFundValue6");
            var equitiesEuropeFund7 = JsonHelpers.GetValue<bool>(entity, "EquitiesEuropeFund7");
            var equitiesEuropeFund7Value = JsonHelpers.GetValue<string>(entity, "EquitiesEuropeFundValue7");
            var equitiesEuropeFund8 = JsonHelpers.GetValue<bool>(entity, "EquitiesEuropeFund8");
            var equitiesEuropeFund8Value = JsonHelpers.GetValue<string>(entity, "EquitiesEuropeFundValue8");
            var equitiesEuropeFund9 = JsonHelpers.GetValue<bool>(entity, "EquitiesEuropeFund9");
            var equitiesEuropeFund9Value = JsonHelpers.GetValue<string>(entity, "EquitiesEuropeFundValue9");
            var equitiesEuropeFund10 = JsonHelpers.GetValue<bool>(entity, "EquitiesEuropeFund10");
            var equitiesEuropeFund10Value = JsonHelpers.GetValue<string>(entity, "EquitiesEuropeFundValue10");
            var equitiesEuropeFund11 = JsonHelpers.GetValue<bool>(entity, "EquitiesEuropeFund11");
            var equitiesEuropeFund11Value = JsonHelpers.GetValue<string>(entity, "EquitiesEuropeFundValue11");
            var equitiesEuropeFund12 = JsonHelpers.GetValue<bool>(entity, "EquitiesEuropeFund12");
            var equitiesEuropeFund12Value = JsonHelpers.GetValue<string>(entity, "EquitiesEuropeFundValue12");
            var equitiesEuropeFund13 = JsonHelpers.GetValue<bool>(entity, "EquitiesEuropeFund13");
            var equitiesEuropeFund13Value = JsonHelpers.GetValue<string>(entity, "EquitiesEuropeFundValue13");
            var equitiesEuropeFund14 = JsonHelpers.GetValue<bool>(entity, "EquitiesEuropeFund14");
            var equitiesEuropeFund14Value = JsonHelpers.GetValue<string>(entity, "EquitiesEuropeFundValue14");
            var equitiesEuropeFund15 = JsonHelpers.GetValue<bool>(entity, "EquitiesEuropeFund15");
            var equitiesEuropeFund15Value = JsonHelpers.GetValue<string>(entity, "EquitiesEuropeFundValue15");
            // EquitiesGlobal group: a group bool plus twelve slot pairs.
            var equitiesGlobal = JsonHelpers.GetValue<bool>(entity, "EquitiesGlobal");
            var equitiesGlobalFund1 = JsonHelpers.GetValue<bool>(entity, "EquitiesGlobalFund1");
            var equitiesGlobalFund1Value = JsonHelpers.GetValue<string>(entity, "EquitiesGlobalFundValue1");
            var equitiesGlobalFund2 = JsonHelpers.GetValue<bool>(entity, "EquitiesGlobalFund2");
            var equitiesGlobalFund2Value = JsonHelpers.GetValue<string>(entity, "EquitiesGlobalFundValue2");
            var equitiesGlobalFund3 = JsonHelpers.GetValue<bool>(entity, "EquitiesGlobalFund3");
            var equitiesGlobalFund3Value = JsonHelpers.GetValue<string>(entity, "EquitiesGlobalFundValue3");
            var equitiesGlobalFund4 = JsonHelpers.GetValue<bool>(entity, "EquitiesGlobalFund4");
            var equitiesGlobalFund4Value = JsonHelpers.GetValue<string>(entity, "EquitiesGlobalFundValue4");
            var equitiesGlobalFund5 = JsonHelpers.GetValue<bool>(entity, "EquitiesGlobalFund5");
            var equitiesGlobalFund5Value = JsonHelpers.GetValue<string>(entity, "EquitiesGlobalFundValue5");
            var equitiesGlobalFund6 = JsonHelpers.GetValue<bool>(entity, "EquitiesGlobalFund6");
            var equitiesGlobalFund6Value = JsonHelpers.GetValue<string>(entity, "EquitiesGlobalFundValue6");
            var equitiesGlobalFund7 = JsonHelpers.GetValue<bool>(entity, "EquitiesGlobalFund7");
            var equitiesGlobalFund7Value = JsonHelpers.GetValue<string>(entity, "EquitiesGlobalFundValue7");
            var equitiesGlobalFund8 = JsonHelpers.GetValue<bool>(entity, "EquitiesGlobalFund8");
            var equitiesGlobalFund8Value = JsonHelpers.GetValue<string>(entity, "EquitiesGlobalFundValue8");
            var equitiesGlobalFund9 = JsonHelpers.GetValue<bool>(entity, "EquitiesGlobalFund9");
            var equitiesGlobalFund9Value = JsonHelpers.GetValue<string>(entity, "EquitiesGlobalFundValue9");
            var equitiesGlobalFund10 = JsonHelpers.GetValue<bool>(entity, "EquitiesGlobalFund10");
            var equitiesGlobalFund10Value = JsonHelpers.GetValue<string>(entity, "EquitiesGlobalFundValue10");
            var equitiesGlobalFund11 = JsonHelpers.GetValue<bool>(entity, "EquitiesGlobalFund11");
            var equitiesGlobalFund11Value = JsonHelpers.GetValue<string>(entity, "EquitiesGlobalFundValue11");
            var equitiesGlobalFund12 = JsonHelpers.GetValue<bool>(entity, "EquitiesGlobalFund12");
            var equitiesGlobalFund12Value = JsonHelpers.GetValue<string>(entity, "EquitiesGlobalFundValue12");
            // EquitiesHealth group: a group bool plus three slot pairs.
            var equitiesHealth = JsonHelpers.GetValue<bool>(entity, "EquitiesHealth");
            var equitiesHealthFund1 = JsonHelpers.GetValue<bool>(entity, "EquitiesHealthFund1");
            var equitiesHealthFund1Value = JsonHelpers.GetValue<string>(entity, "EquitiesHealthFundValue1");
            var equitiesHealthFund2 = JsonHelpers.GetValue<bool>(entity, "EquitiesHealthFund2");
            var equitiesHealthFund2Value = JsonHelpers.GetValue<string>(entity, "EquitiesHealthFundValue2");
            var equitiesHealthFund3 = JsonHelpers.GetValue<bool>(entity, "EquitiesHealthFund3");
            var equitiesHealthFund3Value = JsonHelpers.GetValue<string>(entity, "EquitiesHealthFundValue3");
            // EquitiesHongKongChina group: a group bool plus two slot pairs.
            var equitiesHongKongChina = JsonHelpers.GetValue<bool>(entity, "EquitiesHongKongChina");
            var equitiesHongKongChinaFund1 = JsonHelpers.GetValue<bool>(entity, "EquitiesHongKongChinaFund1");
            var equitiesHongKongChinaFund1Value = JsonHelpers.GetValue<string>(entity, "EquitiesHongKongChinaFundValue1");
            var equitiesHongKongChinaFund2 = JsonHelpers.GetValue<bool>(entity, "EquitiesHongKongChinaFund2");
            var equitiesHongKongChinaFund2Value = JsonHelpers.GetValue<string>(entity, "EquitiesHongKongChinaFundValue2");
            // EquitiesIndia has a single slot, so the group bool and one pair make up the whole
            // group.
            var equitiesIndia = JsonHelpers.GetValue<bool>(entity, "EquitiesIndia");
            var equitiesIndiaFund1 = JsonHelpers.GetValue<bool>(entity, "EquitiesIndiaFund1");
            var equitiesIndiaFund1Value = JsonHelpers.GetValue<string>(entity, "EquitiesIndiaFundValue1");
            // EquitiesJapan group: a group bool plus six slot pairs.
            var equitiesJapan = JsonHelpers.GetValue<bool>(entity, "EquitiesJapan");
            var equitiesJapanFund1 = JsonHelpers.GetValue<bool>(entity, "EquitiesJapanFund1");
            var equitiesJapanFund1Value = JsonHelpers.GetValue<string>(entity, "EquitiesJapanFundValue1");
            var equitiesJapanFund2 = JsonHelpers.GetValue<bool>(entity, "EquitiesJapanFund2");
            var equitiesJapanFund2Value = JsonHelpers.GetValue<string>(entity, "EquitiesJapanFundValue2");
            var equitiesJapanFund3 = JsonHelpers.GetValue<bool>(entity, "EquitiesJapanFund3");
            var equitiesJapanFund3Value = JsonHelpers.GetValue<string>(entity, "EquitiesJapanFundValue3");
            var equitiesJapanFund4 = JsonHelpers.GetValue<bool>(entity, "EquitiesJapanFund4");
            var equitiesJapanFund4Value = JsonHelpers.GetValue<string>(entity, "EquitiesJapanFundValue4");
            var equitiesJapanFund5 = JsonHelpers.GetValue<bool>(entity, "EquitiesJapanFund5");
            var equitiesJapanFund5Value = JsonHelpers.GetValue<string>(entity, "EquitiesJapanFundValue5");
            var equitiesJapanFund6 = JsonHelpers.GetValue<bool>(entity, "EquitiesJapanFund6");
            var equitiesJapanFund6Value = JsonHelpers.GetValue<string>(entity, "EquitiesJapanFundValue6");
            // EquitiesNorthAmerica group: a group bool plus six slot pairs.
            var equitiesNorthAmerica = JsonHelpers.GetValue<bool>(entity, "EquitiesNorthAmerica");
            var equitiesNorthAmericaFund1 = JsonHelpers.GetValue<bool>(entity, "EquitiesNorthAmericaFund1");
            var equitiesNorthAmericaFund1Value = JsonHelpers.GetValue<string>(entity, "EquitiesNorthAmericaFundValue1");
            var equitiesNorthAmericaFund2 = JsonHelpers.GetValue<bool>(entity, "EquitiesNorthAmericaFund2");
            var equitiesNorthAmericaFund2Value = JsonHelpers.GetValue<string>(entity, "EquitiesNorthAmericaFundValue2");
            var equitiesNorthAmericaFund3 = JsonHelpers.GetValue<bool>(entity, "EquitiesNorthAmericaFund3");
            var equitiesNorthAmericaFund3Value = JsonHelpers.GetValue<string>(entity, "EquitiesNorthAmericaFundValue3");
            var equitiesNorthAmericaFund4 = JsonHelpers.GetValue<bool>(entity, "EquitiesNorthAmericaFund4");
            var equitiesNorthAmericaFund4Value = JsonHelpers.GetValue<string>(entity, "EquitiesNorthAmericaFundValue4");
            var equitiesNorthAmericaFund5 = JsonHelpers.GetValue<bool>(entity, "EquitiesNorthAmericaFund5");
            var equitiesNorthAmericaFund5Value = JsonHelpers.GetValue<string>(entity, "EquitiesNorthAmericaFundValue5");
            var equitiesNorthAmericaFund6 = JsonHelpers.GetValue<bool>(entity, "EquitiesNorthAmericaFund6");
            var equitiesNorthAmericaFund6Value = JsonHelpers.GetValue<string>(entity, "EquitiesNorthAmericaFundValue6");
            // EquitiesPacific group: a group bool plus seven slot pairs.
            var equitiesPacific = JsonHelpers.GetValue<bool>(entity, "EquitiesPacific");
            var equitiesPacificFund1 = JsonHelpers.GetValue<bool>(entity, "EquitiesPacificFund1");
            var equitiesPacificFund1Value = JsonHelpers.GetValue<string>(entity, "EquitiesPacificFundValue1");
            var equitiesPacificFund2 = JsonHelpers.GetValue<bool>(entity, "EquitiesPacificFund2");
            var equitiesPacificFund2Value = JsonHelpers.GetValue<string>(entity, "EquitiesPacificFundValue2");
            var equitiesPacificFund3 = JsonHelpers.GetValue<bool>(entity, "EquitiesPacificFund3");
            var equitiesPacificFund3Value = JsonHelpers.GetValue<string>(entity, "EquitiesPacificFundValue3");
            var equitiesPacificFund4 = JsonHelpers.GetValue<bool>(entity, "EquitiesPacificFund4");
            var equitiesPacificFund4Value = JsonHelpers.GetValue<string>(entity, "EquitiesPacificFundValue4");
            var equitiesPacificFund5 = JsonHelpers.GetValue<bool>(entity, "EquitiesPacificFund5");
            var equitiesPacificFund5Value = JsonHelpers.GetValue<string>(entity, "EquitiesPacificFundValue5");
            var equitiesPacificFund6 = JsonHelpers.GetValue<bool>(entity, "EquitiesPacificFund6");
            var equitiesPacificFund6Value = JsonHelpers.GetValue<string>(entity, "EquitiesPacificFundValue6");
            var equitiesPacificFund7 = JsonHelpers.GetValue<bool>(entity, "EquitiesPacificFund7");
            var equitiesPacificFund7Value = JsonHelpers.GetValue<string>(entity, "EquitiesPacificFundValue7");
            // EquitiesRussia group: a group bool plus two slot pairs.
            var equitiesRussia = JsonHelpers.GetValue<bool>(entity, "EquitiesRussia");
            var equitiesRussiaFund1 = JsonHelpers.GetValue<bool>(entity, "EquitiesRussiaFund1");
            var equitiesRussiaFund1Value = JsonHelpers.GetValue<string>(entity, "EquitiesRussiaFundValue1");
            var equitiesRussiaFund2 = JsonHelpers.GetValue<bool>(entity, "EquitiesRussiaFund2");
            var equitiesRussiaFund2Value = JsonHelpers.GetValue<string>(entity, "EquitiesRussiaFundValue2");
            // EquitiesTechnology group: a group bool plus sixteen slot pairs, the largest of the
            // Equities* groups.
            var equitiesTechnology = JsonHelpers.GetValue<bool>(entity, "EquitiesTechnology");
            var equitiesTechnologyFund1 = JsonHelpers.GetValue<bool>(entity, "EquitiesTechnologyFund1");
            var equitiesTechnologyFund1Value = JsonHelpers.GetValue<string>(entity, "EquitiesTechnologyFundValue1");
            var equitiesTechnologyFund2 = JsonHelpers.GetValue<bool>(entity, "EquitiesTechnologyFund2");
            var equitiesTechnologyFund2Value = JsonHelpers.GetValue<string>(entity, "EquitiesTechnologyFundValue2");
            var equitiesTechnologyFund3 = JsonHelpers.GetValue<bool>(entity, "EquitiesTechnologyFund3");
            var equitiesTechnologyFund3Value = JsonHelpers.GetValue<string>(entity, "EquitiesTechnologyFundValue3");
            var equitiesTechnologyFund4 = JsonHelpers.GetValue<bool>(entity, "EquitiesTechnologyFund4");
            var equitiesTechnologyFund4Value = JsonHelpers.GetValue<string>(entity, "EquitiesTechnologyFundValue4");
            var equitiesTechnologyFund5 = JsonHelpers.GetValue<bool>(entity, "EquitiesTechnologyFund5");
            var equitiesTechnologyFund5Value = JsonHelpers.GetValue<string>(entity, "EquitiesTechnologyFundValue5");
            var equitiesTechnologyFund6 = JsonHelpers.GetValue<bool>(entity, "EquitiesTechnologyFund6");
            var equitiesTechnologyFund6Value = JsonHelpers.GetValue<string>(entity, "EquitiesTechnologyFundValue6");
            var equitiesTechnologyFund7 = JsonHelpers.GetValue<bool>(entity, "EquitiesTechnologyFund7");
            var equitiesTechnologyFund7Value = JsonHelpers.GetValue<string>(entity, "EquitiesTechnologyFundValue7");
            var equitiesTechnologyFund8 = JsonHelpers.GetValue<bool>(entity, "EquitiesTechnologyFund8");
            var equitiesTechnologyFund8Value = JsonHelpers.GetValue<string>(entity, "EquitiesTechnologyFundValue8");
            var equitiesTechnologyFund9 = JsonHelpers.GetValue<bool>(entity, "EquitiesTechnologyFund9");
            var equitiesTechnologyFund9Value = JsonHelpers.GetValue<string>(entity, "EquitiesTechnologyFundValue9");
            var equitiesTechnologyFund10 = JsonHelpers.GetValue<bool>(entity, "EquitiesTechnologyFund10");
            var equitiesTechnologyFund10Value = JsonHelpers.GetValue<string>(entity, "EquitiesTechnologyFundValue10");
            var equitiesTechnologyFund11 = JsonHelpers.GetValue<bool>(entity, "EquitiesTechnologyFund11");
            var equitiesTechnologyFund11Value = JsonHelpers.GetValue<string>(entity, "EquitiesTechnologyFundValue11");
            var equitiesTechnologyFund12 = JsonHelpers.GetValue<bool>(entity, "EquitiesTechnologyFund12");
            var equitiesTechnologyFund12Value = JsonHelpers.GetValue<string>(entity, "EquitiesTechnologyFundValue12");
            var equitiesTechnologyFund13 = JsonHelpers.GetValue<bool>(entity, "EquitiesTechnologyFund13");
            var equitiesTechnologyFund13Value = JsonHelpers.GetValue<string>(entity, "EquitiesTechnologyFundValue13");
            var equitiesTechnologyFund14 = JsonHelpers.GetValue<bool>(entity, "EquitiesTechnologyFund14");
            var equitiesTechnologyFund14Value = JsonHelpers.GetValue<string>(entity, "EquitiesTechnologyFundValue14");
            var equitiesTechnologyFund15 = JsonHelpers.GetValue<bool>(entity, "EquitiesTechnologyFund15");
            var equitiesTechnologyFund15Value = JsonHelpers.GetValue<string>(entity, "EquitiesTechnologyFundValue15");
            var equitiesTechnologyFund16 = JsonHelpers.GetValue<bool>(entity, "EquitiesTechnologyFund16");
            var equitiesTechnologyFund16Value = JsonHelpers.GetValue<string>(entity, "EquitiesTechnologyFundValue16");
            // EquitiesCommodities group: a group bool plus four slot pairs.
            var equitiesCommodities = JsonHelpers.GetValue<bool>(entity, "EquitiesCommodities");
            var equitiesCommoditiesFund1 = JsonHelpers.GetValue<bool>(entity, "EquitiesCommoditiesFund1");
            var equitiesCommoditiesFund1Value = JsonHelpers.GetValue<string>(entity, "EquitiesCommoditiesFundValue1");
            var equitiesCommoditiesFund2 = JsonHelpers.GetValue<bool>(entity, "EquitiesCommoditiesFund2");
            var equitiesCommoditiesFund2Value = JsonHelpers.GetValue<string>(entity, "EquitiesCommoditiesFundValue2");
            var equitiesCommoditiesFund3 = JsonHelpers.GetValue<bool>(entity, "EquitiesCommoditiesFund3");
            var equitiesCommoditiesFund3Value = JsonHelpers.GetValue<string>(entity, "EquitiesCommoditiesFundValue3");
            var equitiesCommoditiesFund4 = JsonHelpers.GetValue<bool>(entity, "EquitiesCommoditiesFund4");
            var equitiesCommoditiesFund4Value = JsonHelpers.GetValue<string>(entity, "EquitiesCommoditiesFundValue4");
            // Property group: a group bool plus two slot pairs, the last paired group read here.
            var property = JsonHelpers.GetValue<bool>(entity, "Property");
            var propertyFund1 = JsonHelpers.GetValue<bool>(entity, "PropertyFund1");
            var propertyFund1Value = JsonHelpers.GetValue<string>(entity, "PropertyFundValue1");
            var propertyFund2 = JsonHelpers.GetValue<bool>(entity, "PropertyFund2");
            var propertyFund2Value = JsonHelpers.GetValue<string>(entity, "PropertyFundValue2");
            // COFIsInternal belongs to the same COF flag family as COFIsExternal. Its
            // collective-fund list that follows is read as text only, with no per-slot bool, as
            // thirty values from PChoiceInternalCollectiveFundsValue1 to
            // PChoiceInternalCollectiveFundsValue30.
            var isInternal = JsonHelpers.GetValue<bool>(entity, "COFIsInternal");
            var internalCollectiveFundsValue1 = JsonHelpers.GetValue<string>(entity, "PChoiceInternalCollectiveFundsValue1");
            var internalCollectiveFundsValue2 = JsonHelpers.GetValue<string>(entity, "PChoiceInternalCollectiveFundsValue2");
            var internalCollectiveFundsValue3 = JsonHelpers.GetValue<string>(entity, "PChoiceInternalCollectiveFundsValue3");
            var internalCollectiveFundsValue4 = JsonHelpers.GetValue<string>(entity, "PChoiceInternalCollectiveFundsValue4");
            var internalCollectiveFundsValue5 = JsonHelpers.GetValue<string>(entity, "PChoiceInternalCollectiveFundsValue5");
            var internalCollectiveFundsValue6 = JsonHelpers.GetValue<string>(entity, "PChoiceInternalCollectiveFundsValue6");
            var internalCollectiveFundsValue7 = JsonHelpers.GetValue<string>(entity, "PChoiceInternalCollectiveFundsValue7");
            var internalCollectiveFundsValue8 = JsonHelpers.GetValue<string>(entity, "PChoiceInternalCollectiveFundsValue8");
            var internalCollectiveFundsValue9 = JsonHelpers.GetValue<string>(entity, "PChoiceInternalCollectiveFundsValue9");
            var internalCollectiveFundsValue10 = JsonHelpers.GetValue<string>(entity, "PChoiceInternalCollectiveFundsValue10");
            var internalCollectiveFundsValue11 = JsonHelpers.GetValue<string>(entity, "PChoiceInternalCollectiveFundsValue11");
            var internalCollectiveFundsValue12 = JsonHelpers.GetValue<string>(entity, "PChoiceInternalCollectiveFundsValue12");
            var internalCollectiveFundsValue13 = JsonHelpers.GetValue<string>(entity, "PChoiceInternalCollectiveFundsValue13");
            var internalCollectiveFundsValue14 = JsonHelpers.GetValue<string>(entity, "PChoiceInternalCollectiveFundsValue14");
            var internalCollectiveFundsValue15 = JsonHelpers.GetValue<string>(entity, "PChoiceInternalCollectiveFundsValue15");
            var internalCollectiveFundsValue16 = JsonHelpers.GetValue<string>(entity, "PChoiceInternalCollectiveFundsValue16");
            var internalCollectiveFundsValue17 = JsonHelpers.GetValue<string>(entity, "PChoiceInternalCollectiveFundsValue17");
            var internalCollectiveFundsValue18 = JsonHelpers.GetValue<string>(entity, "PChoiceInternalCollectiveFundsValue18");
            var internalCollectiveFundsValue19 = JsonHelpers.GetValue<string>(entity, "PChoiceInternalCollectiveFundsValue19");
            var internalCollectiveFundsValue20 = JsonHelpers.GetValue<string>(entity, "PChoiceInternalCollectiveFundsValue20");
            var internalCollectiveFundsValue21 = JsonHelpers.GetValue<string>(entity, "PChoiceInternalCollectiveFundsValue21");
            var internalCollectiveFundsValue22 = JsonHelpers.GetValue<string>(entity, "PChoiceInternalCollectiveFundsValue22");
            var internalCollectiveFundsValue23 = JsonHelpers.GetValue<string>(entity, "PChoiceInternalCollectiveFundsValue23");
            var internalCollectiveFundsValue24 = JsonHelpers.GetValue<string>(entity, "PChoiceInternalCollectiveFundsValue24");
            var internalCollectiveFundsValue25 = JsonHelpers.GetValue<string>(entity, "PChoiceInternalCollectiveFundsValue25");
            var internalCollectiveFundsValue26 = JsonHelpers.GetValue<string>(entity, "PChoiceInternalCollectiveFundsValue26");
            var internalCollectiveFundsValue27 = JsonHelpers.GetValue<string>(entity, "PChoiceInternalCollectiveFundsValue27");
            var internalCollectiveFundsValue28 = JsonHelpers.GetValue<string>(entity, "PChoiceInternalCollectiveFundsValue28");
            var internalCollectiveFundsValue29 = JsonHelpers.GetValue<string>(entity, "PChoiceInternalCollectiveFundsValue29");
            var internalCollectiveFundsValue30 = JsonHelpers.GetValue<string>(entity, "PChoiceInternalCollectiveFundsValue30");
            // Strategy text under PChoiceTheChosenInvestmentStrategy. It is checked whatever the
            // COF flags hold, so it is required for every entity this validator sees.
            var chosenInvestmentStrategy = JsonHelpers.GetValue<string>(entity, "PChoiceTheChosenInvestmentStrategy");
            // Reasoning text under PCDoesTheInvestment, the one checked key without the PChoice
            // prefix. Its failure is reported under this shorter key, so a caller matching
            // failures to fields must use it exactly as written.
            var whyInvestmentStrategy = JsonHelpers.GetValue<string>(entity, "PCDoesTheInvestment");
            
	        // Every block tests both gates again instead of sharing one outer if. The outcome is
	        // the same, since neither flag changes after it is read, and any single block can be
	        // removed without touching the others.
	        if (isExternalSelected && isDivertidedSelected)
            {
                // The || short-circuits, so ValidatorHelpers.IsTextLengthValid only ever receives
                // a non-empty string. A value made only of spaces is not empty, so
                // IsTextLengthValid alone decides it.
                if (string.IsNullOrEmpty(diversifiedFund1Value) || (!ValidatorHelpers.IsTextLengthValid(diversifiedFund1Value)))
                {
                    // The property name is the entity key the text came from. Every failure in
                    // this method carries the same message, so the key is the only thing that
                    // tells failures apart. With both gates open and this value null, the result
                    // is one entry, PChoiceDiversifiedFundValue1, at index 0.
                    errors.Add(new ValidationFailure("PChoiceDiversifiedFundValue1",
                            "Validation failed."));
                }
            }
            // Slot 2 repeats slot 1's gate. With both gates open and slots 1 and 2 both empty,
            // errors holds PChoiceDiversifiedFundValue1 and then PChoiceDiversifiedFundValue2.
            if (isExternalSelected && isDivertidedSelected)
            {
                if (string.IsNullOrEmpty(diversifiedFund2Value) || (!ValidatorHelpers.IsTextLengthValid(diversifiedFund2Value)))
                {
                    errors.Add(new ValidationFailure("PChoiceDiversifiedFundValue2",
                            "Validation failed."));
                }
            }
            // Each slot fails on its own: an empty slot 3 does not stop slot 4 from being checked,
            // so one list can add many failures.
            if (isExternalSelected && isDivertidedSelected)
            {
                if (string.IsNullOrEmpty(diversifiedFund3Value) || (!ValidatorHelpers.IsTextLengthValid(diversifiedFund3Value)))
                {
                    // If every earlier check has also failed, diversified slot N sits at
                    // zero-based index N-1, so this failure is at index 2.
                    errors.Add(new ValidationFailure("PChoiceDiversifiedFundValue3",
                            "Validation failed."));
                }
            }
            // With COFIsExternal true and COFIsDiversified false, an empty slot 4 adds nothing,
            // because the && fails before the text is looked at.
            if (isExternalSelected && isDivertidedSelected)
            {
                if (string.IsNullOrEmpty(diversifiedFund4Value) || (!ValidatorHelpers.IsTextLengthValid(diversifiedFund4Value)))
                {
                    errors.Add(new ValidationFailure("PChoiceDiversifiedFundValue4",
                            "Validation failed."));
                }
            }
            // A value that is non-empty and accepted by IsTextLengthValid adds nothing, so a fully
            // filled diversified list contributes no entries.
            if (isExternalSelected && isDivertidedSelected)
            {
                if (string.IsNullOrEmpty(diversifiedFund5Value) || (!ValidatorHelpers.IsTextLengthValid(diversifiedFund5Value)))
                {
                    errors.Add(new ValidationFailure("PChoiceDiversifiedFundValue5",
                            "Validation failed."));
                }
            }
            // A null slot 6 and an empty-string slot 6 produce the same failure,
            // PChoiceDiversifiedFundValue6, because IsNullOrEmpty does not tell them apart.
            if (isExternalSelected && isDivertidedSelected)
            {
                if (string.IsNullOrEmpty(diversifiedFund6Value) || (!ValidatorHelpers.IsTextLengthValid(diversifiedFund6Value)))
                {
                    // Nothing links this literal to the key read for diversifiedFund6Value above.
                    // Renaming the entity key means changing both strings to keep failures
                    // pointing at the right field.
                    errors.Add(new ValidationFailure("PChoiceDiversifiedFundValue6",
                            "Validation failed."));
                }
            }
            // With both gates open and slots 1 to 7 all empty, errors holds seven entries at this
            // point, in slot order.
            if (isExternalSelected && isDivertidedSelected)
            {
                if (string.IsNullOrEmpty(diversifiedFund7Value) || (!ValidatorHelpers.IsTextLengthValid(diversifiedFund7Value)))
                {
                    errors.Add(new ValidationFailure("PChoiceDiversifiedFundValue7",
                            "Validation failed."));
                }
            }
            // Slot 8 is judged only by the two gates and its own text. Values in other slots,
            // filled or empty, do not affect it.
            if (isExternalSelected && isDivertidedSelected)
            {
                if (string.IsNullOrEmpty(diversifiedFund8Value) || (!ValidatorHelpers.IsTextLengthValid(diversifiedFund8Value)))
                {
                    errors.Add(new ValidationFailure("PChoiceDiversifiedFundValue8",
                            "Validation failed."));
                }
            }
            // Worked case: external true, diversified true, slot 9 holding text that
            // IsTextLengthValid rejects. One entry named PChoiceDiversifiedFundValue9 is added,
            // the same as if the slot were empty.
            if (isExternalSelected && isDivertidedSelected)
            {
                if (string.IsNullOrEmpty(diversifiedFund9Value) || (!ValidatorHelpers.IsTextLengthValid(diversifiedFund9Value)))
                {
                    errors.Add(new ValidationFailure("PChoiceDiversifiedFundValue9",
                            "Validation failed."));
                }
            }
            // If every earlier check has also failed, slot 10's failure sits at index 9. With only
            // slot 10 empty, it sits at index 0.
            if (isExternalSelected && isDivertidedSelected)
            {
                if (string.IsNullOrEmpty(diversifiedFund10Value) || (!ValidatorHelpers.IsTextLengthValid(diversifiedFund10Value)))
                {
                    errors.Add(new ValidationFailure("PChoiceDiversifiedFundValue10",
                            "Validation failed."));
                }
            }
            // The gate is evaluated left to right, so COFIsExternal false ends the test before the
            // diversified flag is consulted. The outcome is the same either way.
            if (isExternalSelected && isDivertidedSelected)
            {
                if (string.IsNullOrEmpty(diversifiedFund11Value) || (!ValidatorHelpers.IsTextLengthValid(diversifiedFund11Value)))
                {
                    errors.Add(new ValidationFailure("PChoiceDiversifiedFundValue11",
                            "Validation failed."));
                }
            }
            // Slot 12 of 19. With both gates open and every diversified slot empty, this list
            // alone contributes nineteen entries, before any equities check runs.
            if (isExternalSelected && isDivertidedSelected)
            {
                if (string.IsNullOrEmpty(diversifiedFund12Value) || (!ValidatorHelpers.IsTextLengthValid(diversifiedFund12Value)))
                {
                    errors.Add(new ValidationFailure("PChoiceDiversifiedFundValue12",
                            "Validation failed."));
                }
            }
            // Slot 13 reports under PChoiceDiversifiedFundValue13. A caller that maps failures
            // back to form fields reads the trailing number to find the slot.
            if (isExternalSelected && isDivertidedSelected)
            {
                if (string.IsNullOrEmpty(diversifiedFund13Value) || (!ValidatorHelpers.IsTextLengthValid(diversifiedFund13Value)))
                {
                    errors.Add(new ValidationFailure("PChoiceDiversifiedFundValue13",
                            "Validation failed."));
                }
            }
            // If every earlier check has also failed, this entry is at index 13.
            if (isExternalSelected && isDivertidedSelected)
            {
                if (string.IsNullOrEmpty(diversifiedFund14Value) || (!ValidatorHelpers.IsTextLengthValid(diversifiedFund14Value)))
                {
                    errors.Add(new ValidationFailure("PChoiceDiversifiedFundValue14",
                            "Validation failed."));
                }
            }
            // Slot 15. The checks for slots 16 to 19 below run whether this one passes or fails.
            if (isExternalSelected && isDivertidedSelected)
            {
                if (string.IsNullOrEmpty(diversifiedFund15Value) || (!ValidatorHelpers.IsTextLengthValid(diversifiedFund15Value)))
                {
                    errors.Add(new ValidationFailure("PChoiceDiversifiedFundValue15",
                            "Validation failed."));
                }
            }
            // Slot 16. With the diversified gate closed, slots 1 to 19 all add nothing, so the
            // first equities failure, if any, moves to index 0.
            if (isExternalSelected && isDivertidedSelected)
            {
                if (string.IsNullOrEmpty(diversifiedFund16Value) || (!ValidatorHelpers.IsTextLengthValid(diversifiedFund16Value)))
                {
                    errors.Add(new ValidationFailure("PChoiceDiversifiedFundValue16",
                            "Validation failed."));
                }
            }
            // If every earlier check has also failed, slot 17's failure sits at index 16.
            if (isExternalSelected && isDivertidedSelected)
            {
                if (string.IsNullOrEmpty(diversifiedFund17Value) || (!ValidatorHelpers.IsTextLengthValid(diversifiedFund17Value)))
                {
                    errors.Add(new ValidationFailure("PChoiceDiversifiedFundValue17",
                            "Validation failed."));
                }
            }
            // Slot 18, one before the end of the diversified run. The per-slot pattern is the same
            // as slot 1's.
            if (isExternalSelected && isDivertidedSelected)
            {
                if (string.IsNullOrEmpty(diversifiedFund18Value) || (!ValidatorHelpers.IsTextLengthValid(diversifiedFund18Value)))
                {
                    errors.Add(new ValidationFailure("PChoiceDiversifiedFundValue18",
                            "Validation failed."));
                }
            }
            // Last diversified check. With every earlier check failing, its entry is at index 18,
            // and equities entries begin at index 19.
            if (isExternalSelected && isDivertidedSelected)
            {
                if (string.IsNullOrEmpty(diversifiedFund19Value) || (!ValidatorHelpers.IsTextLengthValid(diversifiedFund19Value)))
                {
                    errors.Add(new ValidationFailure("PChoiceDiversifiedFundValue19",
                            "Validation failed."));
                }
            }
            // Equities checks share only COFIsExternal with the diversified ones. External true,
            // equities true and diversified false can still yield up to 41 failures, all of them
            // equities.
            if (isExternalSelected && isEquitiesSelected)
            {
                if (string.IsNullOrEmpty(equitiesFund1Value) || (!ValidatorHelpers.IsTextLengthValid(equitiesFund1Value)))
                {
                    // When all 19 diversified slots have also failed, equities slot N lands at
                    // index 18+N, so this one is at index 19. With the diversified gate closed, it
                    // is at index 0.
                    errors.Add(new ValidationFailure("PChoiceEquitiesFundValue1",
                            "Validation failed."));
                }
            }
            // Equities slot 2: an empty or rejected text adds PChoiceEquitiesFundValue2. An
            // accepted text adds nothing.
            if (isExternalSelected && isEquitiesSelected)
            {
                if (string.IsNullOrEmpty(equitiesFund2Value) || (!ValidatorHelpers.IsTextLengthValid(equitiesFund2Value)))
                {
                    errors.Add(new ValidationFailure("PChoiceEquitiesFundValue2",
                            "Validation failed."));
                }
            }
            // With every check before it failing, equities slot 3 lands at index 21. With only the
            // equities gate open, it lands at index 2.
            if (isExternalSelected && isEquitiesSelected)
            {
                if (string.IsNullOrEmpty(equitiesFund3Value) || (!ValidatorHelpers.IsTextLengthValid(equitiesFund3Value)))
                {
                    errors.Add(new ValidationFailure("PChoiceEquitiesFundValue3",
                            "Validation failed."));
                }
            }
            // Equities slot 4 is independent of slots 1 to 3. Its own text alone decides it once
            // both gates are open.
            if (isExternalSelected && isEquitiesSelected)
            {
                if (string.IsNullOrEmpty(equitiesFund4Value) || (!ValidatorHelpers.IsTextLengthValid(equitiesFund4Value)))
                {
                    errors.Add(new ValidationFailure("PChoiceEquitiesFundValue4",
                            "Validation failed."));
                }
            }
            // With every check before it failing, this failure is at index 23. With the
            // diversified gate closed, it is at index 4.
            if (isExternalSelected && isEquitiesSelected)
            {
                if (string.IsNullOrEmpty(equitiesFund5Value) || (!ValidatorHelpers.IsTextLengthValid(equitiesFund5Value)))
                {
                    errors.Add(new ValidationFailure("PChoiceEquitiesFundValue5",
                            "Validation failed."));
                }
            }
            // Equities slot 6 reports under PChoiceEquitiesFundValue6, matching the key of
            // equitiesFund6Value read above.
            if (isExternalSelected && isEquitiesSelected)
            {
                if (string.IsNullOrEmpty(equitiesFund6Value) || (!ValidatorHelpers.IsTextLengthValid(equitiesFund6Value)))
                {
                    errors.Add(new ValidationFailure("PChoiceEquitiesFundValue6",
                            "Validation failed."));
                }
            }
            // A value of only whitespace is non-empty, so for slot 7 the decision rests with
            // ValidatorHelpers.IsTextLengthValid.
            if (isExternalSelected && isEquitiesSelected)
            {
                if (string.IsNullOrEmpty(equitiesFund7Value) || (!ValidatorHelpers.IsTextLengthValid(equitiesFund7Value)))
                {
                    errors.Add(new ValidationFailure("PChoiceEquitiesFundValue7",
                            "Validation failed."));
                }
            }
            // With every check before it failing, equities slot 8 lands at index 26.
            if (isExternalSelected && isEquitiesSelected)
            {
                if (string.IsNullOrEmpty(equitiesFund8Value) || (!ValidatorHelpers.IsTextLengthValid(equitiesFund8Value)))
                {
                    errors.Add(new ValidationFailure("PChoiceEquitiesFundValue8",
                            "Validation failed."));
                }
            }
            // COFIsEquities false skips all 41 equities checks, including this one, even when
            // every equities text is empty.
            if (isExternalSelected && isEquitiesSelected)
            {
                if (string.IsNullOrEmpty(equitiesFund9Value) || (!ValidatorHelpers.IsTextLengthValid(equitiesFund9Value)))
                {
                    errors.Add(new ValidationFailure("PChoiceEquitiesFundValue9",
                            "Validation failed."));
                }
            }
            // With every check before it failing, equities slot 10 lands at index 28. With only
            // equities open, it lands at index 9.
            if (isExternalSelected && isEquitiesSelected)
            {
                if (string.IsNullOrEmpty(equitiesFund10Value) || (!ValidatorHelpers.IsTextLengthValid(equitiesFund10Value)))
                {
                    errors.Add(new ValidationFailure("PChoiceEquitiesFundValue10",
                            "Validation failed."));
                }
            }
            // Equities slot 11: null and empty text both give the same PChoiceEquitiesFundValue11
            // failure.
            if (isExternalSelected && isEquitiesSelected)
            {
                if (string.IsNullOrEmpty(equitiesFund11Value) || (!ValidatorHelpers.IsTextLengthValid(equitiesFund11Value)))
                {
                    errors.Add(new ValidationFailure("PChoiceEquitiesFundValue11",
                            "Validation failed."));
                }
            }
            // With both gates open and equities slots 1 to 12 empty, the equities run has added
            // twelve entries so far.
            if (isExternalSelected && isEquitiesSelected)
            {
                if (string.IsNullOrEmpty(equitiesFund12Value) || (!ValidatorHelpers.IsTextLengthValid(equitiesFund12Value)))
                {
                    errors.Add(new ValidationFailure("PChoiceEquitiesFundValue12",
                            "Validation failed."));
                }
            }
            // With every check before it failing, equities slot 13 lands at index 31.
            if (isExternalSelected && isEquitiesSelected)
            {
                if (string.IsNullOrEmpty(equitiesFund13Value) || (!ValidatorHelpers.IsTextLengthValid(equitiesFund13Value)))
                {
                    errors.Add(new ValidationFailure("PChoiceEquitiesFundValue13",
                            "Validation failed."));
                }
            }
            // Equities slot 14 keeps the same shape as every other slot. A maintainer changing the
            // rule must change all 41 equities blocks, not just one.
            if (isExternalSelected && isEquitiesSelected)
            {
                if (string.IsNullOrEmpty(equitiesFund14Value) || (!ValidatorHelpers.IsTextLengthValid(equitiesFund14Value)))
                {
                    errors.Add(new ValidationFailure("PChoiceEquitiesFundValue14",
                            "Validation failed."));
                }
            }
            // With every check before it failing, equities slot 15 lands at index 33.
            if (isExternalSelected && isEquitiesSelected)
            {
                if (string.IsNullOrEmpty(equitiesFund15Value) || (!ValidatorHelpers.IsTextLengthValid(equitiesFund15Value)))
                {
                    errors.Add(new ValidationFailure("PChoiceEquitiesFundValue15",
                            "Validation failed."));
                }
            }
            // Equities slot 16: the failure literal and the read key must stay in step, since
            // nothing ties them together.
            if (isExternalSelected && isEquitiesSelected)
            {
                if (string.IsNullOrEmpty(equitiesFund16Value) || (!ValidatorHelpers.IsTextLengthValid(equitiesFund16Value)))
                {
                    errors.Add(new ValidationFailure("PChoiceEquitiesFundValue16",
                            "Validation failed."));
                }
            }
            // With every check before it failing, equities slot 17 lands at index 35.
            if (isExternalSelected && isEquitiesSelected)
            {
                if (string.IsNullOrEmpty(equitiesFund17Value) || (!ValidatorHelpers.IsTextLengthValid(equitiesFund17Value)))
                {
                    errors.Add(new ValidationFailure("PChoiceEquitiesFundValue17",
                            "Validation failed."));
                }
            }
            // Equities slot 18 is checked even if slot 17 failed. No check in this method stops
            // the run early.
            if (isExternalSelected && isEquitiesSelected)
            {
                if (string.IsNullOrEmpty(equitiesFund18Value) || (!ValidatorHelpers.IsTextLengthValid(equitiesFund18Value)))
                {
                    errors.Add(new ValidationFailure("PChoiceEquitiesFundValue18",
                            "Validation failed."));
                }
            }
            // With every check before it failing, equities slot 19 lands at index 37, one past the
            // count of diversified slots plus 18.
            if (isExternalSelected && isEquitiesSelected)
            {
                if (string.IsNullOrEmpty(equitiesFund19Value) || (!ValidatorHelpers.IsTextLengthValid(equitiesFund19Value)))
                {
                    errors.Add(new ValidationFailure("PChoiceEquitiesFundValue19",
                            "Validation failed."));
                }
            }
            // Equities slot 20 has no diversified counterpart. That list stops at 19, so from here
            // on only the equities gate applies to these numbers.
            if (isExternalSelected && isEquitiesSelected)
            {
                if (string.IsNullOrEmpty(equitiesFund20Value) || (!ValidatorHelpers.IsTextLengthValid(equitiesFund20Value)))
                {
                    errors.Add(new ValidationFailure("PChoiceEquitiesFundValue20",
                            "Validation failed."));
                }
            }
            // With every check before it failing, equities slot 21 lands at index 39.
            if (isExternalSelected && isEquitiesSelected)
            {
                if (string.IsNullOrEmpty(equitiesFund21Value) || (!ValidatorHelpers.IsTextLengthValid(equitiesFund21Value)))
                {
                    errors.Add(new ValidationFailure("PChoiceEquitiesFundValue21",
                            "Validation failed."));
                }
            }
            // Equities slot 22: with the equities gate open and this text accepted by
            // IsTextLengthValid, nothing is added.
            if (isExternalSelected && isEquitiesSelected)
            {
                if (string.IsNullOrEmpty(equitiesFund22Value) || (!ValidatorHelpers.IsTextLengthValid(equitiesFund22Value)))
                {
                    errors.Add(new ValidationFailure("PChoiceEquitiesFundValue22",
                            "Validation failed."));
                }
            }
            // With every check before it failing, equities slot 23 lands at index 41.
            if (isExternalSelected && isEquitiesSelected)
            {
                if (string.IsNullOrEmpty(equitiesFund23Value) || (!ValidatorHelpers.IsTextLengthValid(equitiesFund23Value)))
                {
                    errors.Add(new ValidationFailure("PChoiceEquitiesFundValue23",
                            "Validation failed."));
                }
            }
            // Equities slot 24 reports under PChoiceEquitiesFundValue24. Its message is the same
            // as every other entry.
            if (isExternalSelected && isEquitiesSelected)
            {
                if (string.IsNullOrEmpty(equitiesFund24Value) || (!ValidatorHelpers.IsTextLengthValid(equitiesFund24Value)))
                {
                    errors.Add(new ValidationFailure("PChoiceEquitiesFundValue24",
                            "Validation failed."));
                }
            }
            // With every check before it failing, equities slot 25 lands at index 43.
            if (isExternalSelected && isEquitiesSelected)
            {
                if (string.IsNullOrEmpty(equitiesFund25Value) || (!ValidatorHelpers.IsTextLengthValid(equitiesFund25Value)))
                {
                    errors.Add(new ValidationFailure("PChoiceEquitiesFundValue25",
                            "Validation failed."));
                }
            }
            // Equities slot 26 depends on COFIsExternal too. External false with equities true
            // adds nothing here.
            if (isExternalSelected && isEquitiesSelected)
            {
                if (string.IsNullOrEmpty(equitiesFund26Value) || (!ValidatorHelpers.IsTextLengthValid(equitiesFund26Value)))
                {
                    errors.Add(new ValidationFailure("PChoiceEquitiesFundValue26",
                            "Validation failed."));
                }
            }
            // With every check before it failing, equities slot 27 lands at index 45.
            if (isExternalSelected && isEquitiesSelected)
            {
                if (string.IsNullOrEmpty(equitiesFund27Value) || (!ValidatorHelpers.IsTextLengthValid(equitiesFund27Value)))
                {
                    errors.Add(new ValidationFailure("PChoiceEquitiesFundValue27",
                            "Validation failed."));
                }
            }
            // Equities slot 28: an empty value fails before IsTextLengthValid is ever called,
            // thanks to the short-circuit.
            if (isExternalSelected && isEquitiesSelected)
            {
                if (string.IsNullOrEmpty(equitiesFund28Value) || (!ValidatorHelpers.IsTextLengthValid(equitiesFund28Value)))
                {
                    errors.Add(new ValidationFailure("PChoiceEquitiesFundValue28",
                            "Validation failed."));
                }
            }
            // With every check before it failing, equities slot 29 lands at index 47.
            if (isExternalSelected && isEquitiesSelected)
            {
                if (string.IsNullOrEmpty(equitiesFund29Value) || (!ValidatorHelpers.IsTextLengthValid(equitiesFund29Value)))
                {
                    errors.Add(new ValidationFailure("PChoiceEquitiesFundValue29",
                            "Validation failed."));
                }
            }
            // With both gates open and equities slots 1 to 30 empty, the equities run has added
            // thirty entries so far.
            if (isExternalSelected && isEquitiesSelected)
            {
                if (string.IsNullOrEmpty(equitiesFund30Value) || (!ValidatorHelpers.IsTextLengthValid(equitiesFund30Value)))
                {
                    errors.Add(new ValidationFailure("PChoiceEquitiesFundValue30",
                            "Validation failed."));
                }
            }
            // With every check before it failing, equities slot 31 lands at index 49.
            if (isExternalSelected && isEquitiesSelected)
            {
                if (string.IsNullOrEmpty(equitiesFund31Value) || (!ValidatorHelpers.IsTextLengthValid(equitiesFund31Value)))
                {
                    errors.Add(new ValidationFailure("PChoiceEquitiesFundValue31",
                            "Validation failed."));
                }
            }
            // Equities slot 32: one entry at most, whatever else in the entity is filled in.
            if (isExternalSelected && isEquitiesSelected)
            {
                if (string.IsNullOrEmpty(equitiesFund32Value) || (!ValidatorHelpers.IsTextLengthValid(equitiesFund32Value)))
                {
                    errors.Add(new ValidationFailure("PChoiceEquitiesFundValue32",
                            "Validation failed."));
                }
            }
            // With every check before it failing, equities slot 33 lands at index 51.
            if (isExternalSelected && isEquitiesSelected)
            {
                if (string.IsNullOrEmpty(equitiesFund33Value) || (!ValidatorHelpers.IsTextLengthValid(equitiesFund33Value)))
                {
                    errors.Add(new ValidationFailure("PChoiceEquitiesFundValue33",
                            "Validation failed."));
                }
            }
            // Equities slot 34 reports under PChoiceEquitiesFundValue34, the key its text was read
            // from.
            if (isExternalSelected && isEquitiesSelected)
            {
                if (string.IsNullOrEmpty(equitiesFund34Value) || (!ValidatorHelpers.IsTextLengthValid(equitiesFund34Value)))
                {
                    errors.Add(new ValidationFailure("PChoiceEquitiesFundValue34",
                            "Validation failed."));
                }
            }
            // With every check before it failing, equities slot 35 lands at index 53.
            if (isExternalSelected && isEquitiesSelected)
            {
                if (string.IsNullOrEmpty(equitiesFund35Value) || (!ValidatorHelpers.IsTextLengthValid(equitiesFund35Value)))
                {
                    errors.Add(new ValidationFailure("PChoiceEquitiesFundValue35",
                            "Validation failed."));
                }
            }
            // Equities slot 36: rejected text and missing text are reported the same way, so a
            // caller cannot tell from the failure which case occurred.
            if (isExternalSelected && isEquitiesSelected)
            {
                if (string.IsNullOrEmpty(equitiesFund36Value) || (!ValidatorHelpers.IsTextLengthValid(equitiesFund36Value)))
                {
                    errors.Add(new ValidationFailure("PChoiceEquitiesFundValue36",
                            "Validation failed."));
                }
            }
            // With every check before it failing, equities slot 37 lands at index 55.
            if (isExternalSelected && isEquitiesSelected)
            {
                if (string.IsNullOrEmpty(equitiesFund37Value) || (!ValidatorHelpers.IsTextLengthValid(equitiesFund37Value)))
                {
                    errors.Add(new ValidationFailure("PChoiceEquitiesFundValue37",
                            "Validation failed."));
                }
            }
            // Equities slot 38, three before the end of the equities run.
            if (isExternalSelected && isEquitiesSelected)
            {
                if (string.IsNullOrEmpty(equitiesFund38Value) || (!ValidatorHelpers.IsTextLengthValid(equitiesFund38Value)))
                {
                    errors.Add(new ValidationFailure("PChoiceEquitiesFundValue38",
                            "Validation failed."));
                }
            }
            // With every check before it failing, equities slot 39 lands at index 57.
            if (isExternalSelected && isEquitiesSelected)
            {
                if (string.IsNullOrEmpty(equitiesFund39Value) || (!ValidatorHelpers.IsTextLengthValid(equitiesFund39Value)))
                {
                    errors.Add(new ValidationFailure("PChoiceEquitiesFundValue39",
                            "Validation failed."));
                }
            }
            // Equities slot 40: with only the equities gate open and every equities slot empty,
            // this is the fortieth of 41 entries.
            if (isExternalSelected && isEquitiesSelected)
            {
                if (string.IsNullOrEmpty(equitiesFund40Value) || (!ValidatorHelpers.IsTextLengthValid(equitiesFund40Value)))
                {
                    errors.Add(new ValidationFailure("PChoiceEquitiesFundValue40",
                            "Validation failed."));
                }
            }
            // Last equities check. With every check before it failing, it lands at index 59, and
            // monetary entries begin at index 60.
            if (isExternalSelected && isEquitiesSelected)
            {
                if (string.IsNullOrEmpty(equitiesFund41Value) || (!ValidatorHelpers.IsTextLengthValid(equitiesFund41Value)))
                {
                    errors.Add(new ValidationFailure("PChoiceEquitiesFundValue41",
                            "Validation failed."));
                }
            }
            // Monetary checks need COFIsExternal and COFIsMonetary. With every check before them
            // failing, monetary slot N lands at index 59+N, so this one is at index 60.
            if (isExternalSelected && isMonetarySelected)
            {
                if (string.IsNullOrEmpty(monetaryFund1Value) || (!ValidatorHelpers.IsTextLengthValid(monetaryFund1Value)))
                {
                    errors.Add(new ValidationFailure("PChoiceMonetaryFundValue1",
                            "Validation failed."));
                }
            }
            // Monetary slot 2: with only the monetary gate open, its failure sits at index 1 if
            // slot 1 also failed, and at index 0 otherwise.
            if (isExternalSelected && isMonetarySelected)
            {
                if (string.IsNullOrEmpty(monetaryFund2Value) || (!ValidatorHelpers.IsTextLengthValid(monetaryFund2Value)))
                {
                    errors.Add(new ValidationFailure("PChoiceMonetaryFundValue2",
                            "Validation failed."));
                }
            }
            // Last monetary check. With every check before it failing, it is at index 62, and the
            // bonds run starts at index 63.
            if (isExternalSelected && isMonetarySelected)
            {
                if (string.IsNullOrEmpty(monetaryFund3Value) || (!ValidatorHelpers.IsTextLengthValid(monetaryFund3Value)))
                {
                    errors.Add(new ValidationFailure("PChoiceMonetaryFundValue3",
                            "Validation failed."));
                }
            }
            // Bonds checks need COFIsExternal and COFIsBonds. With every check before them
            // failing, bonds slot N lands at index 62+N, so slot 1 is at index 63.
            if (isExternalSelected && isBondsSelected)
            {
                if (string.IsNullOrEmpty(bondsFund1Value) || (!ValidatorHelpers.IsTextLengthValid(bondsFund1Value)))
                {
                    errors.Add(new ValidationFailure("PChoiceBondsFundValue1",
                            "Validation failed."));
                }
            }
            // Bonds slot 2: the empty test runs first, so IsTextLengthValid sees only non-empty
            // bonds text.
            if (isExternalSelected && isBondsSelected)
            {
                if (string.IsNullOrEmpty(bondsFund2Value) || (!ValidatorHelpers.IsTextLengthValid(bondsFund2Value)))
                {
                    errors.Add(new ValidationFailure("PChoiceBondsFundValue2",
                            "Validation failed."));
                }
            }
            // With every check before it failing, bonds slot 3 lands at index 65. With only the
            // bonds gate open, it lands at index 2.
            if (isExternalSelected && isBondsSelected)
            {
                if (string.IsNullOrEmpty(bondsFund3Value) || (!ValidatorHelpers.IsTextLengthValid(bondsFund3Value)))
                {
                    errors.Add(new ValidationFailure("PChoiceBondsFundValue3",
                            "Validation failed."));
                }
            }
            // Bonds slot 4 reports under PChoiceBondsFundValue4, matching the key read for
            // bondsFund4Value.
            if (isExternalSelected && isBondsSelected)
            {
                if (string.IsNullOrEmpty(bondsFund4Value) || (!ValidatorHelpers.IsTextLengthValid(bondsFund4Value)))
                {
                    errors.Add(new ValidationFailure("PChoiceBondsFundValue4",
                            "Validation failed."));
                }
            }
            // With every check before it failing, bonds slot 5 lands at index 67.
            if (isExternalSelected && isBondsSelected)
            {
                if (string.IsNullOrEmpty(bondsFund5Value) || (!ValidatorHelpers.IsTextLengthValid(bondsFund5Value)))
                {
                    errors.Add(new ValidationFailure("PChoiceBondsFundValue5",
                            "Validation failed."));
                }
            }
            // Bonds slot 6: COFIsBonds false skips all twelve bonds checks, empty texts included.
            if (isExternalSelected && isBondsSelected)
            {
                if (string.IsNullOrEmpty(bondsFund6Value) || (!ValidatorHelpers.IsTextLengthValid(bondsFund6Value)))
                {
                    errors.Add(new ValidationFailure("PChoiceBondsFundValue6",
                            "Validation failed."));
                }
            }
            // With every check before it failing, bonds slot 7 lands at index 69.
            if (isExternalSelected && isBondsSelected)
            {
                if (string.IsNullOrEmpty(bondsFund7Value) || (!ValidatorHelpers.IsTextLengthValid(bondsFund7Value)))
                {
                    errors.Add(new ValidationFailure("PChoiceBondsFundValue7",
                            "Validation failed."));
                }
            }
            // Bonds slot 8 is judged only by the two gates and its own text.
            if (isExternalSelected && isBondsSelected)
            {
                if (string.IsNullOrEmpty(bondsFund8Value) || (!ValidatorHelpers.IsTextLengthValid(bondsFund8Value)))
                {
                    errors.Add(new ValidationFailure("PChoiceBondsFundValue8",
                            "Validation failed."));
                }
            }
            // With every check before it failing, bonds slot 9 lands at index 71.
            if (isExternalSelected && isBondsSelected)
            {
                if (string.IsNullOrEmpty(bondsFund9Value) || (!ValidatorHelpers.IsTextLengthValid(bondsFund9Value)))
                {
                    errors.Add(new ValidationFailure("PChoiceBondsFundValue9",
                            "Validation failed."));
                }
            }
            // Bonds slot 10: with both gates open and bonds slots 1 to 10 empty, the bonds run has
            // added ten entries so far.
            if (isExternalSelected && isBondsSelected)
            {
                if (string.IsNullOrEmpty(bondsFund10Value) || (!ValidatorHelpers.IsTextLengthValid(bondsFund10Value)))
                {
                    errors.Add(new ValidationFailure("PChoiceBondsFundValue10",
                            "Validation failed."));
                }
            }
            // With every check before it failing, bonds slot 11 lands at index 73.
            if (isExternalSelected && isBondsSelected)
            {
                if (string.IsNullOrEmpty(bondsFund11Value) || (!ValidatorHelpers.IsTextLengthValid(bondsFund11Value)))
                {
                    errors.Add(new ValidationFailure("PChoiceBondsFundValue11",
                            "Validation failed."));
                }
            }
            // Last bonds check. With every check before it failing, it is at index 74, and the
            // alternative run starts at index 75.
            if (isExternalSelected && isBondsSelected)
            {
                if (string.IsNullOrEmpty(bondsFund12Value) || (!ValidatorHelpers.IsTextLengthValid(bondsFund12Value)))
                {
                    errors.Add(new ValidationFailure("PChoiceBondsFundValue12",
                            "Validation failed."));
                }
            }
            // Alternative checks need COFIsExternal and COFIsAlternative. With every check before
            // them failing, slot 1 lands at index 75.
            if (isExternalSelected && isAlternativeSelected)
            {
                if (string.IsNullOrEmpty(alternativeFund1Value) || (!ValidatorHelpers.IsTextLengthValid(alternativeFund1Value)))
                {
                    errors.Add(new ValidationFailure("PChoiceAlternativeFundValue1",
                            "Validation failed."));
                }
            }
            // Last gated fund check. With every check before it failing, it lands at index 76,
            // which brings the gated fund failures to 77.
            if (isExternalSelected && isAlternativeSelected)
            {
                if (string.IsNullOrEmpty(alternativeFund2Value) || (!ValidatorHelpers.IsTextLengthValid(alternativeFund2Value)))
                {
                    errors.Add(new ValidationFailure("PChoiceAlternativeFundValue2",
                            "Validation failed."));
                }
            }
            // This check sits behind no COF gate. An entity whose COF flags are all false and
            // whose two strategy texts are empty gets exactly two failures, this one and the
            // reasoning one.
            if (string.IsNullOrEmpty(chosenInvestmentStrategy) || (!ValidatorHelpers.IsTextLengthValid(chosenInvestmentStrategy)))
            {
                // With every earlier check failing, this entry lands at index 77. With every gate
                // closed, it is the first entry, at index 0.
                errors.Add(new ValidationFailure("PChoiceTheChosenInvestmentStrategy",
                        "Validation failed."));
            }
            // Also ungated, and checked even when the strategy check above failed, so both texts
            // are always reported together when both are missing.
            if (string.IsNullOrEmpty(whyInvestmentStrategy) || (!ValidatorHelpers.IsTextLengthValid(whyInvestmentStrategy)))
            {
                // Reported under the PCDoesTheInvestment key. With every check failing, it is the
                // last of 79 entries, at index 78.
                errors.Add(new ValidationFailure("PCDoesTheInvestment",
                        "Validation failed."));
            }
            
	        // The list is wrapped only after the last check has run, so the result carries the
	        // full set of failures in check order. A ValidationResult built from an empty list
	        // reports IsValid as true.
	        return new ValidationResult(errors);
	    }       
    }
}
