/*
 * Validates an entity with one rule that is active only for the exact runtime type
 * CompanyInformation. The constructor sets the rule up, and IsSatisfiedby returns the outcome of
 * Validate.
 */
using Dalsalix.Zalvalor.Entity;
using FluentValidation;

using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SB;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;
using System.Linq.Expressions;


namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.SB
{
	public class IsCompanyInformation : ITagSpecificValidator
	{
		private readonly IValidationRepository validationRepository;
		private readonly ISimpleLogger ecapLogger;
		private readonly SecurityContext siteToken;

		public IsCompanyInformation(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
		{
			this.validationRepository = validationRepository;
			this.ecapLogger = ecapLogger;
			this.siteToken = siteToken;

			When(model => model.GetType() == typeof (CompanyInformation), () =>
			{
				// StopOnFirstFailure only matters if more checks follow Must; with a single check,
				// the chain runs once.
				RuleFor(model => (CompanyInformation)model)
					.Cascade(CascadeMode.StopOnFirstFailure)
					.Must(IsEntityExist)
					.WithMessage("Entity not exist");
			});
		}

		/// <summary>
		/// Returns true for any input, so no CompanyInformation fails.
		/// </summary>
		private bool IsEntityExist(CompanyInformation arg)
		{
			return true;
		}

		public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
		{
			return Validate(entity);
		}
	}
}
