/*
 * Records one advisor meeting with a customer, with its notes, status, linked contracts and file
 * ids.
 */
using System;
using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SLSN
{
    public class SnMeeting : EntityBase
    {
        public string AdvisorId { get; set; }
        public string AdvisorName { get; set; }
        public string[] Contracts { get; set; }
        public string CustomerName { get; set; }
        /// <summary>
        /// The date is nullable and the time of day is a separate string, so the two are neither
        /// combined nor validated here.
        /// </summary>
        public DateTime? Date { get; set; }
        public string Description { get; set; }
        public string Email { get; set; }
        public string[] FileIds { get; set; }
        /// <summary>
        /// MeetingHeld is text, not a bool.
        /// </summary>
        public string MeetingHeld { get; set; }
        public string MeetingNote { get; set; }
        public string Status { get; set; }
        public string Time { get; set; }
        public string Type { get; set; }
    }
}
