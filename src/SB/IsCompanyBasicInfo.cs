/*
 * Holds one rule for entities whose runtime type is exactly CompanyBasicInfo. The constructor
 * registers it through the inherited When and RuleFor, and IsSatisfiedby runs it.
 */
using Dalsalix.Zalvalor.Entity;
using FluentValidation;

using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SB;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;
using System.Linq.Expressions;


namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.SB
{
	public class IsCompanyBasicInfo : ITagSpecificValidator
	{
		private readonly IValidationRepository validationRepository;
		private readonly ISimpleLogger ecapLogger;
		private readonly SecurityContext siteToken;

		public IsCompanyBasicInfo(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
		{
			this.validationRepository = validationRepository;
			this.ecapLogger = ecapLogger;
			this.siteToken = siteToken;

			When(model => model.GetType() == typeof (CompanyBasicInfo), () =>
			{
				// The whole entity, cast to CompanyBasicInfo, is the validated value; the cast is
				// reached only after the type check passes.
				RuleFor(model => (CompanyBasicInfo)model)
					.Cascade(CascadeMode.StopOnFirstFailure)
					.Must(IsEntityExist)
					.WithMessage("Entity not exist");
			});
		}

		/// <summary>
		/// Returns true unconditionally, so the rule always passes.
		/// </summary>
		private bool IsEntityExist(CompanyBasicInfo arg)
		{
			return true;
		}

		public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
		{
			return Validate(entity);
		}
	}
}
