/*
 * Holds one person's answers to a financial and health questionnaire as a flat record, with name
 * prefixes marking the child, dream, vehicle, health, housing, investment and pension sections.
 * SurveyType and PlanName tell surveys apart, and SnPlanning derives from this type. Every value
 * is stored as given, with nothing checked or computed here.
 */
using System;
using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SLSN
{
    public class SnSurvey : EntityBase
    {
        public string Curator { get; set; }
        public string FinSecChildInitailLifeCurrentFinMethod { get; set; }
        /// <summary>
        /// Child and dream implementation dates are strings, unlike the DateTime? fields further
        /// down, so they are never parsed here.
        /// </summary>
        public string FinSecChildInitailLifeImplementationDate { get; set; }
        public string FinSecChildInitailLifeName { get; set; }
        public string FinSecChildInitailLifeSupportForm { get; set; }
        /// <summary>
        /// Amount fields are non-nullable doubles, so an unanswered amount reads as 0.
        /// </summary>
        public double FinSecChildStudyAmountRequired { get; set; }
        public string FinSecChildStudyCurrentFinMethod { get; set; }
        public string FinSecChildStudyImplementationDate { get; set; }
        public string FinSecChildStudyName { get; set; }
        /// <summary>
        /// The four dream arrays describe several dreams side by side; nothing here makes their
        /// lengths match, and any of them may be null.
        /// </summary>
        public double[] FinSecDreamAmountRequired { get; set; }
        public string[] FinSecDreamCurrentFinMethod { get; set; }
        public string[] FinSecDreamImplementationDate { get; set; }
        public string[] FinSecDreamIntention { get; set; }
        public double FinSecVehicleEMI { get; set; }
        public double FinSecVehicleForeignSources { get; set; }
        /// <summary>
        /// The vehicle amounts are separate doubles; the type does not check that own and foreign
        /// sources add up to the price.
        /// </summary>
        public double FinSecVehicleMaturityLen { get; set; }
        public double FinSecVehicleOwnResources { get; set; }
        public string FinSecVehicleOwnership { get; set; }
        public double FinSecVehiclePrice { get; set; }
        public DateTime? FinSecVehicleRealizationDate { get; set; }
        public string FinSecVehicleType { get; set; }
        /// <summary>
        /// Most numbered health questions pair a description with a nullable time, but four has a
        /// duration string, ten has daily and monthly doubles, and eleven holds height and weight
        /// as strings.
        /// </summary>
        public string HealthQuesEightDescription { get; set; }
        public DateTime? HealthQuesEightTime { get; set; }
        public string HealthQuesElevenHeight { get; set; }
        public string HealthQuesElevenWeight { get; set; }
        public string HealthQuesFiveDescription { get; set; }
        public DateTime? HealthQuesFiveTime { get; set; }
        public string HealthQuesFourDescription { get; set; }
        public string HealthQuesFourDuration { get; set; }
        public string HealthQuesNineDescription { get; set; }
        public DateTime? HealthQuesNineTime { get; set; }
        public string HealthQuesOneDescription { get; set; }
        public DateTime? HealthQuesOneTime { get; set; }
        public string HealthQuesSevenDescription { get; set; }
        public DateTime? HealthQuesSevenTime { get; set; }
        public string HealthQuesSixDescription { get; set; }
        public DateTime? HealthQuesSixTime { get; set; }
        public double HealthQuesTenDaily { get; set; }
        public double HealthQuesTenMonthly { get; set; }
        public string HealthQuesThreeDescription { get; set; }
        public DateTime? HealthQuesThreeTime { get; set; }
        public string HealthQuesTwoDescription { get; set; }
        public DateTime? HealthQuesTwoTime { get; set; }
        /// <summary>
        /// Each home plan pairs a double cost and own fund with a date kept as text; for the
        /// rental, market value is a double while rent is a string.
        /// </summary>
        public double HouseFinBuyHomeCost { get; set; }
        public string HouseFinBuyHomeDate { get; set; }
        public double HouseFinBuyHomeOwnFund { get; set; }
        public double HouseFinBuyNewPropertyCost { get; set; }
        public string HouseFinBuyNewPropertyDate { get; set; }
        public double HouseFinBuyNewPropertyOwnFund { get; set; }
        public double HouseFinHomeLoanDuration { get; set; }
        public double HouseFinHomeLoanTotalEMI { get; set; }
        public double HouseFinRenovateHomeCost { get; set; }
        public string HouseFinRenovateHomeDate { get; set; }
        public double HouseFinRenovateHomeOwnFund { get; set; }
        public double HouseFinRentalHomeMarketValue { get; set; }
        public string HouseFinRentalHomeRent { get; set; }
        /// <summary>
        /// Investment answers are strings, and there are no fields for questions four and five.
        /// </summary>
        public string InvestQuesOneAns { get; set; }
        public string InvestQuesSevenAns { get; set; }
        public string InvestQuesSixAns { get; set; }
        public string InvestQuesThreeAns { get; set; }
        public string InvestQuesTwoAns { get; set; }
        /// <summary>
        /// Pension income, desired pension, retirement age and duration are independent doubles;
        /// none is derived from another here.
        /// </summary>
        public double PenSecMonthlyIncome { get; set; }
        public double PenSecMonthlyPension { get; set; }
        public double PenSecRetireAge { get; set; }
        public double PenSecRetireDuration { get; set; }
        public double PenSecRetireIncomeAmount { get; set; }
        public string PersonId { get; set; }
        public string PlanName { get; set; }
        public string SurveyType { get; set; }
    }
}
