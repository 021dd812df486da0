/*
 * Validates an entity with one rule, active only when its runtime type is exactly ContactPerson;
 * this is the same rule IsAuthorisedSignatory registers. The constructor adds it and IsSatisfiedby
 * runs it.
 */
using Dalsalix.Zalvalor.Entity;
using FluentValidation;

using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SB;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;
using System.Linq.Expressions;


namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.SB
{
	public class IsContactPerson : ITagSpecificValidator
	{
		private readonly IValidationRepository validationRepository;
		private readonly ISimpleLogger ecapLogger;
		private readonly SecurityContext siteToken;

		public IsContactPerson(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
		{
			this.validationRepository = validationRepository;
			this.ecapLogger = ecapLogger;
			this.siteToken = siteToken;

			// This tests exact type equality, not assignability, so subclasses of ContactPerson
			// are not checked.
			When(model => model.GetType() == typeof (ContactPerson), () =>
			{
				RuleFor(model => (ContactPerson)model)
					.Cascade(CascadeMode.StopOnFirstFailure)
					.Must(IsEntityExist)
					.WithMessage("Entity not exist");
			});
		}

		/// <summary>
		/// Returns true for every argument, so the check always passes.
		/// </summary>
		private bool IsEntityExist(ContactPerson arg)
		{
			return true;
		}

		public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
		{
			// Yields a result with no errors for any entity type.
			return Validate(entity);
		}
	}
}
