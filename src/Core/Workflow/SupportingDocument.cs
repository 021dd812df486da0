using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.DataDefination.Core.Workflow
{
    public class SupportingDocument : Connection
    {
        public string Option { get; set; }
    }
}
