/*
 * Validates a ClientModule entity on two points: that a user is logged in and that ClientId is
 * present. Both rules target ClientId and run independently, and IsSatisfiedby returns their
 * combined result.
 */
using FluentValidation;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.ClientMasterDataService;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SmartCity;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.Infrastructure.Repository.Contracts;
using Dalsalix.Zalvalor.TagValidator;
using ClientModuleEntity = Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SmartCity.ClientModule;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.SmartCity.AuditTools.ClientModule {
    public class IsValidClientModule : ITagSpecificValidator<ClientModuleEntity> {
        private readonly IValidationRepository _validationRepository;
        private readonly ISimpleLogger _zalvalorLogger;
        private readonly SecurityContext _siteToken;

        public IsValidClientModule(IValidationRepository validationRepository, ISimpleLogger zalvalorLogger,
            SecurityContext siteToken) {
            _validationRepository = validationRepository;
            _zalvalorLogger = zalvalorLogger;
            _siteToken = siteToken;
            RuleFor(model => model.ClientId)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsLoginUser)
                .WithMessage("You are not LoggedIn user (IsValidClientModule)");

            // WithMessage applies only to NotEmpty, the validator just before it. With
            // StopOnFirstFailure, a null ClientId fails NotNull with FluentValidation's default
            // message and NotEmpty is skipped. A value of "" or "  " passes NotNull and fails
            // NotEmpty with the custom message.
            RuleFor(model => model.ClientId)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .NotNull()
                .NotEmpty()
                .WithMessage("ClientId require (IsValidClientModule)");
        }

        private bool IsLoginUser(EntityBase arg1, string arg2) {
            return _siteToken.UserId != null;
        }


        public override FluentValidation.Results.ValidationResult IsSatisfiedby(ClientModuleEntity entity) {
            return Validate(entity);
        }
    }
}
