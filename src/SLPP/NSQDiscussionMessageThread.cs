/*
 * Validator for its tag that accepts every entity: IsSatisfiedby returns a new, empty
 * ValidationResult, so validation always passes with no errors.
 */
namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.SLPP
{
    using FluentValidation.Results;
    using Dalsalix.Zalvalor.Entity;
    using Dalsalix.Zalvalor.TagValidator;
    using Dalsalix.Zalvalor.Infrastructure;

    public class NSQDiscussionMessageThread : ITagSpecificValidator
    {
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return new ValidationResult();
        }
    }
}
