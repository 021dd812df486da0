// Stand-in for the host platform: the base classes the platform loads tag validators by.
using Dalsalix.Zalvalor.Entity;
using FluentValidation;
using FluentValidation.Results;

namespace Dalsalix.Zalvalor.TagValidator
{
    public abstract class ITagSpecificValidator : AbstractValidator<EntityBase>
    {
        public abstract ValidationResult IsSatisfiedby(EntityBase entity);
    }

    public abstract class ITagSpecificValidator<T> : AbstractValidator<T> where T : EntityBase
    {
        public abstract ValidationResult IsSatisfiedby(T entity);
    }
}
