/*
 * Entity record copying a person's PEP details and FATCA description into flat strings, tied to
 * the person by PersonId.
 */
using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SLSN
{
    public class CustomerLegalInfoDenormalized : EntityBase
    {
        public string PersonId { get; set; }
        public string PEPDetails { get; set; }
        public string FATCADescription { get; set; }
    }
}
