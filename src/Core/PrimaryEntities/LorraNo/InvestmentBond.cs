/*
 * Entity record for a bond issue and its issuing company. Most members are free-text strings, even
 * figures such as sales, profit and employee count. It also holds three dates, an integer rating
 * and a double financing volume.
 */
using System;
using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.LorraNo
{
    public class InvestmentBond : EntityBase
    {
        public string CompanyName { get; set; }
        public string Adress { get; set; }
        public string Business { get; set; }
        public string Sales { get; set; }
        public string Summary { get; set; }
        public string RegistrationNumber { get; set; }
        public string NoOfEmployees { get; set; }
        public string Profit { get; set; }
        public string Various { get; set; }
        public string BondName { get; set; }
        /// <summary>
        /// Not nullable, so an absent date reads as default(DateTime), unlike the nullable dates in
        /// other records.
        /// </summary>
        public DateTime EndOfSubscriptionDate { get; set; }
        public DateTime IndicativeStartDate { get; set; }
        public DateTime IndicativeEndDate { get; set; }
        public int Rating { get; set; }
        public double FinancingVolume { get; set; }
        public string FinancingPurpose { get; set; }
    }
}
