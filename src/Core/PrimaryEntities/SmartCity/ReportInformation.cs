/*
 * Describes one report by name and type, with its legend and query info as plain strings.
 */
using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SmartCity
{
    public class ReportInformation : EntityBase
    {
        public string ReportName { get; set; }
        public string ReportType { get; set; }
        public string Legend { get; set; }
        public string QueryInfo { get; set; }
    }
}
