/*
 * Accepts a Product only when the current security context has a user. The constructor registers
 * one rule that applies when the runtime type is exactly this Product type. IsSatisfiedby returns
 * the result of running it through Validate.
 */
using Dalsalix.Zalvalor.TagValidator;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using FluentValidation.Results;
using FluentValidation;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PRIVALIO
{
    public class IsASLPCCarrier : ITagSpecificValidator
    {

        private readonly SecurityContext siteToken;
        private readonly ISimpleLogger ecapLogger;
        private readonly IValidationRepository validationRepository;
        public IsASLPCCarrier(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.siteToken = siteToken;
            this.ecapLogger = ecapLogger;
            this.validationRepository = validationRepository;
            // Any other type, or a type derived from Product, skips the rule and validates with no
            // errors.
            When(model => model.GetType() == typeof(Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SAA.Product), ProductValidations);
        }
        /// <summary>
        /// Both arguments are ignored, so every Product gets the same answer within one security
        /// context.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2) {
            return (siteToken.UserId != null);
        }
        public override ValidationResult IsSatisfiedby(EntityBase entity) {
            return Validate(entity);
        }
        void ProductValidations() {
            // Title only anchors the rule, and the error appears under that property name.
            RuleFor(model => ((Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SAA.Product)model).Title).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user");
        }
    }

}
