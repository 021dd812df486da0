/*
 * Entity record for an insurance contract of a person. It holds contract text fields, optional
 * start, end and payment dates, and premium and benefit amounts as doubles, which read 0 when
 * absent.
 */
using System;
using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.OBTADEX
{
    public class Insure : EntityBase
    {
        public string Title { get; set; }
        public string ContractNumber { get; set; }
        /// <summary>
        /// Nullable, so all three dates here stay null when the JSON omits them.
        /// </summary>
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public double MaturityBenefits { get; set; }
        public string PremiumFrequency { get; set; }
        public double PremiumAmount { get; set; }
        public string Provider { get; set; }
        public string Source { get; set; }
        public string ConnectedAsset { get; set; }
        public string PersonId { get; set; }
        public string Term { get; set; }
        public string Notes { get; set; }
        public double PaidTillDate { get; set; }
        public DateTime? PaymentDate { get; set; }
        public string ProductPartnerDescription { get; set; }
        public string Vunr { get; set; }
        public string Status { get; set; }
        /// <summary>
        /// Gross and net premium are stored separately; nothing here derives one from the other.
        /// </summary>
        public double GrossPremium { get; set; }
        public double NetPremium { get; set; }
    }
}
