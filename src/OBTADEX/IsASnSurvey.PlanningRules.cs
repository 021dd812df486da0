/*
 * Registers FluentValidation rules for survey models whose runtime type is exactly SnPlanning. The
 * constructor wraps everything in one type check, and inside it each field gets its own guard that
 * tests whether the field holds a value before a rule for that field is added. Conditions nest, so
 * a field's rule is evaluated only when both the type check and its own presence test pass.
 * Presence is judged by field type: doubles use NaN as the empty marker, strings treat null and
 * empty alike, nullable values use HasValue, and the dream fields are compared with null.
 */
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SLSN;
using Dalsalix.Zalvalor.TagValidator;
using FluentValidation;
using FluentValidation.Results;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.OBTADEX
{
    public partial class IsASnSurvey : ITagSpecificValidator<SnSurvey>
    {

        /// <summary>
        /// The action passed as the second argument to When runs immediately, so building the
        /// validator registers every rule below at once. The predicates passed to When are stored
        /// and run only when an instance is validated.
        /// </summary>
        public IsASnSurvey()
        {

            // The comparison is on the exact runtime type. An instance of a class derived from
            // SnPlanning, or a plain SnSurvey, fails this check, and none of the nested rules are
            // evaluated for it.
            When(model => model.GetType() == typeof(SnPlanning), () =>

            {
                // NaN is the not-entered marker for double fields, while 0 or a negative number
                // still counts as present. For example, PenSecRetireAge = 0 passes the guard and
                // its rule is evaluated, but double.NaN skips it.
                When(p => !double.IsNaN(p.PenSecRetireIncomeAmount), () => RuleFor(p => p.PenSecRetireIncomeAmount).Cascade(CascadeMode.StopOnFirstFailure));
                // With StopOnFirstFailure, once a validator chained onto this rule fails, the rest
                // of that chain is not run, so each chain yields at most one failure.
                When(p => !double.IsNaN(p.PenSecRetireAge), () => RuleFor(p => p.PenSecRetireAge).Cascade(CascadeMode.StopOnFirstFailure));
                When(p => !double.IsNaN(p.PenSecRetireDuration), () => RuleFor(p => p.PenSecRetireDuration).Cascade(CascadeMode.StopOnFirstFailure));
                When(p => !double.IsNaN(p.PenSecMonthlyIncome), () => RuleFor(p => p.PenSecMonthlyIncome).Cascade(CascadeMode.StopOnFirstFailure));
                When(p => !double.IsNaN(p.PenSecMonthlyPension), () => RuleFor(p => p.PenSecMonthlyPension).Cascade(CascadeMode.StopOnFirstFailure));

                #region FinSecChildStudyName
                // String fields use string.IsNullOrEmpty as the presence test, so both null and ""
                // skip the rule. A value made only of spaces, such as " ", is not empty and does
                // reach it.
                When(p => !string.IsNullOrEmpty(p.FinSecChildStudyName), () => RuleFor(p => p.FinSecChildStudyName).Cascade(CascadeMode.StopOnFirstFailure));
                When(p => !string.IsNullOrEmpty(p.FinSecChildStudyImplementationDate), () => RuleFor(p => p.FinSecChildStudyImplementationDate).Cascade(CascadeMode.StopOnFirstFailure));
                When(p => !double.IsNaN(p.FinSecChildStudyAmountRequired), () => RuleFor(p => p.FinSecChildStudyAmountRequired).Cascade(CascadeMode.StopOnFirstFailure));
                When(p => !string.IsNullOrEmpty(p.FinSecChildStudyCurrentFinMethod), () => RuleFor(p => p.FinSecChildStudyCurrentFinMethod).Cascade(CascadeMode.StopOnFirstFailure));
                #endregion

                #region FinSecChildInitailLife
                // Each field in this block is tested on its own, so any subset may be filled and
                // only the filled fields have their rules evaluated.
                When(p => !string.IsNullOrEmpty(p.FinSecChildInitailLifeName), () => RuleFor(p => p.FinSecChildInitailLifeName).Cascade(CascadeMode.StopOnFirstFailure));
                When(p => !string.IsNullOrEmpty(p.FinSecChildInitailLifeSupportForm), () => RuleFor(p => p.FinSecChildInitailLifeSupportForm).Cascade(CascadeMode.StopOnFirstFailure));
                When(p => !string.IsNullOrEmpty(p.FinSecChildInitailLifeImplementationDate), () => RuleFor(p => p.FinSecChildInitailLifeImplementationDate).Cascade(CascadeMode.StopOnFirstFailure));
                When(p => !double.IsNaN(p.FinSecChildStudyAmountRequired), () => RuleFor(p => p.FinSecChildStudyAmountRequired).Cascade(CascadeMode.StopOnFirstFailure));
                When(p => !string.IsNullOrEmpty(p.FinSecChildInitailLifeCurrentFinMethod), () => RuleFor(p => p.FinSecChildInitailLifeCurrentFinMethod).Cascade(CascadeMode.StopOnFirstFailure));



                #endregion

                #region FinSecVehicle
                // The vehicle guards are independent of each other. For example, a price entered
                // without a vehicle type still has its price rule evaluated.
                When(p => !string.IsNullOrEmpty(p.FinSecVehicleType), () => RuleFor(p => p.FinSecVehicleType).Cascade(CascadeMode.StopOnFirstFailure));
                // RealizationDate is a nullable value, so the test is HasValue rather than a NaN
                // or string check. A default date stored inside the nullable still counts as
                // present.
                When(p => p.FinSecVehicleRealizationDate.HasValue, () => RuleFor(p => p.FinSecVehicleRealizationDate).Cascade(CascadeMode.StopOnFirstFailure));
                When(p => !double.IsNaN(p.FinSecVehiclePrice), () => RuleFor(p => p.FinSecVehiclePrice).Cascade(CascadeMode.StopOnFirstFailure));
                When(p => !string.IsNullOrEmpty(p.FinSecVehicleOwnership), () => RuleFor(p => p.FinSecVehicleOwnership).Cascade(CascadeMode.StopOnFirstFailure));
                When(p => !double.IsNaN(p.FinSecVehicleOwnResources), () => RuleFor(p => p.FinSecVehicleOwnResources).Cascade(CascadeMode.StopOnFirstFailure));
                When(p => !double.IsNaN(p.FinSecVehicleForeignSources), () => RuleFor(p => p.FinSecVehicleForeignSources).Cascade(CascadeMode.StopOnFirstFailure));
                When(p => !double.IsNaN(p.FinSecVehicleMaturityLen), () => RuleFor(p => p.FinSecVehicleMaturityLen).Cascade(CascadeMode.StopOnFirstFailure));
                When(p => !double.IsNaN(p.FinSecVehicleEMI), () => RuleFor(p => p.FinSecVehicleEMI).Cascade(CascadeMode.StopOnFirstFailure));
                #endregion

                #region FinSecDreames
                // These guards test only for null, so any non-null value, including an empty
                // string if the field is a string, reaches its rule.
                When(p => p.FinSecDreamIntention != null, () => RuleFor(p => p.FinSecDreamIntention).Cascade(CascadeMode.StopOnFirstFailure));
                When(p => p.FinSecDreamImplementationDate != null, () => RuleFor(p => p.FinSecDreamImplementationDate).Cascade(CascadeMode.StopOnFirstFailure));
                When(p => p.FinSecDreamAmountRequired != null, () => RuleFor(p => p.FinSecDreamAmountRequired).Cascade(CascadeMode.StopOnFirstFailure));
                When(p => p.FinSecDreamCurrentFinMethod != null, () => RuleFor(p => p.FinSecDreamCurrentFinMethod).Cascade(CascadeMode.StopOnFirstFailure));
                #endregion


                #region HouseFin
                // Rent is a string field and market value is a double. An empty rent therefore
                // skips only its own rule, and a NaN market value skips only the other.
                When(p => !string.IsNullOrEmpty(p.HouseFinRentalHomeRent), () => RuleFor(p => p.HouseFinRentalHomeRent).Cascade(CascadeMode.StopOnFirstFailure));
                When(p => !double.IsNaN(p.HouseFinRentalHomeMarketValue), () => RuleFor(p => p.HouseFinRentalHomeMarketValue).Cascade(CascadeMode.StopOnFirstFailure));


                // Each house plan keeps its date as a string and its amounts as doubles, and each
                // is guarded separately. An empty date does not suppress the amount rules that
                // follow it.
                When(p => !string.IsNullOrEmpty(p.HouseFinBuyHomeDate), () => RuleFor(p => p.HouseFinBuyHomeDate).Cascade(CascadeMode.StopOnFirstFailure));
                When(p => !double.IsNaN(p.HouseFinBuyHomeCost), () => RuleFor(p => p.HouseFinBuyHomeCost).Cascade(CascadeMode.StopOnFirstFailure));
                When(p => !double.IsNaN(p.HouseFinBuyHomeOwnFund), () => RuleFor(p => p.HouseFinBuyHomeOwnFund).Cascade(CascadeMode.StopOnFirstFailure));

                When(p => !double.IsNaN(p.FinSecVehicleMaturityLen), () => RuleFor(p => p.FinSecVehicleMaturityLen).Cascade(CascadeMode.StopOnFirstFailure));
                When(p => !double.IsNaN(p.HouseFinHomeLoanTotalEMI), () => RuleFor(p => p.HouseFinHomeLoanTotalEMI).Cascade(CascadeMode.StopOnFirstFailure));

                When(p => !string.IsNullOrEmpty(p.HouseFinRenovateHomeDate), () => RuleFor(p => p.HouseFinRenovateHomeDate).Cascade(CascadeMode.StopOnFirstFailure));
                When(p => !double.IsNaN(p.HouseFinRenovateHomeCost), () => RuleFor(p => p.HouseFinRenovateHomeCost).Cascade(CascadeMode.StopOnFirstFailure));
                When(p => !double.IsNaN(p.HouseFinRenovateHomeOwnFund), () => RuleFor(p => p.HouseFinRenovateHomeOwnFund).Cascade(CascadeMode.StopOnFirstFailure));


                When(p => !string.IsNullOrEmpty(p.HouseFinBuyNewPropertyDate), () => RuleFor(p => p.HouseFinBuyNewPropertyDate).Cascade(CascadeMode.StopOnFirstFailure));
                When(p => !double.IsNaN(p.HouseFinBuyNewPropertyCost), () => RuleFor(p => p.HouseFinBuyNewPropertyCost).Cascade(CascadeMode.StopOnFirstFailure));
                When(p => !double.IsNaN(p.HouseFinBuyNewPropertyOwnFund), () => RuleFor(p => p.HouseFinBuyNewPropertyOwnFund).Cascade(CascadeMode.StopOnFirstFailure));



                #endregion


                #region HealthQues
                // Most health questions pair a nullable time, tested with HasValue, with a
                // description string. The two guards are independent, so a description without a
                // time still reaches its rule.
                When(p => p.HealthQuesOneTime.HasValue, () => RuleFor(p => p.HealthQuesOneTime).Cascade(CascadeMode.StopOnFirstFailure));
                When(p => !string.IsNullOrEmpty(p.HealthQuesOneDescription), () => RuleFor(p => p.HealthQuesOneDescription).Cascade(CascadeMode.StopOnFirstFailure));

                When(p => p.HealthQuesTwoTime.HasValue, () => RuleFor(p => p.HealthQuesTwoTime).Cascade(CascadeMode.StopOnFirstFailure));
                When(p => !string.IsNullOrEmpty(p.HealthQuesTwoDescription), () => RuleFor(p => p.HealthQuesTwoDescription).Cascade(CascadeMode.StopOnFirstFailure));

                When(p => p.HealthQuesThreeTime.HasValue, () => RuleFor(p => p.HealthQuesThreeTime).Cascade(CascadeMode.StopOnFirstFailure));
                When(p => !string.IsNullOrEmpty(p.HealthQuesThreeDescription), () => RuleFor(p => p.HealthQuesThreeDescription).Cascade(CascadeMode.StopOnFirstFailure));

                // Question four has no time field; its description and duration are both strings
                // and use the empty-string test.
                When(p => !string.IsNullOrEmpty(p.HealthQuesFourDescription), () => RuleFor(p => p.HealthQuesFourDescription).Cascade(CascadeMode.StopOnFirstFailure));
                When(p => !string.IsNullOrEmpty(p.HealthQuesFourDuration), () => RuleFor(p => p.HealthQuesFourDuration).Cascade(CascadeMode.StopOnFirstFailure));


                When(p => p.HealthQuesFiveTime.HasValue, () => RuleFor(p => p.HealthQuesFiveTime).Cascade(CascadeMode.StopOnFirstFailure));
                When(p => !string.IsNullOrEmpty(p.HealthQuesFiveDescription), () => RuleFor(p => p.HealthQuesFiveDescription).Cascade(CascadeMode.StopOnFirstFailure));


                When(p => p.HealthQuesSixTime.HasValue, () => RuleFor(p => p.HealthQuesSixTime).Cascade(CascadeMode.StopOnFirstFailure));
                When(p => !string.IsNullOrEmpty(p.HealthQuesSixDescription), () => RuleFor(p => p.HealthQuesSixDescription).Cascade(CascadeMode.StopOnFirstFailure));

                When(p => p.HealthQuesSevenTime.HasValue, () => RuleFor(p => p.HealthQuesSevenTime).Cascade(CascadeMode.StopOnFirstFailure));
                When(p => !string.IsNullOrEmpty(p.HealthQuesSevenDescription), () => RuleFor(p => p.HealthQuesSevenDescription).Cascade(CascadeMode.StopOnFirstFailure));

                When(p => p.HealthQuesEightTime.HasValue, () => RuleFor(p => p.HealthQuesEightTime).Cascade(CascadeMode.StopOnFirstFailure));
                When(p => !string.IsNullOrEmpty(p.HealthQuesEightDescription), () => RuleFor(p => p.HealthQuesEightDescription).Cascade(CascadeMode.StopOnFirstFailure));

                When(p => p.HealthQuesNineTime.HasValue, () => RuleFor(p => p.HealthQuesNineTime).Cascade(CascadeMode.StopOnFirstFailure));
                When(p => !string.IsNullOrEmpty(p.HealthQuesNineDescription), () => RuleFor(p => p.HealthQuesNineDescription).Cascade(CascadeMode.StopOnFirstFailure));

                // Question ten's daily and monthly values are doubles, so NaN means unanswered,
                // while 0 is an answer and is validated.
                When(p => !double.IsNaN(p.HealthQuesTenDaily), () => RuleFor(p => p.HealthQuesTenDaily).Cascade(CascadeMode.StopOnFirstFailure));
                When(p => !double.IsNaN(p.HealthQuesTenMonthly), () => RuleFor(p => p.HealthQuesTenMonthly).Cascade(CascadeMode.StopOnFirstFailure));

                // Height and weight are held as strings, so "0" counts as answered while null or
                // "" does not. No numeric conversion happens in this guard.
                When(p => !string.IsNullOrEmpty(p.HealthQuesElevenHeight), () => RuleFor(p => p.HealthQuesElevenHeight).Cascade(CascadeMode.StopOnFirstFailure));
                When(p => !string.IsNullOrEmpty(p.HealthQuesElevenWeight), () => RuleFor(p => p.HealthQuesElevenWeight).Cascade(CascadeMode.StopOnFirstFailure));

                #endregion

                #region Invest
                // Investment answers are strings guarded for null or empty; in this block only
                // questions one, two, three, six and seven have guards.
                When(p => !string.IsNullOrEmpty(p.InvestQuesOneAns), () => RuleFor(p => p.InvestQuesOneAns).Cascade(CascadeMode.StopOnFirstFailure));
                When(p => !string.IsNullOrEmpty(p.InvestQuesTwoAns), () => RuleFor(p => p.InvestQuesTwoAns).Cascade(CascadeMode.StopOnFirstFailure));
                When(p => !string.IsNullOrEmpty(p.InvestQuesThreeAns), () => RuleFor(p => p.InvestQuesThreeAns).Cascade(CascadeMode.StopOnFirstFailure));
                When(p => !string.IsNullOrEmpty(p.InvestQuesSixAns), () => RuleFor(p => p.InvestQuesSixAns).Cascade(CascadeMode.StopOnFirstFailure));
                When(p => !string.IsNullOrEmpty(p.InvestQuesSevenAns), () => RuleFor(p => p.InvestQuesSevenAns).Cascade(CascadeMode.StopOnFirstFailure));

                #endregion


            });


        }
    }
}
