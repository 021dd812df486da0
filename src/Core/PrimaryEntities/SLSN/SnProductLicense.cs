/*
 * Holds one license as a key and a display name, both plain strings.
 */
using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SLSN
{
    public class SnProductLicense : EntityBase
    {
        public string LicenseKey { get; set; }
        public string LicenseName { get; set; }
    }
}
