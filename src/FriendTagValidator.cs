using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.Infrastructure.Repository.Contracts;
using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators
{
    /// <summary>
    /// The injected dependencies are stored but never consulted.
    /// </summary>
    public class FriendTagValidator : ITagSpecificValidator
    {
        //Add the dependency through "Constructor Injection" to use Repository or any dependency defined in Host.Configuration
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger zalvalorLogger;
        private readonly SecurityContext siteToken;

        //constructor to guide the dependecy resolver while instantiating this specific entity validator
        public FriendTagValidator(IValidationRepository validationRepository, ISimpleLogger zalvalorLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.zalvalorLogger = zalvalorLogger;
            this.siteToken = siteToken;
        }

        //Any External call of Validator instance by Client code will execute this function
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            // A new ValidationResult has no errors, so IsValid is true. Every entity with this tag
            // passes without any repository or user check.
            return new ValidationResult();
        }
    }
}
