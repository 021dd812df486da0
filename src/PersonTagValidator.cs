/*
 * Checks the length limits on a person's first name, last name, display name and phone number. The
 * constructor registers the rules once, and IsSatisfiedby runs them all and returns every failure
 * together.
 */
using FluentValidation;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.TagValidator;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SAA;
using Dalsalix.Zalvalor.Infrastructure;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators
{
    public class PersonTagValidator : ITagSpecificValidator<Person>
    {

        public PersonTagValidator()
        {
            // MaximumLength lets a null value through, so only strings longer than the limit fail.
            RuleFor(p => p.FirstName).MaximumLength(50).WithMessage("Maximum character limit is 50");
            RuleFor(p => p.LastName).MaximumLength(50).WithMessage("Maximum character limit is 50");
            RuleFor(p => p.DisplayName).MaximumLength(100).WithMessage("Maximum character limit is 100");
            RuleFor(p => p.PhoneNumber).MaximumLength(15).WithMessage("Maximum character limit is 15");
        }
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(Person entity)
        {
            return Validate(entity);
        }
    }
}
