/*
 * Validates a ProfileQuestionsAnswer by requiring a logged-in user and a non-empty AuditId. The
 * constructor registers both rules, and IsSatisfiedby returns the result of running them through
 * the inherited Validate.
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
	public class IsValidProfileQuestionsAnswer : ITagSpecificValidator<ProfileQuestionsAnswer>
	{
		private readonly IValidationRepository _validationRepository;
		private readonly ISimpleLogger _ecapLogger;
		private readonly SecurityContext _siteToken;

		public IsValidProfileQuestionsAnswer(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
		{
			_validationRepository = validationRepository;
			_ecapLogger = ecapLogger;
			_siteToken = siteToken;

			// The AuditId value reaches IsLoginUser only as an ignored argument; the outcome rests
			// on the security context's UserId.
			RuleFor(model => model.AuditId).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser)
				.WithMessage("You are not LoggedIn user (ProfileQuestionsAnswer)");

			// This text is returned for an empty AuditId; a null AuditId stops at NotNull and gets
			// the default message.
			RuleFor(model => model.AuditId).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty().WithMessage("QuestionTitle require (ProfileQuestionsAnswer)");

		}



		private bool IsLoginUser(EntityBase arg1, string arg2)
		{
			return _siteToken.UserId != null;
		}


		public override ValidationResult IsSatisfiedby(ProfileQuestionsAnswer entity)
		{
			return Validate(entity);
		}

	}
}
