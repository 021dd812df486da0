/*
 * Requires DeveloperInfo.DeveloperName to be non-empty; FluentValidation's NotEmpty also rejects
 * null and whitespace-only strings. IsSatisfiedby runs the rule through Validate.
 */
using FluentValidation;
using Dalsalix.Zalvalor.DataDefination.Core.Test;
using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.Test
{
    internal class DevDesignationTagValidator : ITagSpecificValidator
    {
        public DevDesignationTagValidator()
        {
            RuleFor(model => ((DeveloperInfo) model).DeveloperName).NotEmpty().WithMessage("Your name is na na");
        }
        
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(Entity.EntityBase entity)
        {
           return Validate(entity);
        }
    }
}
