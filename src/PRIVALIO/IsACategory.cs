/*
 * Lets a GenericCategory through only when a user is signed in. The constructor attaches a single
 * rule that applies when the entity's runtime type is exactly GenericCategory. IsSatisfiedby runs
 * Validate, which returns that rule's error or an empty result.
 */
using Dalsalix.Zalvalor.TagValidator;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using FluentValidation.Results;
using FluentValidation;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PRIVALIO
{
    public class IsACategory : ITagSpecificValidator
    {

        private readonly SecurityContext siteToken;
        private readonly ISimpleLogger ecapLogger;
        private readonly IValidationRepository validationRepository;
        public IsACategory(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.siteToken = siteToken;
            this.ecapLogger = ecapLogger;
            this.validationRepository = validationRepository;
            // The exact type comparison means other entities, including subtypes of
            // GenericCategory, produce no errors.
            When(model => model.GetType() == typeof(Dalsalix.Zalvalor.DataDefination.Core.Generic.GenericCategory), GenericCategoryValidations);
        }
        /// <summary>
        /// The category and its name are ignored; only a non-null UserId matters.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2) {
            return (siteToken.UserId != null);
        }
        public override ValidationResult IsSatisfiedby(EntityBase entity) {
            return Validate(entity);
        }
        void GenericCategoryValidations() {
            // CategoryName serves only as the property the rule is attached to. The value is never
            // inspected, and the error is reported against that property.
            RuleFor(model => ((Dalsalix.Zalvalor.DataDefination.Core.Generic.GenericCategory)model).CategoryName).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user");
        }
    }

}
