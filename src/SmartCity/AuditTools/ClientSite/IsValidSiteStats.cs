/*
 * Validates a SiteStats entity: a user must be logged in and SiteId must be present. Both rules
 * target SiteId and are evaluated independently, so a request with no user and no SiteId gets two
 * errors.
 */
using FluentValidation;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.ClientMasterDataService;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SmartCity;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.Infrastructure.Repository.Contracts;
using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.SmartCity.AuditTools.ClientSite {
    public class IsValidSiteStats : ITagSpecificValidator<SiteStats> {
        private readonly IValidationRepository _validationRepository;
        private readonly ISimpleLogger _zalvalorLogger;
        private readonly SecurityContext _siteToken;

        public IsValidSiteStats(IValidationRepository validationRepository, ISimpleLogger zalvalorLogger,
            SecurityContext siteToken) {
            _validationRepository = validationRepository;
            _zalvalorLogger = zalvalorLogger;
            _siteToken = siteToken;
            // Must passes the whole SiteStats and the SiteId value to IsLoginUser, which uses
            // neither.
            RuleFor(model => model.SiteId)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsLoginUser)
                .WithMessage("You are not LoggedIn user (IsValidEquipment)");

            // The chain stops once NotNull fails, so null gives one error with the default NotNull
            // message. Whitespace-only input passes NotNull, reaches NotEmpty and gets the custom
            // message.
            RuleFor(model => model.SiteId)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .NotNull()
                .NotEmpty()
                .WithMessage("SiteId require (IsValidEquipment)");
        }

        private bool IsLoginUser(EntityBase arg1, string arg2) {
            return _siteToken.UserId != null;
        }


        public override FluentValidation.Results.ValidationResult IsSatisfiedby(SiteStats entity) {
            return Validate(entity);
        }
    }
}
