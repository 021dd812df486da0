/*
 * A stored file with its name, labelled with project and site by name rather than id.
 */
using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SmartCity
{
    public class LeanDocument : EntityBase
    {
        public string FileId { get; set; }
        public string FileName { get; set; }
        public string ProjectName { get; set; }
        public string SiteName { get; set; }
    }
}
