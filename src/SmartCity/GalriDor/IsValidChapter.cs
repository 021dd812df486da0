/*
 * Validates Chapter entities. Both rules sit inside a When guard, so they apply only when the
 * runtime type is exactly Chapter. The first rule requires a user id on the security context, and
 * the second requires a non-empty ChapterName. IsSatisfiedby returns the result of Validate.
 */
using FluentValidation;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.GalriDor;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.SmartCity.GalriDor
{
    public class IsValidChapter : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger zalvalorLogger;
        private readonly SecurityContext siteToken;

        public IsValidChapter(IValidationRepository validationRepository, ISimpleLogger zalvalorLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.zalvalorLogger = zalvalorLogger;
            this.siteToken = siteToken;

            // Compares with GetType equality rather than an is check, so subclasses and all other
            // entity types skip both rules and get a result with no errors.
            When(model => model.GetType() == typeof(Chapter), () =>
            {
                RuleFor(model => ((Chapter)model).ChapterName).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(IsLoginUser)
                    .WithMessage("You are not LoggedIn user");

                RuleFor(model => ((Chapter)model).ChapterName).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(IsNotNullOrEmpty)
                    .WithMessage("Chapter Name is Required.");
            });
        }

        /// <summary>
        /// null and "" fail, while a name made only of spaces, such as " ", passes because no
        /// trimming is done.
        /// </summary>
        private bool IsNotNullOrEmpty(string arg)
        {
            return !string.IsNullOrEmpty(arg);
        }

        /// <summary>
        /// Passes for any value of the name; it checks only that UserId on the context is not null.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.UserId != null;
        }

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
