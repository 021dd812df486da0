/*
 * Entity record for a partner: name, description, icon, logo, URL and market text, helpline
 * contacts and key account manager details, with a double product total.
 */
using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SLSN
{
    public class Partner : EntityBase
    {
        public string Description { get; set; }
        public string HelplineEmail { get; set; }
        public string HelplinePhone { get; set; }
        public string Icon { get; set; }
        public string KeyAccountManagerDesignation { get; set; }
        public string KeyAccountManagerEmail { get; set; }
        public string KeyAccountManagerName { get; set; }
        public string KeyAccountManagerNumber { get; set; }
        public string Logo { get; set; }
        public string MarketName { get; set; }
        public string Name { get; set; }
        public string PartnerUrl { get; set; }
        /// <summary>
        /// A double, so an absent total reads as 0, not null.
        /// </summary>
        public double TotalProducts { get; set; }
    }
}
