// Stand-in for the host platform: the generic tag validator base that some validators derive from.
using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.TagValidator
{
    public abstract class TagValidator<T> : ITagSpecificValidator<T> where T : EntityBase
    {
    }
}
