/*
 * Entity record copying an advisor's display, contact and market details into one flat set of
 * strings, tied to a person by PersonId.
 */
using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.OBTADEX
{
    public class AdvisorDenormalized : EntityBase
    {
        public string DisplayName { get; set; }
        public string Email { get; set; }
        public string MarketName { get; set; }
        public string PersonId { get; set; }
        public string Phone { get; set; }
        public string ProposedUserId { get; set; }
    }
}
