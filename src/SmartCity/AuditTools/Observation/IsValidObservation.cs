/*
 * Validates an Observation entity directly, rather than a Connection, by two independent rules on
 * AuditId. The first passes only when the SecurityContext carries a UserId. The second requires
 * AuditId to be present and non-empty. No repository lookup is made, so the AuditId does not have
 * to exist yet.
 */
using FluentValidation;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SmartCity;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.StorageService;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;
using File = Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.StorageService.File;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.SmartCity.AuditTools.Observation
{
    public class IsValidObservation : ITagSpecificValidator<Core.PrimaryEntities.SmartCity.Observation>
    {
        private readonly IValidationRepository _validationRepository;
        private readonly ISimpleLogger _zalvalorLogger;
        private readonly SecurityContext _siteToken;

        public IsValidObservation(IValidationRepository validationRepository, ISimpleLogger zalvalorLogger, SecurityContext siteToken)
        {
            _validationRepository = validationRepository;
            _zalvalorLogger = zalvalorLogger;
            _siteToken = siteToken;
            
            RuleFor(model => model.AuditId)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsLoginUser).WithMessage("You are not LoggedIn user (IsValidObservation)");

            // StopOnFirstFailure makes NotEmpty run only after NotNull passes, and WithMessage
            // applies only to NotEmpty; a null AuditId fails with the NotNull default message,
            // while "" fails with "AuditId require".
            RuleFor(model => model.AuditId)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .NotNull()
                .NotEmpty().WithMessage("AuditId require (IsValidObservation)");
        }
        /// <summary>
        /// The AuditId value passed in is ignored; only UserId decides the result.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return _siteToken.UserId != null ;
        }

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(Core.PrimaryEntities.SmartCity.Observation entity)
        {
            return base.Validate(entity);
        }
    }
}
