/*
 * Entity record holding a Name string and a separate NameMirror string.
 */
using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SAA
{
    public class AutoSuggestionTag : EntityBase
    {
        public string Name { get; set; }
        public string NameMirror { get; set; }
    }
}
