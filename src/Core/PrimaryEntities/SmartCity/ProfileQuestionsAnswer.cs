/*
 * An answer record linked to an audit through AuditId only.
 */
using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SmartCity
{
    public class ProfileQuestionsAnswer : EntityBase
    {
        public string AuditId { get; set; }
    }
}
