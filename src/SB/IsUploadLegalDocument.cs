/*
 * Holds validation for UploadLegalDocument entities. A single rule over the whole entity is
 * registered inside a When block that matches only that exact runtime type, and IsSatisfiedby
 * returns the result of running it.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SB;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.SB
{
    public class IsUploadLegalDocument : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public IsUploadLegalDocument(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;
            When(model => model.GetType() == typeof(UploadLegalDocument), () =>
            {
                // The rule selects the entity itself rather than a property. The predicate
                // therefore receives the cast UploadLegalDocument as its only argument.
                RuleFor(model => (UploadLegalDocument)model).Cascade(CascadeMode.StopOnFirstFailure).Must(IsEntityyExist).WithMessage("Entity not exist");
            });
        }

        private bool IsEntityyExist(UploadLegalDocument arg)
        {
            return true;
        }

        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
