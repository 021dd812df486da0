/*
 * A client site that adds only a SiteName to EntityBase.
 */
using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SmartCity
{
    public class ClientSite : EntityBase
    {
        public string SiteName { get; set; }
    }
}
