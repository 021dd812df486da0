/*
 * Entity record adding one ChapterName string to EntityBase's members.
 */
using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.GalriDor
{
    public class Chapter : EntityBase
    {
        public string ChapterName { get; set; }
    }
}
