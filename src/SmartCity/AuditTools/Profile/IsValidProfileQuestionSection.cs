/*
 * Validates a ProfileQuestionSection by its SetName. Two independent rules are registered in the
 * constructor, and IsSatisfiedby hands the entity to the inherited Validate, which runs both and
 * collects all failures in one ValidationResult.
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
    public class IsValidProfileQuestionSection : ITagSpecificValidator<ProfileQuestionSection>
    {
        private readonly IValidationRepository _validationRepository;
        private readonly ISimpleLogger _ecapLogger;
        private readonly SecurityContext _siteToken;

        public IsValidProfileQuestionSection(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            _validationRepository = validationRepository;
            _ecapLogger = ecapLogger;
            _siteToken = siteToken;

            RuleFor(model => model.SetName).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser)
                .WithMessage("You are not LoggedIn user (IsValidProfileQuestionSection)");

            // A null SetName stops at NotNull with its default message; only an empty string
            // reaches NotEmpty and this message.
            RuleFor(model => model.SetName).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty().WithMessage("SetName require (IsValidProfileQuestionSection)");

        }



        /// <summary>
        /// Matches the Must overload that passes both the entity and the SetName value. Both are
        /// ignored and only the security context's UserId decides, so every entity fails alike when
        /// no user is set.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return _siteToken.UserId != null;
        }


        public override ValidationResult IsSatisfiedby(ProfileQuestionSection entity)
        {
            return Validate(entity);
        }

    }
}
