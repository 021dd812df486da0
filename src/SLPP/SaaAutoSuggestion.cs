/*
 * Blocks creating an AutoSuggestionTag when a stored tag already has the same name. The
 * constructor registers a rule for entities whose runtime type is exactly AutoSuggestionTag. That
 * rule validates the whole entity through itemExists, which queries the validation repository, and
 * IsSatisfiedby runs it via Validate. Other entity types pass unchecked.
 */
namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.SLPP
{
    using FluentValidation.Results;
    using Dalsalix.Zalvalor.Entity;
    using Dalsalix.Zalvalor.TagValidator;
    using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SAA;
    using Dalsalix.Zalvalor.Infrastructure;

    using FluentValidation;

    public class SaaAutoSuggestion : ITagSpecificValidator
    {
        private readonly SecurityContext siteToken;
        private readonly ISimpleLogger zalvalorLogger;
        private readonly IValidationRepository validationRepository;

        public SaaAutoSuggestion(IValidationRepository validationRepository, ISimpleLogger zalvalorLogger, SecurityContext siteToken)
        {
            this.siteToken = siteToken;
            this.zalvalorLogger = zalvalorLogger;
            this.validationRepository = validationRepository;

            When(model => model.GetType() == typeof(AutoSuggestionTag), () =>
            {
                // The rule targets the entity itself, so the single-argument Must overload
                // receives the tag.
                RuleFor(model => ((AutoSuggestionTag)model)).Cascade(CascadeMode.StopOnFirstFailure).Must(itemExists)
                    .WithMessage("Tag for this specific category already exists.");
            });
        }

        private bool itemExists(EntityBase arg1)
        {
            var tag = arg1 as AutoSuggestionTag;
            // Lowercases the name and searches the "NameMirror" property, so "Finance" is looked
            // up as "finance". Any match makes the method return false and the rule fails.
            var item = (AutoSuggestionTag)validationRepository.GetFullItemByPropertyName(tag.Name.ToLower(), "AutoSuggestionTag", typeof(AutoSuggestionTag), "NameMirror");

            return item == null;
        }

        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
