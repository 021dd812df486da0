/*
 * Stores one setting string for a user, scoped to an app and an object by id.
 */
using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SmartCity
{
    public class UserSetting : EntityBase
    {
        public string UserId { get; set; }
        public string AppId { get; set; }
        public string ObjectId { get; set; }
        public string Setting { get; set; }
    }
}
