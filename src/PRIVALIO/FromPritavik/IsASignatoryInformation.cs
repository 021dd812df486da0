/*
 * Checks only that a user is logged in when a SignatoryInformation is validated. The constructor
 * adds one rule inside a When guard that matches the exact runtime type, so none of its rules
 * apply to subclasses or to other entities.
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
    public class IsASignatoryInformation : IIsASignatoryInformation
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;
        public IsASignatoryInformation(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            When(model => model.GetType() == typeof(SignatoryInformation), () =>
            {
                // The rule is attached to FirstName only to give it a target. The predicate
                // ignores that value and reads only the security context.
                RuleFor(model => ((SignatoryInformation)model).FirstName).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user");
            });
        }
        /// <summary>
        /// Passes for any non-null UserId on the SecurityContext given at construction, whatever
        /// the entity or name.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            if (siteToken.UserId == null)
            {
                return false;
            }
            else
            {
                return true;
            }
        }



        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
