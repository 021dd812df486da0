/*
 * Entity record for a family member: name, relation, gender and contact strings, an optional birth
 * date, an image id and an array of file ids.
 */
using System;
using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SLSN
{
    public class FamilyMember : EntityBase
    {
        public string Email { get; set; }
        public DateTime? DateOfBirth { get; set; }
        public string Name { get; set; }
        public string Relation { get; set; }
        public string Gender { get; set; }
        public string ImageId { get; set; }
        public string PhoneNumber { get; set; }
        public string Dialcode { get; set; }
        public string[] FileIds { get; set; }
    }
}
