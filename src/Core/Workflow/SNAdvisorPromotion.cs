/*
 * Keeps one promotion's settings as plain properties on EntityBase: name, description, priority,
 * optional start and end dates, filter lists of cities, postal codes, genders, partners and
 * product types, and lower and upper bounds for age, net worth, budget and contract end date.
 */
using System;
using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.DataDefination.Core.Workflow
{
    public class SNAdvisorPromotion : EntityBase
    {
        public string[] CityFilters { get; set; }
        public DateTime? ContractExpiringMaxEndDate { get; set; }
        public DateTime? ContractExpiringMinEndDate { get; set; }
        public string Description { get; set; }
        public DateTime? EndDate { get; set; }
        /// <summary>
        /// A double bound is never null, so an unset one reads as 0, which IsValid accepts because
        /// it rejects only NaN. An unset DateTime? bound reads as null and fails IsValid.
        /// </summary>
        public double FinancialBudgetMaxIncome { get; set; }
        public double FinancialBudgetMinExpense { get; set; }
        public double FinancialBudgetMinIncome { get; set; }
        public string[] Gender { get; set; }
        public string Name { get; set; }
        public string[] PartnerName { get; set; }
        public double PersonMaxAge { get; set; }
        public double PersonMaxNetWorth { get; set; }
        public double PersonMinAge { get; set; }
        public double PersonMinNetWorth { get; set; }
        public string[] PostalCode { get; set; }
        public string Priority { get; set; }
        public string[] ProductType { get; set; }
        public DateTime? StartDate { get; set; }
        public string SuperProductType { get; set; }
    }
}
