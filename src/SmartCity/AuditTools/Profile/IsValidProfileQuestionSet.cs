/*
 * Validates a ProfileQuestionSet the same way as the sibling validators: the constructor registers
 * a login rule and a required-SetName rule, and IsSatisfiedby returns the combined result of
 * running both through Validate.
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
    public class IsValidProfileQuestionSet : ITagSpecificValidator<ProfileQuestionSet>
    {
        private readonly IValidationRepository _validationRepository;
        private readonly ISimpleLogger _ecapLogger;
        private readonly SecurityContext _siteToken;

        public IsValidProfileQuestionSet(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            _validationRepository = validationRepository;
            _ecapLogger = ecapLogger;
            _siteToken = siteToken;

            // This is the only check in the chain, so the cascade setting changes nothing here;
            // the outcome depends on _siteToken, not on SetName.
            RuleFor(model => model.SetName).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser)
                .WithMessage("You are not LoggedIn user (IsValidProfileQuestionSet)");

            // Evaluated regardless of the rule above, so a logged-out call with an empty SetName
            // returns two errors.
            RuleFor(model => model.SetName).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty().WithMessage("SetName require (IsValidProfileQuestionSet)");

        }



        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return _siteToken.UserId != null;
        }


        public override ValidationResult IsSatisfiedby(ProfileQuestionSet entity)
        {
            return Validate(entity);
        }

    }
}
