/*
 * Validates an SnPlanning entity against FluentValidation rules that are registered once in the
 * constructor and applied each time IsSatisfiedby passes the entity to Validate. All rules sit
 * inside one condition on the entity's exact runtime type. Text and identifier fields get
 * required, length or Guid checks. The numeric fields are checked only when they are not NaN. Each
 * property stops at its first failing check. The stored security context is read only by a helper
 * that reports whether a user id is present.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SLSN;
using Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;
using System;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.OBTADEX
{
    /// <summary>
    /// Although declared against ITagSpecificValidator, the class calls When, RuleFor and Validate
    /// and overrides IsSatisfiedby, so that base type supplies the rule machinery used here.
    /// </summary>
    public class IsAAdvisorPlanning : ITagSpecificValidator<SnPlanning>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        /// <summary>
        /// Only IsLoginUser reads this context, to see whether UserId is set.
        /// </summary>
        private readonly SecurityContext siteToken;

        /// <summary>
        /// Rules are built here once, so every later call to IsSatisfiedby reuses the same rule
        /// set; changing a rule means changing this constructor.
        /// </summary>
        public IsAAdvisorPlanning(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            // Using GetType equality rather than an is check means an instance of a type derived
            // from SnPlanning runs none of these rules and validates with no failures.
            When(model => model.GetType() == typeof(SnPlanning), () =>
            {

                // Month has a single check, so its only possible failure is ERR_MSG_REQUIRED.
                RuleFor(p => p.Month)
               .Cascade(CascadeMode.StopOnFirstFailure)
               .Must(p => p.IsValid()).WithMessage("ERR_MSG_REQUIRED");


                // The trailing When covers every check in this chain, so a null or empty Year
                // yields no error at all; with StopOnFirstFailure, a Year failing IsString reports
                // only ERR_MSG_STRING and the length check is not called.
                RuleFor(p => p.Year).Cascade(CascadeMode.StopOnFirstFailure)
                  .Must(p => p.IsString()).WithMessage("ERR_MSG_STRING")
                  .Must(p => p.IsLengthEquelFour()).WithMessage("ERR_MSG_LENGTH_EQUAL_FOUR")
                  .When(p => !string.IsNullOrEmpty(p.Year));


                // Checks run in order and stop at the first failure: if IsLengthMinFour fails,
                // only ERR_MSG_MIN_LENGTH_FOUR is reported and IsLengthMaxFifty is not called.
                // BranchName below follows the same chain.
                RuleFor(p => p.AdvisorName).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(p => p.IsValid()).WithMessage("ERR_MSG_REQUIRED")
                    .Must(p => p.IsLengthMinFour()).WithMessage("ERR_MSG_MIN_LENGTH_FOUR")
                    .Must(p => p.IsLengthMaxFifty()).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");

                // The required check comes first, so a value failing it reports ERR_MSG_REQUIRED
                // instead of ERR_MSG_INVALID_ID; BranchId repeats this pattern.
                RuleFor(p => p.AdvisorId).Cascade(CascadeMode.StopOnFirstFailure)
                     .Must(p => p.IsValid()).WithMessage("ERR_MSG_REQUIRED")
                     .Must(p => p.IsValidGuid()).WithMessage("ERR_MSG_INVALID_ID");

                RuleFor(p => p.BranchName).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(p => p.IsValid()).WithMessage("ERR_MSG_REQUIRED")
                    .Must(p => p.IsLengthMinFour()).WithMessage("ERR_MSG_MIN_LENGTH_FOUR")
                    .Must(p => p.IsLengthMaxFifty()).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");

                RuleFor(p => p.BranchId).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(p => p.IsValid()).WithMessage("ERR_MSG_REQUIRED")
                    .Must(p => p.IsValidGuid()).WithMessage("ERR_MSG_INVALID_ID");

                // NaN marks the value as not supplied, because the When applies to all checks in
                // the chain and NaN therefore produces no error. Any other value must pass the
                // int, positive and eight-digit checks in that order, and only the first failure
                // is reported.
                RuleFor(p => p.MeetingNo).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(p => p.IsValidInt()).WithMessage("ERR_MSG_INT")
                    .Must(p => p.IsPositiveIntValue()).WithMessage("ERR_MSG_POSITIVE_NUMBER")
                    .Must(p => p.IsPositiveIntValue()).WithMessage("ERR_MSG_POSITIVE_NUMBER")
                    .Must(p => p.IsValueMaxEightDigit()).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT")
                    .When(p => !Double.IsNaN(p.MeetingNo));

                // PFA and the numeric fields after it, including the Result fields, repeat the
                // MeetingNo chain, each skipped entirely when its own value is NaN.
                RuleFor(p => p.PFA).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(p => p.IsValidInt()).WithMessage("ERR_MSG_INT")
                    .Must(p => p.IsPositiveIntValue()).WithMessage("ERR_MSG_POSITIVE_NUMBER")
                    .Must(p => p.IsValueMaxEightDigit()).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT")
                    .When(p => !Double.IsNaN(p.PFA));

                RuleFor(p => p.ContractNo).Cascade(CascadeMode.StopOnFirstFailure)
                     .Must(p => p.IsValidInt()).WithMessage("ERR_MSG_INT")
                    .Must(p => p.IsPositiveIntValue()).WithMessage("ERR_MSG_POSITIVE_NUMBER")
                    .Must(p => p.IsValueMaxEightDigit()).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT")
                    .When(p => !Double.IsNaN(p.ContractNo));

                RuleFor(p => p.Unit).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(p => p.IsValidInt()).WithMessage("ERR_MSG_INT")
                    .Must(p => p.IsPositiveIntValue()).WithMessage("ERR_MSG_POSITIVE_NUMBER")
                    .Must(p => p.IsValueMaxEightDigit()).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT")
                    .When(p => !Double.IsNaN(p.Unit));


                RuleFor(p => p.MeetingNoResult).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(p => p.IsValidInt()).WithMessage("ERR_MSG_INT")
                    .Must(p => p.IsPositiveIntValue()).WithMessage("ERR_MSG_POSITIVE_NUMBER")
                    .Must(p => p.IsValueMaxEightDigit()).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT")
                    .When(p => !Double.IsNaN(p.MeetingNoResult));


                RuleFor(p => p.PFAResult).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(p => p.IsValidInt()).WithMessage("ERR_MSG_INT")
                    .Must(p => p.IsPositiveIntValue()).WithMessage("ERR_MSG_POSITIVE_NUMBER")
                    .Must(p => p.IsValueMaxEightDigit()).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT")
                    .When(p => !Double.IsNaN(p.PFAResult));

                RuleFor(p => p.ContractNoResult).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(p => p.IsValidInt()).WithMessage("ERR_MSG_INT")
                    .Must(p => p.IsPositiveIntValue()).WithMessage("ERR_MSG_POSITIVE_NUMBER")
                    .Must(p => p.IsValueMaxEightDigit()).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT")
                    .When(p => !Double.IsNaN(p.ContractNoResult));


                RuleFor(p => p.UnitResult).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(p => p.IsValidInt()).WithMessage("ERR_MSG_INT")
                    .Must(p => p.IsPositiveIntValue()).WithMessage("ERR_MSG_POSITIVE_NUMBER")
                    .Must(p => p.IsValueMaxEightDigit()).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT")
                    .When(p => !Double.IsNaN(p.UnitResult));



            });
        }


        /// <summary>
        /// Ignores both arguments and answers only whether the security context holds a user id.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.UserId != null;
        }

        /// <summary>
        /// Entry point for callers: runs every rule registered in the constructor against the
        /// entity and returns the resulting ValidationResult, which has no failures only when no
        /// rule failed.
        /// </summary>
        public override ValidationResult IsSatisfiedby(SnPlanning entity)
        {
            return Validate(entity);
        }



    }
}
