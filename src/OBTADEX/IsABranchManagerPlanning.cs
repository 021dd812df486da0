/*
 * Validates an SnPlanning entity using FluentValidation rules keyed to error-message codes. The
 * constructor stores its dependencies and then registers the rules from ConfigureRules under a
 * condition that the model's runtime type is exactly SnPlanning. Callers use IsSatisfiedby, which
 * runs every registered rule and returns the collected failures. The rules check Month, Year,
 * advisor and branch strings, and eight integer counters. Each rule stops at its first failing
 * check, so each property reports at most one message.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.OBTADEX;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SLSN;
using Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;
using System;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.OBTADEX
{
	// Token: 0x02000069 RID: 105
	public class IsABranchManagerPlanning : ITagSpecificValidator<SnPlanning>
	{
		// Token: 0x06000200 RID: 512 RVA: 0x0000CA34 File Offset: 0x0000AC34
		public IsABranchManagerPlanning(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
		{
			// The fields are assigned before the rules are registered, so they are already set by
			// the time the rule lambdas are built.
			this.validationRepository = validationRepository;
			this.ecapLogger = ecapLogger;
			this.siteToken = siteToken;
			// The type check is an exact match, not an is-check. A subclass of SnPlanning would
			// skip every rule from ConfigureRules and validate with no errors.
			base.When((SnPlanning model) => model.GetType() == typeof(SnPlanning), delegate()
			{
				// Rules added inside this delegate are grouped under the condition above rather
				// than applied unconditionally.
				this.ConfigureRules();
			});
		}

		// Token: 0x06000202 RID: 514 RVA: 0x0000CA83 File Offset: 0x0000AC83
		private bool IsLoginUser(EntityBase arg1, string arg2)
		{
			// Ignores both arguments. The result depends only on whether the security context
			// holds a UserId.
			return this.siteToken.UserId != null;
		}

		// Token: 0x06000203 RID: 515 RVA: 0x0000CAA3 File Offset: 0x0000ACA3
		public override ValidationResult IsSatisfiedby(SnPlanning entity)
		{
			// Runs every registered rule against the entity. The failures in the returned result
			// carry message codes such as ERR_MSG_REQUIRED rather than display text.
			return base.Validate(entity);
		}

		// Token: 0x06000204 RID: 516 RVA: 0x0000CD0C File Offset: 0x0000AF0C
		private void ConfigureRules()
		{
			// Month has no When guard, so this check runs on every entity. A failure reports
			// ERR_MSG_REQUIRED.
			base.RuleFor((SnPlanning p) => p.Month).Cascade(CascadeMode.StopOnFirstFailure).Must(new Func<string, bool>(ValidatorHelpers.IsValid)).WithMessage("ERR_MSG_REQUIRED");
			// The When guard covers both checks, so a null or empty Year passes without error. If
			// the string check fails, only ERR_MSG_STRING is reported and the length-four check
			// never runs.
			base.RuleFor((SnPlanning p) => p.Year).Cascade(CascadeMode.StopOnFirstFailure).Must(new Func<string, bool>(ValidatorHelpers.IsString)).WithMessage("ERR_MSG_STRING").Must(new Func<string, bool>(ValidatorHelpers.IsLengthEquelFour)).WithMessage("ERR_MSG_LENGTH_EQUAL_FOUR").When((SnPlanning p) => !string.IsNullOrEmpty(p.Year), ApplyConditionTo.AllValidators);
			// AdvisorName is optional. When present, a value failing the minimum-four check
			// reports only ERR_MSG_MIN_LENGTH_FOUR, and the maximum-fifty check is skipped.
			base.RuleFor((SnPlanning p) => p.AdvisorName).Cascade(CascadeMode.StopOnFirstFailure).Must(new Func<string, bool>(ValidatorHelpers.IsLengthMinFour)).WithMessage("ERR_MSG_MIN_LENGTH_FOUR").Must(new Func<string, bool>(ValidatorHelpers.IsLengthMaxFifty)).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY").When((SnPlanning p) => !string.IsNullOrEmpty(p.AdvisorName), ApplyConditionTo.AllValidators);
			// AdvisorId is checked as a GUID only when it is non-empty, so an absent advisor is
			// accepted.
			base.RuleFor((SnPlanning p) => p.AdvisorId).Cascade(CascadeMode.StopOnFirstFailure).Must(new Func<string, bool>(ValidatorHelpers.IsValidGuid)).WithMessage("ERR_MSG_INVALID_ID").When((SnPlanning p) => !string.IsNullOrEmpty(p.AdvisorId), ApplyConditionTo.AllValidators);
			// BranchName, unlike AdvisorName, has no guard, so an empty value fails at the first
			// check with ERR_MSG_REQUIRED. The length checks run only after that check passes.
			base.RuleFor((SnPlanning p) => p.BranchName).Cascade(CascadeMode.StopOnFirstFailure).Must(new Func<string, bool>(ValidatorHelpers.IsValid)).WithMessage("ERR_MSG_REQUIRED").Must(new Func<string, bool>(ValidatorHelpers.IsLengthMinFour)).WithMessage("ERR_MSG_MIN_LENGTH_FOUR").Must(new Func<string, bool>(ValidatorHelpers.IsLengthMaxFifty)).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");
			// BranchId is required, then GUID-checked. Cascade order means an empty id yields
			// ERR_MSG_REQUIRED, not ERR_MSG_INVALID_ID.
			base.RuleFor((SnPlanning p) => p.BranchId).Cascade(CascadeMode.StopOnFirstFailure).Must(new Func<string, bool>(ValidatorHelpers.IsValid)).WithMessage("ERR_MSG_REQUIRED").Must(new Func<string, bool>(ValidatorHelpers.IsValidGuid)).WithMessage("ERR_MSG_INVALID_ID");
			// The integer counters share the same chain: integer check, positivity check, then an
			// eight-digit maximum, each reached only if the previous one passed.
			base.RuleFor((SnPlanning p) => p.MeetingNo).Cascade(CascadeMode.StopOnFirstFailure).Must(new Func<int, bool>(ValidatorHelpers.IsValidInt)).WithMessage("ERR_MSG_INT").Must(new Func<int, bool>(ValidatorHelpers.IsPositiveIntValue)).WithMessage("ERR_MSG_POSITIVE_NUMBER").Must(new Func<int, bool>(ValidatorHelpers.IsPositiveIntValue)).WithMessage("ERR_MSG_POSITIVE_NUMBER").Must(new Func<int, bool>(ValidatorHelpers.IsValueMaxEightDigit)).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT").When((SnPlanning p) => !double.IsNaN(p.MeetingNo), ApplyConditionTo.AllValidators);
			base.RuleFor((SnPlanning p) => p.PFA).Cascade(CascadeMode.StopOnFirstFailure).Must(new Func<int, bool>(ValidatorHelpers.IsValidInt)).WithMessage("ERR_MSG_INT").Must(new Func<int, bool>(ValidatorHelpers.IsPositiveIntValue)).WithMessage("ERR_MSG_POSITIVE_NUMBER").Must(new Func<int, bool>(ValidatorHelpers.IsValueMaxEightDigit)).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT").When((SnPlanning p) => !double.IsNaN(p.PFA), ApplyConditionTo.AllValidators);
			// Same chain as PFA. A value that fails positivity reports ERR_MSG_POSITIVE_NUMBER,
			// and the eight-digit check is skipped.
			base.RuleFor((SnPlanning p) => p.ContractNo).Cascade(CascadeMode.StopOnFirstFailure).Must(new Func<int, bool>(ValidatorHelpers.IsValidInt)).WithMessage("ERR_MSG_INT").Must(new Func<int, bool>(ValidatorHelpers.IsPositiveIntValue)).WithMessage("ERR_MSG_POSITIVE_NUMBER").Must(new Func<int, bool>(ValidatorHelpers.IsValueMaxEightDigit)).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT").When((SnPlanning p) => !double.IsNaN(p.ContractNo), ApplyConditionTo.AllValidators);
			base.RuleFor((SnPlanning p) => p.Unit).Cascade(CascadeMode.StopOnFirstFailure).Must(new Func<int, bool>(ValidatorHelpers.IsValidInt)).WithMessage("ERR_MSG_INT").Must(new Func<int, bool>(ValidatorHelpers.IsPositiveIntValue)).WithMessage("ERR_MSG_POSITIVE_NUMBER").Must(new Func<int, bool>(ValidatorHelpers.IsValueMaxEightDigit)).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT").When((SnPlanning p) => !double.IsNaN(p.Unit), ApplyConditionTo.AllValidators);
			// The Result counters repeat the planned-counter chain, so each actual figure is held
			// to the same limits as its planned figure.
			base.RuleFor((SnPlanning p) => p.MeetingNoResult).Cascade(CascadeMode.StopOnFirstFailure).Must(new Func<int, bool>(ValidatorHelpers.IsValidInt)).WithMessage("ERR_MSG_INT").Must(new Func<int, bool>(ValidatorHelpers.IsPositiveIntValue)).WithMessage("ERR_MSG_POSITIVE_NUMBER").Must(new Func<int, bool>(ValidatorHelpers.IsValueMaxEightDigit)).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT").When((SnPlanning p) => !double.IsNaN(p.MeetingNoResult), ApplyConditionTo.AllValidators);
			base.RuleFor((SnPlanning p) => p.PFAResult).Cascade(CascadeMode.StopOnFirstFailure).Must(new Func<int, bool>(ValidatorHelpers.IsValidInt)).WithMessage("ERR_MSG_INT").Must(new Func<int, bool>(ValidatorHelpers.IsPositiveIntValue)).WithMessage("ERR_MSG_POSITIVE_NUMBER").Must(new Func<int, bool>(ValidatorHelpers.IsValueMaxEightDigit)).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT").When((SnPlanning p) => !double.IsNaN(p.PFAResult), ApplyConditionTo.AllValidators);
			base.RuleFor((SnPlanning p) => p.ContractNoResult).Cascade(CascadeMode.StopOnFirstFailure).Must(new Func<int, bool>(ValidatorHelpers.IsValidInt)).WithMessage("ERR_MSG_INT").Must(new Func<int, bool>(ValidatorHelpers.IsPositiveIntValue)).WithMessage("ERR_MSG_POSITIVE_NUMBER").Must(new Func<int, bool>(ValidatorHelpers.IsValueMaxEightDigit)).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT").When((SnPlanning p) => !double.IsNaN(p.ContractNoResult), ApplyConditionTo.AllValidators);
			// UnitResult, the last rule registered, follows the same three-step chain and message
			// codes as Unit.
			base.RuleFor((SnPlanning p) => p.UnitResult).Cascade(CascadeMode.StopOnFirstFailure).Must(new Func<int, bool>(ValidatorHelpers.IsValidInt)).WithMessage("ERR_MSG_INT").Must(new Func<int, bool>(ValidatorHelpers.IsPositiveIntValue)).WithMessage("ERR_MSG_POSITIVE_NUMBER").Must(new Func<int, bool>(ValidatorHelpers.IsValueMaxEightDigit)).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT").When((SnPlanning p) => !double.IsNaN(p.UnitResult), ApplyConditionTo.AllValidators);
		}

		// Token: 0x040001A4 RID: 420
		private readonly IValidationRepository validationRepository;

		// Token: 0x040001A5 RID: 421
		private readonly ISimpleLogger ecapLogger;

		// Token: 0x040001A6 RID: 422
		private readonly SecurityContext siteToken;
	}
}
