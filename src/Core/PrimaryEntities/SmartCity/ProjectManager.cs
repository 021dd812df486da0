/*
 * A project manager record holding only ManagerName beyond EntityBase.
 */
using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SmartCity
{
    public class ProjectManager : EntityBase
    {
        public string ManagerName { get; set; }
    }
}
