/*
 * Validates a ProfileQuestion. The constructor registers two separate rules on QuestionTitle, and
 * IsSatisfiedby runs both through the inherited Validate and returns every failure together. One
 * rule requires a UserId in the injected security context, and the other requires a non-null,
 * non-empty title.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SmartCity;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using ISimpleLogger = Dalsalix.Zalvalor.Infrastructure.ISimpleLogger;
using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.SmartCity.AuditTools.Profile
{
    public class IsValidProfileQuestion : ITagSpecificValidator<ProfileQuestion>
    {
        private readonly IValidationRepository _validationRepository;
        private readonly ISimpleLogger _ecapLogger;
        private readonly SecurityContext _siteToken;

        public IsValidProfileQuestion(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            _validationRepository = validationRepository;
            _ecapLogger = ecapLogger;
            _siteToken = siteToken;

            RuleFor(model => model.QuestionTitle).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser)
                .WithMessage("You are not LoggedIn user (IsValidProfileQuestion)");

            // Runs even when the login rule fails. WithMessage binds only to NotEmpty, and
            // StopOnFirstFailure ends the chain at NotNull. So a null title gets the default
            // NotNull message, while "" gets this text.
            RuleFor(model => model.QuestionTitle).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty().WithMessage("QuestionTitle require (IsValidProfileQuestion)");

        }



        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return _siteToken.UserId != null;
        }


        public override ValidationResult IsSatisfiedby(ProfileQuestion entity)
        {
            return Validate(entity);
        }

    }
}
