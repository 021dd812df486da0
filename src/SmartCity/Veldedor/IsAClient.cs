/*
 * Validates a ClientPlace as a client: the caller must be logged in, and ClientName and Address
 * must both be present. The constructor builds the rules once, and IsSatisfiedby runs them all
 * against the entity.
 */
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SmartCity;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.Infrastructure.Repository.Contracts;
using Dalsalix.Zalvalor.TagValidator;
using FluentValidation;
using FluentValidation.Results;
using IValidator = Dalsalix.Zalvalor.TagValidator.ITagSpecificValidator<Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SmartCity.ClientPlace>;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.SmartCity.Veldedor
{
	public class IsAClient : IValidator
	{
        private readonly IValidationRepository _validationRepository;
        private readonly ISimpleLogger _ecapLogger;
        private readonly SecurityContext _siteToken;

        public IsAClient(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            _validationRepository = validationRepository;
            _ecapLogger = ecapLogger;
            _siteToken = siteToken;
            // Passes whenever the security context has a UserId; ItemId only sets the property
            // name the failure is reported under.
            RuleFor(model => model.ItemId)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsLoginUser)
                .WithMessage("You are not LoggedIn user (IsAClient)");
            // StopOnFirstFailure stops at NotNull for a null name, and WithMessage attaches only
            // to NotEmpty. So null yields NotNull's default text, while "" or "   " yields "Client
            // Name require (IsAClient)".
            RuleFor(model => model.ClientName)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .NotNull()
                .NotEmpty()
                .WithMessage("Client Name require (IsAClient)");
            // Address follows the same chain, so only an empty or whitespace-only address gets the
            // custom message.
            RuleFor(model => model.Address)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .NotNull()
                .NotEmpty()
                .WithMessage("Client Address require (IsAClient)");
        }
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return _siteToken.UserId != null;
        }
        /// <summary>
        /// Returns the combined result of the login, name and address rules.
        /// </summary>
        public override ValidationResult IsSatisfiedby(ClientPlace entity)
        {
            return Validate(entity);
        }
    }
}
