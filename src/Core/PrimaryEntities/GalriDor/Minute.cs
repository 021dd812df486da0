/*
 * Entity record adding one MinuteTitle string to EntityBase's members.
 */
using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.GalriDor
{
    public class Minute : EntityBase
    {
        public string MinuteTitle { get; set; }
    }
}
