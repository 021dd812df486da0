/*
 * Checks entities with one rule keyed to the exact runtime type ContactDetail. The constructor
 * wires the rule up and IsSatisfiedby evaluates an entity against it.
 */
using Dalsalix.Zalvalor.Entity;
using FluentValidation;

using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SB;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;
using System.Linq.Expressions;


namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.SB
{
	public class IsContactDetail : ITagSpecificValidator
	{
		private readonly IValidationRepository validationRepository;
		private readonly ISimpleLogger ecapLogger;
		private readonly SecurityContext siteToken;

		public IsContactDetail(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
		{
			this.validationRepository = validationRepository;
			this.ecapLogger = ecapLogger;
			this.siteToken = siteToken;

			// For example, passing a Premium entity here skips the rule and yields a result with
			// zero errors.
			When(model => model.GetType() == typeof (ContactDetail), () =>
			{
				RuleFor(model => (ContactDetail)model)
					.Cascade(CascadeMode.StopOnFirstFailure)
					.Must(IsEntityExist)
					.WithMessage("Entity not exist");
			});
		}

		/// <summary>
		/// Always returns true, so the attached "Entity not exist" message is never emitted.
		/// </summary>
		private bool IsEntityExist(ContactDetail arg)
		{
			return true;
		}

		public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
		{
			return Validate(entity);
		}
	}
}
