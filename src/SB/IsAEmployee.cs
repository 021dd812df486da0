/*
 * Runs one rule against an entity, active only when its runtime type is exactly Employee. The rule
 * is set up in the constructor and evaluated by IsSatisfiedby.
 */
using Dalsalix.Zalvalor.Entity;
using FluentValidation;

using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SB;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;
using System.Linq.Expressions;


namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.SB
{
	public class IsAEmployee : ITagSpecificValidator
	{
		private readonly IValidationRepository validationRepository;
		private readonly ISimpleLogger ecapLogger;
		private readonly SecurityContext siteToken;

		public IsAEmployee(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
		{
			this.validationRepository = validationRepository;
			this.ecapLogger = ecapLogger;
			this.siteToken = siteToken;

			// Comparing GetType with typeof excludes subclasses, so a type derived from Employee
			// gets no rule.
			When(model => model.GetType() == typeof (Employee), () =>
			{
				RuleFor(model => (Employee)model)
					.Cascade(CascadeMode.StopOnFirstFailure)
					.Must(IsEntityyExist)
					.WithMessage("Entity not exist");
			});
		}

		/// <summary>
		/// Always returns true, so the "Entity not exist" message cannot appear.
		/// </summary>
		private bool IsEntityyExist(Employee arg)
		{
			return true;
		}

		public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
		{
			return Validate(entity);
		}
	}
}
