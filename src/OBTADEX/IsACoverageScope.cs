/*
 * Validates a CoverageScope with rules declared in the constructor and run by IsSatisfiedby. One
 * rule checks only that the security context carries a user id. A second rule checks Name with
 * ValidatorHelpers checks in the order required, string, minimum length.
 */
namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.OBTADEX
{
    using FluentValidation;
    using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SLSN;
    using Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow;
    using Dalsalix.Zalvalor.Entity;
    using Dalsalix.Zalvalor.Infrastructure;
    using Dalsalix.Zalvalor.TagValidator;

    internal class IsACoverageScope : ITagSpecificValidator<CoverageScope>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public IsACoverageScope(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            // An exact type match, so a subclass of CoverageScope skips both rules.
            When(model => model.GetType() == typeof(CoverageScope), () =>
            {
                // This rule is separate from the Name rule below, so both run and a missing user
                // id and an invalid Name can be reported together.
                RuleFor(model => model.Name).Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(IsLoginUser)
                        .WithMessage("You are not logged in user");
                RuleFor(p => p.Name).Cascade(CascadeMode.StopOnFirstFailure)
                       .Must(ValidatorHelpers.IsValid)
                       .WithMessage("ERR_MSG_REQUIRED")
                       .Must(ValidatorHelpers.IsString)
                        .WithMessage("ERR_MSG_STRING")
                       .Must(ValidatorHelpers.IsLengthMinOne)
                       .WithMessage("ERR_MSG_MIN_LENGTH_ONE");
            });
        }
        /// <summary>
        /// The signature fits Must's entity and property predicate, but both arguments are ignored
        /// and only siteToken.UserId decides the result.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.UserId!=null;
        }

        /// <summary>
        /// Returns Validate's result for entity.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(CoverageScope entity)
        {
            return this.Validate(entity);
        }
    }
}
