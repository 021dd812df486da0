/*
 * Entity record adding one Email string; nothing here checks its format.
 */
using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.Alfred
{
    public class Comment : EntityBase
    {
        public string Email { get; set; }
    }
}
