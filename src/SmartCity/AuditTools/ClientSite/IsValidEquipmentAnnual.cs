/*
 * Checks an EquipmentAnnual entity. Both constructor rules run on every IsSatisfiedby call, since
 * nothing guards them by type. The first rule fails when the security context has no user id. The
 * second rejects a null or empty SiteId. Validate combines both outcomes into one result.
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
    public class IsValidEquipmentAnnual : ITagSpecificValidator<Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SmartCity.EquipmentAnnual>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public IsValidEquipmentAnnual(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;


                // Selecting SiteId here only satisfies the Must signature. IsLoginUser ignores
                // both the entity and the value.
                RuleFor(model => ((Core.PrimaryEntities.SmartCity.EquipmentAnnual)model).SiteId).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser)
                    .WithMessage("You are not LoggedIn user");

                // StopOnFirstFailure keeps a null SiteId from also being reported by NotEmpty.
                // That null case gets the default NotNull message, because the custom text binds
                // only to NotEmpty.
                RuleFor(model => ((Core.PrimaryEntities.SmartCity.EquipmentAnnual)model).SiteId).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty()
                    .WithMessage("SiteId name require");

           
        }

        private bool IsNullOrEmpty(string[] clientModules)
        {
            return clientModules == null || clientModules.Length.Equals(0);
        }

        #region

        /// <summary>
        /// The result comes from SecurityContext.UserId alone, which is shared by every entity this
        /// instance validates.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.UserId != null;
        }
        #endregion

        #region IsSatisfiedby
        /// <summary>
        /// Returns every failure from the two rules. A logged-in user with SiteId "" gets exactly
        /// one error.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(Core.PrimaryEntities.SmartCity.EquipmentAnnual entity)
        {
            return Validate(entity);
        }
        #endregion

    }
}
