/*
 * Entity record for an organisation: its name, plus a contact person's name, email and
 * designation, all plain strings.
 */
using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PRIVALIO
{
    public class Organization : EntityBase
    {
        public string Name { get; set; }
        public string ContactPerson { get; set; }
        public string ContactPersonEmail { get; set; }
        public string ContactPersonDesignation { get; set; }
    }
}
