/*
 * Applies one rule to entities whose runtime type is exactly ContactPerson, the same type and rule
 * that IsContactPerson registers. The constructor builds the rule and IsSatisfiedby evaluates it.
 */
using Dalsalix.Zalvalor.Entity;
using FluentValidation;

using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SB;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;
using System.Linq.Expressions;


namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.SB
{
	public class IsAuthorisedSignatory : ITagSpecificValidator
	{
		private readonly IValidationRepository validationRepository;
		private readonly ISimpleLogger ecapLogger;
		private readonly SecurityContext siteToken;

		public IsAuthorisedSignatory(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
		{
			this.validationRepository = validationRepository;
			this.ecapLogger = ecapLogger;
			this.siteToken = siteToken;

			// Any other type, including a subclass of ContactPerson, leaves no active rule and
			// validates with zero errors.
			When(model => model.GetType() == typeof (ContactPerson), () =>
			{
				RuleFor(model => (ContactPerson)model)
					.Cascade(CascadeMode.StopOnFirstFailure)
					.Must(IsEntityExist)
					.WithMessage("Entity not exist");
			});
		}

		/// <summary>
		/// Returns true for every ContactPerson, so this check never fails.
		/// </summary>
		private bool IsEntityExist(ContactPerson arg)
		{
			return true;
		}

		public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
		{
			return Validate(entity);
		}
	}
}
