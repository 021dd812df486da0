/*
 * Entity record adding one CategoryName string, left null when absent.
 */
using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.DataDefination.Core.Generic
{
    public class GenericCategory : EntityBase
    {
        public string CategoryName { get; set; }
    }
}
