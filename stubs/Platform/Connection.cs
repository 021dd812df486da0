// Stand-in for the host platform: a saved link from a parent record to a child record.
namespace Dalsalix.Zalvalor.Entity
{
    public class Connection : EntityBase
    {
        public string ParentEntityName { get; set; }
        public string ParentEntityID { get; set; }
        public string ChildEntityName { get; set; }
        public string ChildEntityID { get; set; }
        public string[] EmbededInfo { get; set; }
    }
}
