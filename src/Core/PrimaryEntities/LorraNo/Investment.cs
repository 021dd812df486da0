/*
 * Entity record for one investment with no logic of its own. Amounts, charges and performance
 * figures are doubles, optional dates are nullable DateTime, and descriptors are strings or string
 * arrays. When Newtonsoft reads it from JSON, absent doubles stay 0 and absent dates, strings and
 * arrays stay null.
 */
using System;
using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.LorraNo
{
    public class Investment : EntityBase
    {
        public double Amount { get; set; }
        /// <summary>
        /// Status is a double, not text, so an absent value reads as 0 and cannot be told apart
        /// from a stored 0.
        /// </summary>
        public double Status { get; set; }
        public string Title { get; set; }
        public double BookValue { get; set; }
        public double CurrentValue { get; set; }
        public string PersonId { get; set; }
        public double EstimatedAnnualDividend { get; set; }
        public double DividendEarnedTillNow { get; set; }
        /// <summary>
        /// Nullable, so an absent date stays null rather than default(DateTime); the same holds for
        /// the other two dates.
        /// </summary>
        public DateTime? DividendAddedDate { get; set; }
        public DateTime? MarketValueUpdatedDate { get; set; }
        public string Notes { get; set; }
        public double PerformanceFiveYear { get; set; }
        public double PerformanceThreeYear { get; set; }
        public double PerformanceOneYear { get; set; }
        public double PerformanceSixMonth { get; set; }
        public double PerformanceThreeMonth { get; set; }
        public double PerformanceOneMonth { get; set; }
        public double EntryCharge { get; set; }
        public double ExitCharge { get; set; }
        public double OngoingCharge { get; set; }
        public double AnnualCharge { get; set; }
        public double NetExpenseRatio { get; set; }
        public double Aga { get; set; }
        public DateTime? InvestmentStartDate { get; set; }
        public double AverageYield { get; set; }
        public double NetEarning { get; set; }
        /// <summary>
        /// Both arrays stay null, not empty, when the JSON omits them, so callers must check before
        /// iterating.
        /// </summary>
        public string[] ParticipatingFund { get; set; }
        public string[] InvestmentIndustry { get; set; }
        public string PortfolioType { get; set; }
        public string ProviderName { get; set; }
        public string ManagerName { get; set; }
        public string ManagerNumber { get; set; }
        public string AccountName { get; set; }
        public string AccountNumber { get; set; }
        public string IsinNumber { get; set; }
        public string WknNumber { get; set; }
        public string ProductPartnerDescription { get; set; }
    }
}
