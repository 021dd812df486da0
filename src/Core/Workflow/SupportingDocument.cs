/*
 * Record carrying one text Option value on top of EntityBase.
 */
using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.DataDefination.Core.Workflow
{
    public class SupportingDocument : EntityBase
    {
        public string Option { get; set; }
    }
}
