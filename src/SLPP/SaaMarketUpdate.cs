/*
 * Accepts any entity for its tag without inspecting it. IsSatisfiedby returns a new
 * ValidationResult with no errors, which FluentValidation reports as valid.
 */
namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.SLPP
{
    using FluentValidation.Results;
    using Dalsalix.Zalvalor.Entity;
    using Dalsalix.Zalvalor.TagValidator;
    using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SAA;
    using Dalsalix.Zalvalor.Infrastructure;

    public class SaaMarketUpdate : ITagSpecificValidator
    {
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return new ValidationResult();
        }
    }
}
