/*
 * Declares an abstract subtype of ITagSpecificValidator with no members of its own, so a validator
 * deriving from it behaves as one deriving from ITagSpecificValidator directly.
 */
using FluentValidation;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.Infrastructure.Repository.Contracts;
using Dalsalix.Zalvalor.TagValidator;



using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.DataDefination.Core.Workflow;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.StorageService;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PRIVALIO;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PRIVALIO.FromPritavik
{
    public abstract class IFileOfSignatoryInformation : ITagSpecificValidator
    {}
}
