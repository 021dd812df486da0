/*
 * Runs the shared text-length rule over the financial questionnaire fields of two holders and
 * records a failure for each field whose value is too long. Every field is read as a string by
 * name, and blank values are skipped. Income amounts, asset and liability totals, percentages and
 * years are all treated as text here, so this class makes no numeric or range check.
 */
using FluentValidation.Results;
using Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.TagValidator;
using System.Collections.Generic;

/// <summary>
/// for form financial questionaries activity
/// </summary>
namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PRIVALIO.AlphaPlusJointValidation
{
    public class AppFormFinancialQuestionariesActivityTagValidator : ITagSpecificValidator
    {
        /// <summary>
        /// The list holds one block of names for the first holder and a parallel block for the
        /// second. Each block covers family names, existing insurance, three years of employment
        /// income, unearned income, source, net worth and business holdings. A form field added
        /// later needs an entry here, or this validator never checks it.
        /// </summary>
        readonly string[] firstPolicyHolderTextFields = new string[] {"FQfinancialQuesFirstFamilyName", "FQfinancialQuesFirstFamilyName2", "FQfinancialQuesFirstAmount", "FQfinancialQuesFirstExistingInsuranceCompanyOne", "FQfinancialQuesFirstExistingInsuranceYearOne",
        "FQfinancialQuesFirstExistingInsuranceCompanyTwo", "FQfinancialQuesFirstExistingInsuranceYearTwo", "FQfinancialQuesFirstExistingInsuranceCompanyTwo2", "FQfinancialQuesFirstExistingInsuranceYearTwo2", "FQfinancialQuesFirstExistingInsuranceCompanyTwo3",
        "FQfinancialQuesFirstExistingInsuranceYearTwo3", "FQfinancialQuesFirstCurrentYearCompanyName", "FQfinancialQuesFirstCurrentYearNatureofBus", "FQfinancialQuesFirstCurrentYearOccupation", "FQfinancialQuesFirstCurrentYearBasicIncomeAmount",
        "FQfinancialQuesFirstCurrentYearAdditionalIncomeAmount", "FQfinancialQuesFirstsecondYearCompanyName", "FQfinancialQuesFirstsecondYearNatureofBus", "FQfinancialQuesFirstsecondYearOccupation", "FQfinancialQuesFirstsecondYearBasicIncomeAmount",
        "FQfinancialQuesFirstsecondYearAdditionalIncomeAmount", "FQfinancialQuesFirstthirdYearCompanyName", "FQfinancialQuesFirstthirdYearNatureofBus", "FQfinancialQuesFirstthirdYearOccupation", "FQfinancialQuesFirstthirdYearBasicIncomeAmount",
        "FQfinancialQuesFirstthirdYearAdditionalIncomeAmount", "FQfinancialQuesFirstUnearnedIncomeAmount","FQfinancialQuesFirstSourceAmount", "FQfinancialQuesFirstTotalAssets", "FQfinancialQuesFirstTotalLiabilities", "FQfinancialQuesFirstNetWorth",
        "FQfinancialQuesFirstBusCompanyName", "FQfinancialQuesFirstBusNatureOf", "FQfinancialQuesFirstBusPercentage", "FQfinancialQuesFirstBusTotalAssets", "FQfinancialQuesFirstBusTotalLiabilities", "FQfinancialQuesFirstBusNetWorth", "FQfinancialQuesSecondFamilyName", "FQfinancialQuesSecondFamilyName2", "FQfinancialQuesSecondAmount", "FQfinancialQuesSecondExistingInsuranceCompanyOne",
        "FQfinancialQuesSecondExistingInsuranceYearOne", "FQfinancialQuesSecondExistingInsuranceCompanyTwo", "FQfinancialQuesSecondExistingInsuranceYearTwo", "FQfinancialQuesSecondExistingInsuranceCompanyTwo2", "FQfinancialQuesSecondExistingInsuranceYearTwo2",  "FQfinancialQuesSecondExistingInsuranceCompanyTwo3",
        "FQfinancialQuesSecondExistingInsuranceYearTwo3",  "FQfinancialQuesSecondCurrentYearCompanyName", "FQfinancialQuesSecondCurrentYearNatureofBus", "FQfinancialQuesSecondCurrentYearOccupation", "FQfinancialQuesSecondCurrentYearBasicIncomeAmount",
        "FQfinancialQuesSecondCurrentYearAdditionalIncomeAmount",  "FQfinancialQuesSecondsecondYearCompanyName", "FQfinancialQuesSecondsecondYearNatureofBus", "FQfinancialQuesSecondsecondYearOccupation", "FQfinancialQuesSecondsecondYearBasicIncomeAmount", "FQfinancialQuesSecondsecondYearAdditionalIncomeAmount",
        "FQfinancialQuesSecondthirdYearCompanyName",  "FQfinancialQuesSecondthirdYearNatureofBus", "FQfinancialQuesSecondthirdYearOccupation", "FQfinancialQuesSecondthirdYearBasicIncomeAmount", "FQfinancialQuesSecondthirdYearAdditionalIncomeAmount", 
        "FQfinancialQuesSecondUnearnedIncomeAmount","FQfinancialQuesSecondSourceAmount", "FQfinancialQuesSecondTotalAssets", "FQfinancialQuesSecondTotalLiabilities", "FQfinancialQuesSecondNetWorth",
        "FQfinancialQuesSecondBusCompanyName",  "FQfinancialQuesSecondBusNatureOf", "FQfinancialQuesSecondBusPercentage", "FQfinancialQuesSecondBusTotalAssets", "FQfinancialQuesSecondBusTotalLiabilities", "FQfinancialQuesSecondBusNetWorth" };

        /// <summary>
        /// Reads each listed name from the entity in array order and keeps going after a failure,
        /// so one call reports every oversized field.
        /// </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            List<ValidationFailure> errors = new List<ValidationFailure>();

            foreach (string x in firstPolicyHolderTextFields)
            {
                string stringValue = JsonHelpers.GetValue<string>(entity, x);
                // Because of the short-circuit, the length helper only ever sees non-empty
                // strings. For example, a null net worth value adds nothing, while an over-long
                // business name adds "Maximum character exceeded." under its own field name.
                if (!string.IsNullOrEmpty(stringValue) && !ValidatorHelpers.IsTextLengthValid(stringValue))
                {
                    errors.Add(new ValidationFailure(x, "Maximum character exceeded."));
                }
            }
            // With no failures the list is empty and the returned result counts as valid; failures
            // keep the order of the name array.
            return new ValidationResult(errors);
        }
    }
}
