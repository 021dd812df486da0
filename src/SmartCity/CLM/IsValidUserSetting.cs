/*
 * Validates a UserSetting: one rule fails when the injected security context carries no user id,
 * and four rules require UserId, AppId, ObjectId and Setting to be neither null nor empty. The
 * constructor registers the rules, and IsSatisfiedby runs them through the base Validate, which
 * collects every failure into one result.
 */
namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.SmartCity.CLM
{
    using FluentValidation;

    using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SmartCity;
    using Dalsalix.Zalvalor.Entity;
    using Dalsalix.Zalvalor.TagValidator;

    using Dalsalix.Zalvalor.Infrastructure;

    public class IsValidUserSetting: ITagSpecificValidator<UserSetting>
    {
        private readonly IValidationRepository _validationRepository;
        private readonly ISimpleLogger _zalvalorLogger;
        private readonly SecurityContext _siteToken;

        public IsValidUserSetting(IValidationRepository validationRepository, ISimpleLogger zalvalorLogger, SecurityContext siteToken)
        {
            _validationRepository = validationRepository;
            _zalvalorLogger = zalvalorLogger;
            _siteToken = siteToken;
            // The login check is attached to ItemId only to host it; the ItemId value itself is
            // never inspected.
            RuleFor(model => model.ItemId).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user (IsValidUserSetting)");
            // StopOnFirstFailure skips NotEmpty once NotNull fails, and WithMessage applies only
            // to NotEmpty, so a null UserId reports NotNull's default message rather than this
            // text.
            RuleFor(model => model.UserId).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty().WithMessage("UserId required (IsValidUserSetting)");
            RuleFor(model => model.AppId).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty().WithMessage("AppId required (IsValidUserSetting)");
            RuleFor(model => model.ObjectId).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty().WithMessage("ObjectId required (IsValidUserSetting)");
            RuleFor(model => model.Setting).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty().WithMessage("Setting required (IsValidUserSetting)");
        }
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return _siteToken.UserId != null;
        }
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(UserSetting entity)
        {
            return base.Validate(entity);
        }
    }

}
