/*
 * Declares an abstract, memberless subtype of ITagSpecificValidator. IsASignatoryInformation
 * derives from it, so that validator can be referred to through this type.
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
    public abstract class IIsASignatoryInformation :ITagSpecificValidator
    {}
}
