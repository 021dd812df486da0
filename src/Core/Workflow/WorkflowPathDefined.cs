/*
 * Record carrying one text CountryName on top of EntityBase.
 */
using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.DataDefination.Core.Workflow
{
    public class WorkflowPathDefined : EntityBase
    {
        public string CountryName { get; set; }
    }
}
