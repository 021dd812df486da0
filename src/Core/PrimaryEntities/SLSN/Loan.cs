/*
 * Entity record for a loan of a person. It holds contract text, amounts, rates and periods as
 * doubles, and optional start and end dates. It has no logic and derives nothing, so every figure
 * is stored exactly as given.
 */
using System;
using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SLSN
{
    public class Loan : EntityBase
    {
        public string Title { get; set; }
        public string Type { get; set; }
        public string ContractNumber { get; set; }
        public double Amount { get; set; }
        public double PayableAmount { get; set; }
        public double InterestRate { get; set; }
        /// <summary>
        /// Term is a double with no unit fixed here, and the same goes for InterestOnlyPeriod.
        /// </summary>
        public double Term { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public string Source { get; set; }
        public string Provider { get; set; }
        public string PersonId { get; set; }
        public double InterestAmount { get; set; }
        public string PaymentFrequency { get; set; }
        public double InstallmentAmount { get; set; }
        public string Description { get; set; }
        public string Notes { get; set; }
        public string ConnectedAsset { get; set; }
        public double PaidTillNow { get; set; }
        /// <summary>
        /// AmountLeft and RemainingAmount are separate stored values; nothing here computes either
        /// from Amount or PaidTillNow.
        /// </summary>
        public double AmountLeft { get; set; }
        public double DownPayment { get; set; }
        public double ValueOfTradeIn { get; set; }
        public string Collateral { get; set; }
        public double ResidualValue { get; set; }
        public double MoneyFactor { get; set; }
        public double InterestOnlyPeriod { get; set; }
        public double AmountPayableAfterIOPeriod { get; set; }
        public string ProductPartnerDescription { get; set; }
        public double RemainingAmount { get; set; }
    }
}
