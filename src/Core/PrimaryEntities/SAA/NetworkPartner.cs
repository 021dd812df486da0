/*
 * Entity record for a partner: name, description and logo text, an int customer count and a double
 * production total.
 */
using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SAA
{
    public class NetworkPartner : EntityBase
    {
        public int NumberOfCustomers { get; set; }
        public double TotalProductionInCHF { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string Logo { get; set; }
    }
}
