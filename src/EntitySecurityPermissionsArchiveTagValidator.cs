/*
 * Checks that an EntitySecurityPermissionsArchive names both the entity and the item it refers to;
 * IsSatisfiedby runs the two constructor rules through Validate and returns every failure.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure.Repository.Contracts;
using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators
{
    public class EntitySecurityPermissionsArchiveTagValidator : ITagSpecificValidator<EntitySecurityPermissionsArchive>
    {

        public EntitySecurityPermissionsArchiveTagValidator()
        {
            
            // Both rules run even if the first one fails, so an entity missing both values gets
            // two messages.
            RuleFor(p => p.EntityName).NotEmpty().WithMessage("EntityName is required field");
            RuleFor(p => p.EntityItemId).NotEmpty().WithMessage("EntityItemId is required field");
           
        }
        
        public override ValidationResult IsSatisfiedby(EntitySecurityPermissionsArchive entity)
        {
            return Validate(entity);
        }
    }
}
