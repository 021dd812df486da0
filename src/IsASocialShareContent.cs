/*
 * Guards content shared through a Connection. For an entity whose runtime type is exactly
 * Connection, the constructor registers one rule on ParentEntityID, and IsSatisfiedby runs it
 * through Validate. Any other entity type gets a valid result with no errors.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.Infrastructure.Repository.Contracts;
using Dalsalix.Zalvalor.TagValidator;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.Security;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators
{
    public class IsASocialShareContent : ITagSpecificValidator
    {
        //Add the dependency through "Constructor Injection" to use Repository or any dependency defined in Host.Configuration
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger zalvalorLogger;
        private readonly SecurityContext siteToken;

        public IsASocialShareContent(IValidationRepository validationRepository, ISimpleLogger zalvalorLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.zalvalorLogger = zalvalorLogger;
            this.siteToken = siteToken;
            When(model => model.GetType() == typeof(Dalsalix.Zalvalor.Entity.Connection),
                () =>
                {
                    RuleFor(model => ((Connection)model).ParentEntityID)
                        .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(SocialShareContentIsCreatedByLoginUser)
                        .WithMessage("You can not share it");
                });
        }
        /// <summary>
        /// Passes whenever the injected security context holds any user id, whatever ParentEntityID
        /// value arrives in arg2. Neither the repository nor the content's creator is consulted
        /// here, so only a context without a user id fails with the message above.
        /// </summary>
        private bool SocialShareContentIsCreatedByLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.UserId != null;
        }


        //Any External call of Validator instance by Client code will execute this function
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
