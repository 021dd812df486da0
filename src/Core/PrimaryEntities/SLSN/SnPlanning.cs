/*
 * Extends the survey record with one advisor's monthly plan for a branch, so every planning row
 * also carries all survey fields.
 */
namespace Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SLSN
{
    public class SnPlanning : SnSurvey
    {
        public string AdvisorId { get; set; }
        public string AdvisorName { get; set; }
        public string BranchId { get; set; }
        public string BranchName { get; set; }
        /// <summary>
        /// Each target count pairs with a Result field for the achieved value; both are ints that
        /// read 0 when unset.
        /// </summary>
        public int ContractNo { get; set; }
        public int ContractNoResult { get; set; }
        public int MeetingNo { get; set; }
        public int MeetingNoResult { get; set; }
        /// <summary>
        /// Month and Year are strings, not numbers.
        /// </summary>
        public string Month { get; set; }
        public int PFA { get; set; }
        public int PFAResult { get; set; }
        public int Unit { get; set; }
        public int UnitResult { get; set; }
        public string Year { get; set; }
    }
}
