/*
 * Entity record adding one SiteId string to EntityBase's members.
 */
using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.ClientMasterDataService
{
    public class SiteStats : EntityBase
    {
        public string SiteId { get; set; }
    }
}
