/*
 * Entity record adding one Title string to EntityBase's members.
 */
using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SAA
{
    public class Product : EntityBase
    {
        public string Title { get; set; }
    }
}
