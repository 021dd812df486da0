/*
 * Validates EventCategory entities. Its two rules are active only when the object's exact runtime
 * type is EventCategory. One rule requires the security context to carry a user id, and the other
 * requires CategoryName to be neither null nor empty. IsSatisfiedby delegates to Validate and
 * returns both outcomes together, so a nameless category from an anonymous caller gets two errors.
 */
using FluentValidation;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.GalriDor;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.SmartCity.GalriDor
{
    public class IsValidEventCategory : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger zalvalorLogger;
        private readonly SecurityContext siteToken;

        public IsValidEventCategory(IValidationRepository validationRepository, ISimpleLogger zalvalorLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.zalvalorLogger = zalvalorLogger;
            this.siteToken = siteToken;

            // The exact type test means a derived class of EventCategory is not checked by these
            // rules.
            When(model => model.GetType() == typeof(EventCategory), () =>
            {
                RuleFor(model => ((EventCategory)model).CategoryName).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(IsLoginUser)
                    .WithMessage("You are not LoggedIn user");

                RuleFor(model => ((EventCategory)model).CategoryName).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(IsNotNullOrEmpty)
                    .WithMessage("Event Category Name is Required.");
            });
        }

        /// <summary>
        /// Only null and the empty string are rejected; whitespace counts as a name.
        /// </summary>
        private bool IsNotNullOrEmpty(string arg)
        {
            return !string.IsNullOrEmpty(arg);
        }

        /// <summary>
        /// Decided solely by the context's UserId, independent of the category being validated.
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
