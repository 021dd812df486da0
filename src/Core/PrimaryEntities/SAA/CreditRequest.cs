/*
 * Entity record adding one RequestStatus string to EntityBase's members.
 */
using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SAA
{
    public class CreditRequest : EntityBase
    {
        public string RequestStatus { get; set; }
    }
}
