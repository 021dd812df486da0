/*
 * A test entity carrying a single DeveloperName string.
 */
using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.DataDefination.Core.Test
{
    public class DeveloperInfo : EntityBase
    {
        public string DeveloperName { get; set; }
    }
}
