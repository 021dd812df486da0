/*
 * Checks an Equipment entity before it is accepted. There is no When guard, so both rules run on
 * every IsSatisfiedby call. One rule needs a user id in the security context. The other requires
 * SiteId to be neither null nor empty. Messages carry the class name in parentheses.
 */
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.StorageService;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SmartCity;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;
using FluentValidation;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.SmartCity.AuditTools.ClientSite
{
    public class IsValidEquipment : ITagSpecificValidator<Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SmartCity.Equipment>
    {
        private readonly IValidationRepository _validationRepository;
        private readonly ISimpleLogger _ecapLogger;
        private readonly SecurityContext _siteToken;

        public IsValidEquipment(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            _validationRepository = validationRepository;
            _ecapLogger = ecapLogger;
            _siteToken = siteToken;


                // The cast to Equipment does not change the type, since the generic base already
                // types the model. SiteId is selected only to fit the two-argument Must overload.
                RuleFor(model => ((Core.PrimaryEntities.SmartCity.Equipment)model).SiteId).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser)
                    .WithMessage("You are not LoggedIn user (IsValidEquipment)");

                
                // A null SiteId fails NotNull with the library's default message, because
                // WithMessage binds only to NotEmpty, and StopOnFirstFailure then skips NotEmpty.
                // An empty string gets the custom message.
                RuleFor(model => ((Core.PrimaryEntities.SmartCity.Equipment)model).SiteId).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty()
                    .WithMessage("SiteId require (IsValidEquipment)");

            
        }

        /// <summary>
        /// Only UserId on the injected security context decides the result, so the rule passes or
        /// fails the same way for every equipment record.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return _siteToken.UserId != null;
        }
        #region IsSatisfiedby
        /// <summary>
        /// Runs both rules. A call without a user id and with an empty SiteId returns two errors.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(Core.PrimaryEntities.SmartCity.Equipment entity)
        {
            return Validate(entity);
        }
        #endregion

    }
}
