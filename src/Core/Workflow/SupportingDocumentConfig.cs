/*
 * Record carrying one text DocumentTypeName on top of EntityBase.
 */
using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.DataDefination.Core.Workflow
{
    public class SupportingDocumentConfig : EntityBase
    {
        public string DocumentTypeName { get; set; }
    }
}
