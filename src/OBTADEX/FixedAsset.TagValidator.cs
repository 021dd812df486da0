/*
 * Defines a FluentValidation validator that checks a fixed-asset entity's fields and whether the
 * current security context has a user. The constructor stores its dependencies and registers every
 * rule inside one type condition. Callers go through IsSatisfiedby, which runs Validate over all
 * registered rules and returns the collected failures. Each rule stops at its first failing check,
 * so a property reports at most one message per rule.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SLSN;
using Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.OBTADEX
{
    internal class IsAFixedAsset : ITagSpecificValidator<Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SLSN.FixedAsset>
    {

        #region Fields

        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        /// <summary>
        /// Read by IsLoginUser on every validation, so the user is whatever this context holds at
        /// validation time, not at construction.
        /// </summary>
        private readonly SecurityContext siteToken;

        #endregion Fields


        #region Constructor

        public IsAFixedAsset(
            IValidationRepository validationRepository,
            ISimpleLogger ecapLogger,
            SecurityContext siteToken)
        {

            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            // FluentValidation runs PerformSpecificValidations here, once, and attaches this
            // condition to every rule it adds. The exact type comparison means an instance of a
            // subclass passes with no failures.
            When(model => model.GetType() == typeof(FixedAsset), PerformSpecificValidations);
        }

        #endregion Constructor

        #region Validations

        /// <summary>
        /// Ignores both the entity and the property value and checks only the context's UserId, so
        /// any non-null UserId passes.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.UserId != null;
        }

        #endregion Validation

        #region IValidator Impl

        /// <summary>
        /// Returns one ValidationResult holding the failures from all rules; an entity that fails
        /// the type condition yields an empty, valid result.
        /// </summary>
        public override ValidationResult IsSatisfiedby(Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SLSN.FixedAsset entity)
        {
            return Validate(entity);
        }

        #endregion IValidator Impl

        #region Private Methods

        private void PerformSpecificValidations()
        {
            // Hooks the login check onto Name so its failure is reported under that property. It
            // is a separate rule from the Name checks below, so both can fail in one run.
            RuleFor(model => model.Name)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsLoginUser).WithMessage("You are not logged in user");

            // StopOnFirstFailure means a null PersonId reports only ERR_MSG_REQUIRED, and the GUID
            // check runs only on values that passed the first two checks.
            RuleFor(p => p.PersonId)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(cp => cp.IsValid())
                .WithMessage("ERR_MSG_REQUIRED")
                .Must(cp => cp.IsString())
                .WithMessage("ERR_MSG_STRING")
                .Must(cp => cp.IsValidGuid())
                .WithMessage("ERR_MSG_GUID_STRING");

            RuleFor(p => p.Name)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(cp => cp.IsValid())
                .WithMessage("ERR_MSG_REQUIRED")
                .Must(cp => cp.IsString())
                .WithMessage("ERR_MSG_STRING")
                .Must(cp => cp.IsLengthMinOne())
                .WithMessage("ERR_MSG_MIN_LENGTH_ONE");
            
            RuleFor(p => p.Type)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(cp => cp.IsValid())
                .WithMessage("ERR_MSG_REQUIRED")
                .Must(cp => cp.IsString())
                .WithMessage("ERR_MSG_STRING")
                .Must(cp => cp.IsLengthMinOne())
                .WithMessage("ERR_MSG_MIN_LENGTH_ONE");

            RuleFor(p => p.Ownership)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(cp => cp.IsValid())
                .WithMessage("ERR_MSG_REQUIRED")
                .Must(cp => cp.IsString())
                .WithMessage("ERR_MSG_STRING")
                .Must(cp => cp.IsLengthMinOne())
                .WithMessage("ERR_MSG_MIN_LENGTH_ONE");

          
            // Required and must pass the double and positive checks in that order; a missing value
            // reports only ERR_MSG_REQUIRED.
            RuleFor(p => p.AssetValue)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(cp => cp.IsValid())
                .WithMessage("ERR_MSG_REQUIRED")
                .Must(cp => cp.IsValidDouble())
                .WithMessage("ERR_MSG_DOUBLE")
                .Must(cp => cp.IsPositiveValue())
                .WithMessage("ERR_MSG_POSITIVE_NUMBER");
          
            // The trailing When covers the whole chain, so a null date is optional and only a
            // present one is checked.
            RuleFor(p => p.AssetValueDate)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(cp => cp.IsValidDateTime())
                .WithMessage("ERR_MSG_VALID_DATE")
                .When(p => p.AssetValueDate != null);
           
            // NaN is treated as "no value" and skips both checks; any other number, including
            // infinity, goes through them.
            RuleFor(p => p.CurrentValue)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(cp => cp.IsValidDouble())
                .WithMessage("ERR_MSG_DOUBLE")
                .Must(cp => cp.IsPositiveValue())
                .WithMessage("ERR_MSG_POSITIVE_NUMBER")
                .When(p => !double.IsNaN(p.CurrentValue));
           
            // Null or empty descriptions skip the rule, so only non-empty text reaches the length
            // checks.
            RuleFor(p => p.Description) 
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(cp => cp.IsLengthMinOne())
                .WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                .Must(cp => cp.IsLengthMaxTwentyFiveHundred())
                .WithMessage("ERR_MSG_MAX_LENGTH_TWENTY_FIVE_HUNDRED")
                .When(p => !string.IsNullOrEmpty(p.Description));
           
            // Null or empty notes are accepted; non-empty notes must pass the minimum check before
            // the maximum check is tried.
            RuleFor(p => p.Notes)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(cp => cp.IsLengthMinTen())
                .WithMessage("ERR_MSG_MIN_LENGTH_TEN")
                .Must(cp => cp.IsLengthMaxTwoFifty())
                .WithMessage("ERR_MSG_MAX_LENGTH_TWO_FIFTY")
                .When(p => !string.IsNullOrEmpty(p.Notes));
          
            // A null FileId is allowed; otherwise the array check must pass before each element is
            // checked as a GUID.
            RuleFor(p => p.FileId)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(cp => cp.IsValidArray())
                .WithMessage("ERR_MSG_ARRAY")
                .Must(cp => cp.IsValidGuidArray())
                .WithMessage("ERR_MSG_GUID_ARRAY")
                .When(p => p.FileId != null);
        }

        #endregion Private Methods

    }

}
