/*
 * A site manager record holding only ManagerName beyond EntityBase.
 */
using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SmartCity
{
    public class SiteManager : EntityBase
    {
        public string ManagerName { get; set; }
    }
}
