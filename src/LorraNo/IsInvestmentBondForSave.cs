/*
 * Requires an InvestmentBond's ItemId to hold visible text, using one rule that applies only when
 * the entity's runtime type is exactly InvestmentBond, so other entities pass with no errors;
 * IsSatisfiedby runs it through Validate.
 */
using FluentValidation;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.LorraNo;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.LorraNo
{
    public class IsInvestmentBondForSave : ITagSpecificValidator
    {
        private readonly SecurityContext siteToken;
        private readonly ISimpleLogger ecapLogger;
        private readonly IValidationRepository validationRepository;



        public IsInvestmentBondForSave(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.siteToken = siteToken;
            this.ecapLogger = ecapLogger;
            this.validationRepository = validationRepository;

            When(model => model.GetType() == typeof(InvestmentBond), () =>
            {
                RuleFor(model => ((InvestmentBond)model).ItemId).Cascade(CascadeMode.StopOnFirstFailure).Must(HasItemId).WithMessage("BONDS.VALIDATORS.ITEM_ID");
            });
        }

        /// <summary>
        /// IsNullOrWhiteSpace also rejects strings made only of spaces or tabs, so "  " fails while
        /// "a" passes, and no length cap applies.
        /// </summary>
        private bool HasItemId(string itemId)
        {
            return !string.IsNullOrWhiteSpace(itemId);
        }

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
