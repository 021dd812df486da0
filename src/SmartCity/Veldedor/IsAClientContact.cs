/*
 * Validates a Person as a client contact: the caller must be logged in, and FirstName, LastName,
 * PhoneNumber and Email must each be present. Each field has its own rule with StopOnFirstFailure,
 * so any one field adds at most one failure to the ValidationResult that IsSatisfiedby returns.
 */
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SmartCity;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.Infrastructure.Repository.Contracts;
using Dalsalix.Zalvalor.TagValidator;
using FluentValidation;
using FluentValidation.Results;
using IValidator = Dalsalix.Zalvalor.TagValidator.ITagSpecificValidator<Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PlatformDataService.Person>;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.SmartCity.Veldedor
{
	public class IsAClientContact : IValidator
	{
        private readonly IValidationRepository _validationRepository;
        private readonly ISimpleLogger _ecapLogger;
        private readonly SecurityContext _siteToken;

        public IsAClientContact(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            _validationRepository = validationRepository;
            _ecapLogger = ecapLogger;
            _siteToken = siteToken;
            // Passes whenever the security context has a UserId; the Person's ItemId value is
            // ignored and only names the property in the error.
            RuleFor(model => model.ItemId)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsLoginUser)
                .WithMessage("You are not LoggedIn user (IsAClient)");
            // A null FirstName fails NotNull with its default message and skips NotEmpty; "" or "
            // " passes NotNull and fails NotEmpty with the custom text.
            RuleFor(model => model.FirstName)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .NotNull()
                .NotEmpty()
                .WithMessage("first Name require (IsAClient)");
            RuleFor(model => model.LastName)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .NotNull()
                .NotEmpty()
                .WithMessage("Last Name require (IsAClient)");
            // The phone number is checked only for presence, so any non-blank string such as "x"
            // passes.
            RuleFor(model => model.PhoneNumber)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .NotNull()
                .NotEmpty()
                .WithMessage("Phone number require (IsAClient)");
            // Email has no format check here; only a null, empty or whitespace-only value fails.
            RuleFor(model => model.Email)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .NotNull()
                .NotEmpty()
                .WithMessage("Email Name require (IsAClient)");
        }
       
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return _siteToken.UserId != null;
        }
        /// <summary>
        /// Returns all failures from the five rules as one result.
        /// </summary>
        public override ValidationResult IsSatisfiedby(Person entity)
        {
            return Validate(entity);
        }
    }
}
