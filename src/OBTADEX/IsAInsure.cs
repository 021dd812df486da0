/*
 * Validates Insure records with FluentValidation rules, and IsSatisfiedby runs them through
 * Validate. The constructor stores its three dependencies and registers every property rule inside
 * one When block. That block matches only when the model's runtime type is exactly Insure, so an
 * instance of a derived type gets no property checks. Every rule cascades with StopOnFirstFailure,
 * so each property reports at most one message, namely the first failing check in its chain. Most
 * rules are guarded so that an absent value (a null or empty string, a date without a value, a NaN
 * number) is skipped. Title and PremiumAmount have no guard and are checked on every Insure.
 */
using FluentValidation;
using Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.OBTADEX;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.TagValidator;
using Dalsalix.Zalvalor.Infrastructure;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.OBTADEX
{
    /// <summary>
    /// Tag-specific validator for Insure whose rule set is built in the constructor; results carry
    /// message keys such as ERR_MSG_REQUIRED rather than display text.
    /// </summary>
    public class IsAInsure : ITagSpecificValidator<Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.OBTADEX.Insure>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        /// <summary>
        /// Read by IsLoginUser, which only looks at whether UserId is set.
        /// </summary>
        private readonly Dalsalix.Zalvalor.Infrastructure.SecurityContext siteToken;

        public IsAInsure(IValidationRepository validationRepository, ISimpleLogger ecapLogger, Dalsalix.Zalvalor.Infrastructure.SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;
            // The exact type comparison is stricter than an is-check, so a subclass of Insure
            // fails this condition and none of the rules below run for it. The cast to object
            // makes GetType report the model's real runtime type.
            this.When(model => ((object)model).GetType() == typeof(Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.OBTADEX.Insure), () =>
            {
                // Title is unguarded, so the required check comes first. If it fails,
                // StopOnFirstFailure stops the chain and only ERR_MSG_REQUIRED is reported, never
                // the length messages as well.
                RuleFor(p => p.Title).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE").Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");
                  // The trailing When covers the whole chain, so a null or empty ContractNumber
                  // produces no error at all. The min-length check therefore only ever sees
                  // non-empty text.
                  RuleFor(p=>p.ContractNumber).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE").Must(ValidatorHelpers.IsLengthMaxThirty).WithMessage("ERR_MSG_MAX_LENGTH_THIRTY").When(p=> !string.IsNullOrEmpty(p.ContractNumber));  
                // A date that has no value is skipped, so only a supplied StartDate is checked as
                // a valid date.
                RuleFor(p => p.StartDate).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValidDateTime).WithMessage("ERR_MSG_INVALID_DATE").When(p => p.StartDate.HasValue);
                RuleFor(p => p.EndDate).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValidDateTime).WithMessage("ERR_MSG_INVALID_DATE").When(p => p.EndDate.HasValue);
                
                // A NaN value is treated as absent and skipped. Any other value is checked against
                // the lower bound first, so a value failing both bounds reports
                // ERR_MSG_MINIMUM_VALUE_ZERO.
                RuleFor(p => p.MaturityBenefits).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO").Must(ValidatorHelpers.IsValueMaxSixDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_SIX_DIGIT").When(p =>!double.IsNaN(p.MaturityBenefits));
                RuleFor(p=>p.PremiumFrequency).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE").Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY").When(p=> !string.IsNullOrEmpty(p.PremiumFrequency));
                
                // PremiumAmount has no guard, so it is checked on every Insure. The order is
                // required, then minimum ten, then six-digit maximum, and only the first failure
                // is reported.
                RuleFor(p => p.PremiumAmount).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsValueMinTen).WithMessage("ERR_MSG_MINIMUM_VALUE_TEN").Must(ValidatorHelpers.IsValueMaxSixDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_SIX_DIGIT");
                RuleFor(p=>p.Provider).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE").Must(ValidatorHelpers.IsLengthMaxThirty).WithMessage("ERR_MSG_MAX_LENGTH_THIRTY").When(p=> !string.IsNullOrEmpty(p.Provider));
                RuleFor(p=>p.Source).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE").Must(ValidatorHelpers.IsLengthMaxThirty).WithMessage("ERR_MSG_MAX_LENGTH_THIRTY").When(p=> !string.IsNullOrEmpty(p.Source));
                RuleFor(p=>p.ConnectedAsset).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValidGuid).WithMessage("ERR_MSG_INVALID_ID").When(p=> !string.IsNullOrEmpty(p.ConnectedAsset));
                RuleFor(p=>p.PersonId).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValidGuid).WithMessage("ERR_MSG_INVALID_ID").When(p=> !string.IsNullOrEmpty(p.PersonId));
                
                RuleFor(p=>p.Term).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE").Must(ValidatorHelpers.IsLengthMaxThirty).WithMessage("ERR_MSG_MAX_LENGTH_THIRTY").When(p=> !string.IsNullOrEmpty(p.Term));
                // Notes is optional, but a non-empty value goes through the ten-character minimum.
                // An empty string skips every check here.
                RuleFor(p=>p.Notes).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsLengthMinTen).WithMessage("ERR_MSG_MIN_LENGTH_TEN").Must(ValidatorHelpers.IsLengthMaxTwoFifty).WithMessage("ERR_MSG_MAX_LENGTH_TWO_FIFTY").When(p=> !string.IsNullOrEmpty(p.Notes));
                
                // PaidTillDate is a double and uses the same NaN guard as the other numeric
                // fields. It gets a larger upper bound, checked after the lower bound.
                RuleFor(p => p.PaidTillDate).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO").Must(ValidatorHelpers.IsValueMaxEighteenDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHTEEN_DIGIT").When(p =>!double.IsNaN(p.PaidTillDate));
                RuleFor(p => p.PaymentDate).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValidDateTime).WithMessage("ERR_MSG_INVALID_DATE").When(p => p.PaymentDate.HasValue);
                
                RuleFor(p=>p.ProductPartnerDescription).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE").Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY").When(p=> !string.IsNullOrEmpty(p.ProductPartnerDescription));
                RuleFor(p=>p.Vunr).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE").Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY").When(p=> !string.IsNullOrEmpty(p.Vunr));
                RuleFor(p=>p.Status).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE").Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY").When(p=> !string.IsNullOrEmpty(p.Status));
                // GrossPremium and NetPremium follow the same NaN-guarded pattern: the lower bound
                // first, then the IsValueMaxEightDigit bound.
                RuleFor(p => p.GrossPremium).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO").Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_SIX_DIGIT").When(p =>!double.IsNaN(p.GrossPremium));
                RuleFor(p => p.NetPremium).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO").Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_SIX_DIGIT").When(p =>!double.IsNaN(p.NetPremium));
 
            });
        }

        /// <summary>
        /// Returns true when the security context holds a user id. Both arguments are ignored, so
        /// the result depends on siteToken alone.
        /// </summary>
        bool IsLoginUser(EntityBase arg1, string arg2) {
            return siteToken.UserId != null;
        }

        /// <summary>
        /// Runs the rules registered in the constructor against the entity and returns their
        /// combined ValidationResult, which holds one failure per property at most.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.OBTADEX.Insure entity)
        {
            return this.Validate(entity);
        }
    }
}
