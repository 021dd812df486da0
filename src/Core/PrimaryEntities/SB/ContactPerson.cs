/*
 * Entity record holding a contact's FirstName and Email strings, each null when absent.
 */
using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SB
{
    public class ContactPerson : EntityBase
    {
        public string FirstName { get; set; }
        public string Email { get; set; }
    }
}
