/*
 * Content for one terms-and-conditions type, held per site through SiteId.
 */
using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SmartCity
{
    public class GdprContent : EntityBase
    {
        public string TermAndConditionType { get; set; }
        public string SiteId { get; set; }
    }
}
