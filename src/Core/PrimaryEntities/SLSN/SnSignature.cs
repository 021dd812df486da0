/*
 * Tracks the signature status of one basket entry within an application, with the signed file held
 * by FileId.
 */
using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SLSN
{
    public class SnSignature : EntityBase
    {
        public string FileId { get; set; }
        public string SnAppBasketId { get; set; }
        public string SnApplicationId { get; set; }
        public string Status { get; set; }
    }
}
