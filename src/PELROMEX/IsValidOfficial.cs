/*
 * Validates an Official entity by requiring a non-blank OfficialId, and returns the
 * FluentValidation result through IsSatisfiedby. The rule is attached in the constructor behind an
 * exact-type check.
 */
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PELROMEX;
using FluentValidation;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PELROMEX
{
    public class IsValidOfficial : ITagSpecificValidator
    {
        #region Members

        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger zalvalorLogger;
        private readonly SecurityContext siteToken;

        #endregion

        public IsValidOfficial(IValidationRepository validationRepository, ISimpleLogger zalvalorLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.zalvalorLogger = zalvalorLogger;
            this.siteToken = siteToken;

            // Only an entity whose runtime type is exactly Official gets the rule; any other
            // entity comes back with no errors.
            When(model => model.GetType() == typeof(Official), Rules);
        }

        #region Private Methods

        /// <summary>
        /// Null, empty and whitespace-only strings all fail, so an empty OfficialId is rejected the
        /// same as a null one.
        /// </summary>
        private bool IsNotEmpty(string arg)
        {
            return !string.IsNullOrWhiteSpace(arg);
        }

        #endregion

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }

        private void Rules()
        {

            // The cast runs only after the type condition has matched, and a failure is reported
            // on OfficialId with the key below.
            RuleFor(model => ((Official)model).OfficialId).Cascade(CascadeMode.StopOnFirstFailure)
 .Must(IsNotEmpty).WithMessage("PELROMEX.OFFICIAL.INVALID");
        }
    }
}
