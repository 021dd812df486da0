/*
 * Rejects a Verdict whose VerdictType is null, empty or only whitespace, reporting
 * PELROMEX.VERDICT.INVALID. The rule is built in the constructor and applied by IsSatisfiedby.
 * Other entity types, including subclasses of Verdict, pass through with an empty error list.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PELROMEX;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PELROMEX
{
    public class IsValidVerdict : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger zalvalorLogger;
        private readonly SecurityContext siteToken;

        public IsValidVerdict(IValidationRepository validationRepository, ISimpleLogger zalvalorLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.zalvalorLogger = zalvalorLogger;
            this.siteToken = siteToken;

            this.When(model => model.GetType() == typeof(Verdict), () =>
            {
                // VerdictType is checked as a string for presence only, so any non-blank text such
                // as "x" passes.
                RuleFor(model => ((Verdict)model).VerdictType)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(IsNotEmpty)
                    .WithMessage("PELROMEX.VERDICT.INVALID");
            });
        }

        private bool IsNotEmpty(string arg)
        {
            return !string.IsNullOrWhiteSpace(arg);
        }

        /// <summary>
        /// Returns the FluentValidation result, whose IsValid is false exactly when the VerdictType
        /// rule failed.
        /// </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return this.Validate(entity);
        }
    }
}
