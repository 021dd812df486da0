/*
 * Checks an entity against one rule that applies only when its runtime type is exactly
 * Beneficiary. The constructor registers the rule and IsSatisfiedby runs it.
 */
using Dalsalix.Zalvalor.Entity;
using FluentValidation;

using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SB;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;
using System.Linq.Expressions;


namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.SB
{
	public class IsABeneficiary : ITagSpecificValidator
	{
		private readonly IValidationRepository validationRepository;
		private readonly ISimpleLogger ecapLogger;
		private readonly SecurityContext siteToken;

		public IsABeneficiary(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
		{
			this.validationRepository = validationRepository;
			this.ecapLogger = ecapLogger;
			this.siteToken = siteToken;

			// The type match is exact, so a subclass of Beneficiary skips the rule entirely.
			When(model => model.GetType() == typeof (Beneficiary), () =>
			{
				RuleFor(model => (Beneficiary)model)
					.Cascade(CascadeMode.StopOnFirstFailure)
					.Must(IsEntityExist)
					.WithMessage("Entity not exist");
			});
		}

		/// <summary>
		/// Returns true for any argument, so the rule never reports "Entity not exist".
		/// </summary>
		private bool IsEntityExist(Beneficiary arg)
		{
			return true;
		}

		public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
		{
			// The result has no errors either way: the rule is either skipped or passes.
			return Validate(entity);
		}
	}
}
