/*
 * Checks a ClientSite entity. Both rules sit inside a When block that matches only the exact
 * ClientSite type, so other entities pass unchecked. The first rule needs a user id in the
 * security context. The second requires SiteName to be neither null nor empty. IsSatisfiedby runs
 * both through Validate.
 */
using System;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.StorageService;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SmartCity;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;
using FluentValidation;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.SmartCity.AuditTools.ClientSite
{
    public class IsValidClientSite : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public IsValidClientSite(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            // The fully qualified type is needed because the enclosing namespace ends in
            // ClientSite, which would otherwise be resolved instead of the entity type.
            When(model => model.GetType() == typeof(Core.PrimaryEntities.SmartCity.ClientSite), () =>
            {
                RuleFor(model => ((Core.PrimaryEntities.SmartCity.ClientSite)model).SiteName).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser)
                    .WithMessage("You are not LoggedIn user");

                // WithMessage attaches only to the last validator, NotEmpty. A null SiteName fails
                // NotNull with the library's default message, and StopOnFirstFailure then skips
                // NotEmpty. An empty string "" fails NotEmpty with "Site name require".
                RuleFor(model => ((Core.PrimaryEntities.SmartCity.ClientSite)model).SiteName).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty()
                    .WithMessage("Site name require");
            });
        }

        private bool IsNullOrEmpty(string[] clientModules)
        {
            return clientModules == null || clientModules.Length.Equals(0);
        }

        #region

        /// <summary>
        /// SiteName is selected only to satisfy the Must signature. The check ignores it and the
        /// entity, and tests SecurityContext.UserId alone.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.UserId != null;
        }
        #endregion

        #region IsSatisfiedby
        /// <summary>
        /// Runs both rules and returns their failures together, or an empty result when the When
        /// condition is false.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
        #endregion

    }
}
