/*
 * Records one retirement or pension contract of a person, keyed by PersonId, with its amounts,
 * rates, term and date range.
 */
using System;
using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SLSN
{
    public class Retirement : EntityBase
    {
        public string Title { get; set; }
        public string Type { get; set; }
        public string ContractNumber { get; set; }
        /// <summary>
        /// Every numeric field is a non-nullable double, so a value never entered reads as 0 and
        /// cannot be told apart from a real zero.
        /// </summary>
        public double EstimatedAmount { get; set; }
        public double AnnualPayment { get; set; }
        public double AnnualPaymentIncrementRate { get; set; }
        public double MonthlyPension { get; set; }
        public double PensionAmount { get; set; }
        public double InterestRate { get; set; }
        public double Term { get; set; }
        /// <summary>
        /// Both dates are nullable, and the type does not check that EndDate falls after StartDate.
        /// </summary>
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public double RetirementAge { get; set; }
        public string Provider { get; set; }
        public string Source { get; set; }
        public string PersonId { get; set; }
        public string Description { get; set; }
        public string Notes { get; set; }
        public string ProductPartnerDescription { get; set; }
    }
}
