/*
 * Describes one document required in a workflow: where it comes from, where it is stored, when it
 * expires, and which signers or approvals it needs.
 */
using System;
using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SLSN
{
    public class WorkflowDocument : EntityBase
    {
        public string Category { get; set; }
        /// <summary>
        /// Null when the document has no expiry recorded.
        /// </summary>
        public DateTime? DocumentExpirationDateTime { get; set; }
        public string DocumentId { get; set; }
        public string DocumentName { get; set; }
        public string DocumentSource { get; set; }
        public string DocumentType { get; set; }
        public string DocumentUrl { get; set; }
        public string FormType { get; set; }
        /// <summary>
        /// These flags are non-nullable bools, so an unset requirement reads as false.
        /// </summary>
        public bool IsApprovalRequirement { get; set; }
        public bool IsPrimaryPolicyholder { get; set; }
        public bool IsSecondPolicyholder { get; set; }
        public bool IsSignatureRequirement { get; set; }
        public string MarketName { get; set; }
        public string ProcessingId { get; set; }
        public string StorageFileId { get; set; }
        public string SubCategory { get; set; }
        public string Type { get; set; }
    }
}
