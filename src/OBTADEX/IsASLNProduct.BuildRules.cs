/*
 * Declares the field rules for an SLNProduct and runs them through FluentValidation. BuildRules
 * registers one rule per property on this validator, and IsSatisfiedby hands the entity to
 * Validate, which evaluates every registered rule and gathers all failures into one
 * ValidationResult. String properties are checked for presence and then length. Double properties
 * are checked for NaN, then against a lower bound of zero and an upper bound of
 * NoticeInvitationCardSearchCriteria.MaxLength. Each rule stops at its own first failure, but the
 * rules are independent, so one entity can yield several errors, including two on the same
 * property.
 */
namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.OBTADEX
{
    using System;
    using Core.PrimaryEntities.SLSN;
    using FluentValidation;
    using FluentValidation.Results;
    using FluentValidatorOverride;
    using Dalsalix.Zalvalor.TagValidator;
    using static MigratedFromWorkflow.ValidatorHelpers;


    /// <summary>
    /// The is a sln product.
    /// </summary>
    public partial class IsASLNProduct : ITagSpecificValidator<SLNProduct>
    {
       
        /// <summary>
        /// Called when [operation].
        /// </summary>
        /// <param name="entity">The entity.</param>
        /// <returns>Validation status</returns>
        public override ValidationResult IsSatisfiedby(SLNProduct entity)
        {
            // Validate only sees rules already registered on this instance, so BuildRules must
            // have run on it first; with no rules registered the result carries no errors.
            // Failures from every property are collected rather than stopping at the first invalid
            // property, so the whole Errors list describes the entity.
            return this.Validate(entity);
        }

        /// <summary>
        /// Rules this instance.
        /// </summary>
        private void BuildRules()
        {
            // String rule pattern repeated below: the null check comes first, and
            // StopOnFirstFailure skips the remaining checks once it fails, so HasMinLength and
            // HasMaxLength are only called on a non-null value. An empty string passes the null
            // check here. The interpolated {0} is a literal zero, so the message reads "must not
            // be less than 0".
            this.RuleFor(p => p.AdvisoryInsightType).Cascade(CascadeMode.StopOnFirstFailure).Must((_, value) => value != null).WithMessage("ERR_MSG_REQUIRED").Must((_, value) => value.HasMinLength(0)).WithMessage($"Advisory Insight Type must not be less than {0}").Must((_, value) => value.HasMaxLength(NoticeInvitationCardSearchCriteria.MaxLength)).WithMessage($"Advisory Insight Type must not exceed {NoticeInvitationCardSearchCriteria.MaxLength}");
            // Same three checks as the line above; only the minimum-length message differs, using
            // the code-style string ERR_MSG_MIN_LENGTH instead of English text.
            this.RuleFor(p => p.AdvisoryInsightPaymentOption).Cascade(CascadeMode.StopOnFirstFailure).Must((_, value) => value != null).WithMessage("ERR_MSG_REQUIRED").Must((_, value) => value.HasMinLength(0)).WithMessage($"ERR_MSG_MIN_LENGTH").Must((_, value) => value.HasMaxLength(NoticeInvitationCardSearchCriteria.MaxLength)).WithMessage($"Advisory Insight Payment Option must not exceed {NoticeInvitationCardSearchCriteria.MaxLength}");
            // Each property gets its own RuleFor chain, so a null here produces exactly one
            // ERR_MSG_REQUIRED error for this property and does not stop validation of the other
            // properties.
            this.RuleFor(p => p.AdvisoryInsightFeePayment).Cascade(CascadeMode.StopOnFirstFailure).Must((_, value) => value != null).WithMessage("ERR_MSG_REQUIRED").Must((_, value) => value.HasMinLength(0)).WithMessage($"Advisory Insight Fee Payment must not be less than {0}").Must((_, value) => value.HasMaxLength(NoticeInvitationCardSearchCriteria.MaxLength)).WithMessage($"Advisory Insight Fee Payment must not exceed {NoticeInvitationCardSearchCriteria.MaxLength}");
            // This property is checked with the same presence-and-length chain as the text fields,
            // so its bound is applied through HasMaxLength rather than through a numeric
            // comparison.
            this.RuleFor(p => p.AdvisoryPaymentMinAmount).Cascade(CascadeMode.StopOnFirstFailure).Must((_, value) => value != null).WithMessage("ERR_MSG_REQUIRED").Must((_, value) => value.HasMinLength(0)).WithMessage($"Advisory Payment Min Amount must not be less than {0}").Must((_, value) => value.HasMaxLength(NoticeInvitationCardSearchCriteria.MaxLength)).WithMessage($"Advisory Payment Min Amount  must not exceed {NoticeInvitationCardSearchCriteria.MaxLength}");
            // Checked independently of AdvisoryPaymentMinAmount; no rule in this method compares
            // these two values with each other, unlike the civil protection pair further down.
            this.RuleFor(p => p.AdvisoryPaymentMaxAmount).Cascade(CascadeMode.StopOnFirstFailure).Must((_, value) => value != null).WithMessage("ERR_MSG_REQUIRED").Must((_, value) => value.HasMinLength(0)).WithMessage($"Advisory Payment Max Amount must not be less than {0}").Must((_, value) => value.HasMaxLength(NoticeInvitationCardSearchCriteria.MaxLength)).WithMessage($"Advisory Payment Max Amount  must not exceed {NoticeInvitationCardSearchCriteria.MaxLength}");
            // The error text for this and the following string rules is shared, so a failure is
            // told apart by the property name FluentValidation attaches to it rather than by the
            // message.
            this.RuleFor(p => p.AdvisoryInsightMinLength).Cascade(CascadeMode.StopOnFirstFailure).Must((_, value) => value != null).WithMessage("ERR_MSG_REQUIRED").Must((_, value) => value.HasMinLength(0)).WithMessage($"Payment Amount must not be less than {0}").Must((_, value) => value.HasMaxLength(NoticeInvitationCardSearchCriteria.MaxLength)).WithMessage($"Payment Amount must not exceed {NoticeInvitationCardSearchCriteria.MaxLength}");

            this.RuleFor(p => p.AdvisoryInsightMaxLength).Cascade(CascadeMode.StopOnFirstFailure).Must((_, value) => value != null).WithMessage("ERR_MSG_REQUIRED").Must((_, value) => value.HasMinLength(0)).WithMessage($"Payment Amount must not be less than {0}").Must((_, value) => value.HasMaxLength(NoticeInvitationCardSearchCriteria.MaxLength)).WithMessage($"Payment Amount must not exceed {NoticeInvitationCardSearchCriteria.MaxLength}");
            // The AC, SC and CC groups each validate Name, Value and Identifier with identical
            // chains; no rule references another member of its group, so one member can fail while
            // the others pass.
            this.RuleFor(p => p.ACName).Cascade(CascadeMode.StopOnFirstFailure).Must((_, value) => value != null).WithMessage("ERR_MSG_REQUIRED").Must((_, value) => value.HasMinLength(0)).WithMessage($"Payment Amount must not be less than {0}").Must((_, value) => value.HasMaxLength(NoticeInvitationCardSearchCriteria.MaxLength)).WithMessage($"Payment Amount must not exceed {NoticeInvitationCardSearchCriteria.MaxLength}");
            this.RuleFor(p => p.ACValue).Cascade(CascadeMode.StopOnFirstFailure).Must((_, value) => value != null).WithMessage("ERR_MSG_REQUIRED").Must((_, value) => value.HasMinLength(0)).WithMessage($"Payment Amount must not be less than {0}").Must((_, value) => value.HasMaxLength(NoticeInvitationCardSearchCriteria.MaxLength)).WithMessage($"Payment Amount must not exceed {NoticeInvitationCardSearchCriteria.MaxLength}");
            this.RuleFor(p => p.ACIdentifier).Cascade(CascadeMode.StopOnFirstFailure).Must((_, value) => value != null).WithMessage("ERR_MSG_REQUIRED").Must((_, value) => value.HasMinLength(0)).WithMessage($"Payment Amount must not be less than {0}").Must((_, value) => value.HasMaxLength(NoticeInvitationCardSearchCriteria.MaxLength)).WithMessage($"Payment Amount must not exceed {NoticeInvitationCardSearchCriteria.MaxLength}");

            // Second of the three groups; the same null-then-length order applies, and an invalid
            // SCName still lets SCValue and SCIdentifier be evaluated.
            this.RuleFor(p => p.SCName).Cascade(CascadeMode.StopOnFirstFailure).Must((_, value) => value != null).WithMessage("ERR_MSG_REQUIRED").Must((_, value) => value.HasMinLength(0)).WithMessage($"Payment Amount must not be less than {0}").Must((_, value) => value.HasMaxLength(NoticeInvitationCardSearchCriteria.MaxLength)).WithMessage($"Payment Amount must not exceed {NoticeInvitationCardSearchCriteria.MaxLength}");
            this.RuleFor(p => p.SCValue).Cascade(CascadeMode.StopOnFirstFailure).Must((_, value) => value != null).WithMessage("ERR_MSG_REQUIRED").Must((_, value) => value.HasMinLength(0)).WithMessage($"Payment Amount must not be less than {0}").Must((_, value) => value.HasMaxLength(NoticeInvitationCardSearchCriteria.MaxLength)).WithMessage($"Payment Amount must not exceed {NoticeInvitationCardSearchCriteria.MaxLength}");
            this.RuleFor(p => p.SCIdentifier).Cascade(CascadeMode.StopOnFirstFailure).Must((_, value) => value != null).WithMessage("ERR_MSG_REQUIRED").Must((_, value) => value.HasMinLength(0)).WithMessage($"Payment Amount must not be less than {0}").Must((_, value) => value.HasMaxLength(NoticeInvitationCardSearchCriteria.MaxLength)).WithMessage($"Payment Amount must not exceed {NoticeInvitationCardSearchCriteria.MaxLength}");

            // Third group. The message text is fixed when BuildRules runs, since the interpolated
            // string is built then, while the Must lambda reads
            // NoticeInvitationCardSearchCriteria.MaxLength each time it validates.
            this.RuleFor(p => p.CCName).Cascade(CascadeMode.StopOnFirstFailure).Must((_, value) => value != null).WithMessage("ERR_MSG_REQUIRED").Must((_, value) => value.HasMinLength(0)).WithMessage($"Payment Amount must not be less than {0}").Must((_, value) => value.HasMaxLength(NoticeInvitationCardSearchCriteria.MaxLength)).WithMessage($"Payment Amount must not exceed {NoticeInvitationCardSearchCriteria.MaxLength}");
            this.RuleFor(p => p.CCValue).Cascade(CascadeMode.StopOnFirstFailure).Must((_, value) => value != null).WithMessage("ERR_MSG_REQUIRED").Must((_, value) => value.HasMinLength(0)).WithMessage($"Payment Amount must not be less than {0}").Must((_, value) => value.HasMaxLength(NoticeInvitationCardSearchCriteria.MaxLength)).WithMessage($"Payment Amount must not exceed {NoticeInvitationCardSearchCriteria.MaxLength}");
            this.RuleFor(p => p.CCIdentifier).Cascade(CascadeMode.StopOnFirstFailure).Must((_, value) => value != null).WithMessage("ERR_MSG_REQUIRED").Must((_, value) => value.HasMinLength(0)).WithMessage($"Payment Amount must not be less than {0}").Must((_, value) => value.HasMaxLength(NoticeInvitationCardSearchCriteria.MaxLength)).WithMessage($"Payment Amount must not exceed {NoticeInvitationCardSearchCriteria.MaxLength}");
            // Only an exact true passes; false fails, and if the property is a nullable bool a
            // null also fails because null == true is false. No WithMessage is given, so the
            // failure carries FluentValidation's default predicate message, and the cascade
            // setting has no effect with a single check.
            this.RuleFor(p => p.IsWaiverWaitingPeriodHospitalStay).Cascade(CascadeMode.StopOnFirstFailure).Must((_, value) => value == true);
            // Back to the string pattern; a whitespace-only value passes the first check, since
            // only null is rejected there.
            this.RuleFor(p => p.PaymentTime).Cascade(CascadeMode.StopOnFirstFailure).Must((_, value) => value != null).WithMessage("ERR_MSG_REQUIRED").Must((_, value) => value.HasMinLength(0)).WithMessage($"Payment Amount must not be less than {0}").Must((_, value) => value.HasMaxLength(NoticeInvitationCardSearchCriteria.MaxLength)).WithMessage($"Payment Amount must not exceed {NoticeInvitationCardSearchCriteria.MaxLength}");
            // Like the other string rules here, an empty CoverageType passes the presence check;
            // only VehicleType further down rejects empty text.
            this.RuleFor(p => p.CoverageType).Cascade(CascadeMode.StopOnFirstFailure).Must((_, value) => value != null).WithMessage("ERR_MSG_REQUIRED").Must((_, value) => value.HasMinLength(0)).WithMessage($"Payment Amount must not be less than {0}").Must((_, value) => value.HasMaxLength(NoticeInvitationCardSearchCriteria.MaxLength)).WithMessage($"Payment Amount must not exceed {NoticeInvitationCardSearchCriteria.MaxLength}");
            // Numeric rule pattern repeated below for double properties. NaN is tested first
            // because any comparison with NaN is false, so without the cascade a NaN would also
            // fail both range checks and report three errors. Example: -1 passes the NaN check and
            // fails value >= 0; 0 passes; a value above
            // NoticeInvitationCardSearchCriteria.MaxLength fails the last check. Positive infinity
            // passes the NaN check and is caught by the upper bound, negative infinity by the
            // lower bound.
            this.RuleFor(p => p.SumInsuredAccidentDisability).Cascade(CascadeMode.StopOnFirstFailure).Must((_, value) => !double.IsNaN(value)).WithMessage("ERR_MSG_REQUIRED").Must((_, value) => value >= 0).WithMessage($"Payment Amount must not be less than {0}").Must((_, value) => value <= NoticeInvitationCardSearchCriteria.MaxLength).WithMessage($"Payment Amount must not exceed {NoticeInvitationCardSearchCriteria.MaxLength}");
            // Zero is accepted by all three checks, so presence for a double is only tested as not
            // NaN.
            this.RuleFor(p => p.AdditionalSumInsuredTopDivsu).Cascade(CascadeMode.StopOnFirstFailure).Must((_, value) => !double.IsNaN(value)).WithMessage("ERR_MSG_REQUIRED").Must((_, value) => value >= 0).WithMessage($"Payment Amount must not be less than {0}").Must((_, value) => value <= NoticeInvitationCardSearchCriteria.MaxLength).WithMessage($"Payment Amount must not exceed {NoticeInvitationCardSearchCriteria.MaxLength}");
            // The upper limit is the same shared MaxLength constant used for string lengths, so
            // changing that constant moves the numeric ceiling of every double rule here as well
            // as the length ceiling of every string rule.
            this.RuleFor(p => p.SumInsuredAccidentalDeath).Cascade(CascadeMode.StopOnFirstFailure).Must((_, value) => !double.IsNaN(value)).WithMessage("ERR_MSG_REQUIRED").Must((_, value) => value >= 0).WithMessage($"Payment Amount must not be less than {0}").Must((_, value) => value <= NoticeInvitationCardSearchCriteria.MaxLength).WithMessage($"Payment Amount must not exceed {NoticeInvitationCardSearchCriteria.MaxLength}");
            this.RuleFor(p => p.AccidentCosts).Cascade(CascadeMode.StopOnFirstFailure).Must((_, value) => !double.IsNaN(value)).WithMessage("ERR_MSG_REQUIRED").Must((_, value) => value >= 0).WithMessage($"Payment Amount must not be less than {0}").Must((_, value) => value <= NoticeInvitationCardSearchCriteria.MaxLength).WithMessage($"Payment Amount must not exceed {NoticeInvitationCardSearchCriteria.MaxLength}");
            // Both bounds are inclusive: a value exactly equal to zero or to MaxLength passes.
            this.RuleFor(p => p.RecoveryCosts).Cascade(CascadeMode.StopOnFirstFailure).Must((_, value) => !double.IsNaN(value)).WithMessage("ERR_MSG_REQUIRED").Must((_, value) => value >= 0).WithMessage($"Payment Amount must not be less than {0}").Must((_, value) => value <= NoticeInvitationCardSearchCriteria.MaxLength).WithMessage($"Payment Amount must not exceed {NoticeInvitationCardSearchCriteria.MaxLength}");
            this.RuleFor(p => p.HospitalAllowance).Cascade(CascadeMode.StopOnFirstFailure).Must((_, value) => !double.IsNaN(value)).WithMessage("ERR_MSG_REQUIRED").Must((_, value) => value >= 0).WithMessage($"Payment Amount must not be less than {0}").Must((_, value) => value <= NoticeInvitationCardSearchCriteria.MaxLength).WithMessage($"Payment Amount must not exceed {NoticeInvitationCardSearchCriteria.MaxLength}");
            this.RuleFor(p => p.DailyAllowanceWorkingPeopleHome).Cascade(CascadeMode.StopOnFirstFailure).Must((_, value) => !double.IsNaN(value)).WithMessage("ERR_MSG_REQUIRED").Must((_, value) => value >= 0).WithMessage($"Payment Amount must not be less than {0}").Must((_, value) => value <= NoticeInvitationCardSearchCriteria.MaxLength).WithMessage($"Payment Amount must not exceed {NoticeInvitationCardSearchCriteria.MaxLength}");
            this.RuleFor(p => p.RecoveryMoney).Cascade(CascadeMode.StopOnFirstFailure).Must((_, value) => !double.IsNaN(value)).WithMessage("ERR_MSG_REQUIRED").Must((_, value) => value >= 0).WithMessage($"Payment Amount must not be less than {0}").Must((_, value) => value <= NoticeInvitationCardSearchCriteria.MaxLength).WithMessage($"Payment Amount must not exceed {NoticeInvitationCardSearchCriteria.MaxLength}");
            // A double left at its default of 0 passes every check, so the ERR_MSG_REQUIRED check
            // on a double only catches NaN, not an unset value.
            this.RuleFor(p => p.PainMoney).Cascade(CascadeMode.StopOnFirstFailure).Must((_, value) => !double.IsNaN(value)).WithMessage("ERR_MSG_REQUIRED").Must((_, value) => value >= 0).WithMessage($"Payment Amount must not be less than {0}").Must((_, value) => value <= NoticeInvitationCardSearchCriteria.MaxLength).WithMessage($"Payment Amount must not exceed {NoticeInvitationCardSearchCriteria.MaxLength}");
            this.RuleFor(p => p.FixedCosts).Cascade(CascadeMode.StopOnFirstFailure).Must((_, value) => !double.IsNaN(value)).WithMessage("ERR_MSG_REQUIRED").Must((_, value) => value >= 0).WithMessage($"Payment Amount must not be less than {0}").Must((_, value) => value <= NoticeInvitationCardSearchCriteria.MaxLength).WithMessage($"Payment Amount must not exceed {NoticeInvitationCardSearchCriteria.MaxLength}");
            this.RuleFor(p => p.ImmediateSupportCosts).Cascade(CascadeMode.StopOnFirstFailure).Must((_, value) => !double.IsNaN(value)).WithMessage("ERR_MSG_REQUIRED").Must((_, value) => value >= 0).WithMessage($"Payment Amount must not be less than {0}").Must((_, value) => value <= NoticeInvitationCardSearchCriteria.MaxLength).WithMessage($"Payment Amount must not exceed {NoticeInvitationCardSearchCriteria.MaxLength}");
            this.RuleFor(p => p.SumInsuredAccidentPension).Cascade(CascadeMode.StopOnFirstFailure).Must((_, value) => !double.IsNaN(value)).WithMessage("ERR_MSG_REQUIRED").Must((_, value) => value >= 0).WithMessage($"Payment Amount must not be less than {0}").Must((_, value) => value <= NoticeInvitationCardSearchCriteria.MaxLength).WithMessage($"Payment Amount must not exceed {NoticeInvitationCardSearchCriteria.MaxLength}");
            // The percentage is bounded like the amounts, from 0 up to
            // NoticeInvitationCardSearchCriteria.MaxLength inclusive.
            this.RuleFor(p => p.BenefitDegreeDisabilityPercentage).Cascade(CascadeMode.StopOnFirstFailure).Must((_, value) => !double.IsNaN(value)).WithMessage("ERR_MSG_REQUIRED").Must((_, value) => value >= 0).WithMessage($"Payment Amount must not be less than {0}").Must((_, value) => value <= NoticeInvitationCardSearchCriteria.MaxLength).WithMessage($"Payment Amount must not exceed {NoticeInvitationCardSearchCriteria.MaxLength}");
            // PaymentMethod returns to the string chain between numeric rules; the order of
            // RuleFor calls only decides the order of errors in the result, not whether a rule
            // runs.
            this.RuleFor(p => p.PaymentMethod).Cascade(CascadeMode.StopOnFirstFailure).Must((_, value) => value != null).WithMessage("ERR_MSG_REQUIRED").Must((_, value) => value.HasMinLength(0)).WithMessage($"Payment Amount must not be less than {0}").Must((_, value) => value.HasMaxLength(NoticeInvitationCardSearchCriteria.MaxLength)).WithMessage($"Payment Amount must not exceed {NoticeInvitationCardSearchCriteria.MaxLength}");
            // CoverageTerm is a double and follows the numeric chain, so a fractional term such as
            // 1.5 passes as long as it lies within the bounds.
            this.RuleFor(p => p.CoverageTerm).Cascade(CascadeMode.StopOnFirstFailure).Must((_, value) => !double.IsNaN(value)).WithMessage("ERR_MSG_REQUIRED").Must((_, value) => value >= 0).WithMessage($"Payment Amount must not be less than {0}").Must((_, value) => value <= NoticeInvitationCardSearchCriteria.MaxLength).WithMessage($"Payment Amount must not exceed {NoticeInvitationCardSearchCriteria.MaxLength}");


            // Unlike the other string rules, presence here is string.IsNullOrEmpty, so both null
            // and an empty string fail with ERR_MSG_REQUIRED and the length helpers never see
            // either.
            this.RuleFor(p => p.VehicleType).Cascade(CascadeMode.StopOnFirstFailure).Must((_, value) => !string.IsNullOrEmpty(value)).WithMessage("ERR_MSG_REQUIRED").Must((_, value) => value.HasMinLength(0)).WithMessage($"Notes must not be less than {0}").Must((_, value) => value.HasMaxLength(NoticeInvitationCardSearchCriteria.MaxLength)).WithMessage($"Notes must not exceed {NoticeInvitationCardSearchCriteria.MaxLength}");
            // Back to value != null: an empty ProvinceRegionPeople is accepted by the first check
            // and left to the length helpers.
            this.RuleFor(p => p.ProvinceRegionPeople).Cascade(CascadeMode.StopOnFirstFailure).Must((_, value) => value != null).WithMessage("ERR_MSG_REQUIRED").Must((_, value) => value.HasMinLength(0)).WithMessage($"Notes must not be less than {0}").Must((_, value) => value.HasMaxLength(NoticeInvitationCardSearchCriteria.MaxLength)).WithMessage($"Notes must not exceed {NoticeInvitationCardSearchCriteria.MaxLength}");

            // From here on the messages use the word Notes whatever the property; the failing
            // property is still recorded on each error by FluentValidation.
            this.RuleFor(p => p.SpecialClassMatch).Cascade(CascadeMode.StopOnFirstFailure).Must((_, value) => value != null).WithMessage("ERR_MSG_REQUIRED").Must((_, value) => value.HasMinLength(0)).WithMessage($"Notes must not be less than {0}").Must((_, value) => value.HasMaxLength(NoticeInvitationCardSearchCriteria.MaxLength)).WithMessage($"Notes must not exceed {NoticeInvitationCardSearchCriteria.MaxLength}");
            // Numeric chain: for example 12.5 passes, while -0.01 fails the lower bound with the
            // message ending in 0.
            this.RuleFor(p => p.AmountDailyAllowance).Cascade(CascadeMode.StopOnFirstFailure).Must((_, value) => !double.IsNaN(value)).WithMessage("ERR_MSG_REQUIRED").Must((_, value) => value >= 0).WithMessage($"Notes must not be less than {0}").Must((_, value) => value <= NoticeInvitationCardSearchCriteria.MaxLength).WithMessage($"Notes must not exceed {NoticeInvitationCardSearchCriteria.MaxLength}");
            this.RuleFor(p => p.BenefitType).Cascade(CascadeMode.StopOnFirstFailure).Must((_, value) => value != null).WithMessage("ERR_MSG_REQUIRED").Must((_, value) => value.HasMinLength(0)).WithMessage($"Notes must not be less than {0}").Must((_, value) => value.HasMaxLength(NoticeInvitationCardSearchCriteria.MaxLength)).WithMessage($"Notes must not exceed {NoticeInvitationCardSearchCriteria.MaxLength}");
            this.RuleFor(p => p.OutpatientCostAbsorptionPercentage).Cascade(CascadeMode.StopOnFirstFailure).Must((_, value) => !double.IsNaN(value)).WithMessage("ERR_MSG_REQUIRED").Must((_, value) => value >= 0).WithMessage($"Notes must not be less than {0}").Must((_, value) => value <= NoticeInvitationCardSearchCriteria.MaxLength).WithMessage($"Notes must not exceed {NoticeInvitationCardSearchCriteria.MaxLength}");
            this.RuleFor(p => p.MinimumSumPerYear).Cascade(CascadeMode.StopOnFirstFailure).Must((_, value) => !double.IsNaN(value)).WithMessage("ERR_MSG_REQUIRED").Must((_, value) => value >= 0).WithMessage($"Notes must not be less than {0}").Must((_, value) => value <= NoticeInvitationCardSearchCriteria.MaxLength).WithMessage($"Notes must not exceed {NoticeInvitationCardSearchCriteria.MaxLength}");
            this.RuleFor(p => p.CareMoney).Cascade(CascadeMode.StopOnFirstFailure).Must((_, value) => !double.IsNaN(value)).WithMessage("ERR_MSG_REQUIRED").Must((_, value) => value >= 0).WithMessage($"Notes must not be less than {0}").Must((_, value) => value <= NoticeInvitationCardSearchCriteria.MaxLength).WithMessage($"Notes must not exceed {NoticeInvitationCardSearchCriteria.MaxLength}");

            this.RuleFor(p => p.AdditionalDentalCostPercentage).Cascade(CascadeMode.StopOnFirstFailure).Must((_, value) => !double.IsNaN(value)).WithMessage("ERR_MSG_REQUIRED").Must((_, value) => value >= 0).WithMessage($"Notes must not be less than {0}").Must((_, value) => value <= NoticeInvitationCardSearchCriteria.MaxLength).WithMessage($"Notes must not exceed {NoticeInvitationCardSearchCriteria.MaxLength}");
            // Min and Max are first validated on their own; the comparison rule after the Max line
            // then relates the two.
            this.RuleFor(p => p.InsuredCivilProtectionMin).Cascade(CascadeMode.StopOnFirstFailure).Must((_, value) => !double.IsNaN(value)).WithMessage("ERR_MSG_REQUIRED").Must((_, value) => value >= 0).WithMessage($"Notes must not be less than {0}").Must((_, value) => value <= NoticeInvitationCardSearchCriteria.MaxLength).WithMessage($"Notes must not exceed {NoticeInvitationCardSearchCriteria.MaxLength}");
            // Example: Min 5 and Max 2, both within the upper bound, pass these individual checks
            // and then fail the comparison below with its own message.
            this.RuleFor(p => p.InsuredCivilProtectionMax).Cascade(CascadeMode.StopOnFirstFailure).Must((_, value) => !double.IsNaN(value)).WithMessage("ERR_MSG_REQUIRED").Must((_, value) => value >= 0).WithMessage($"Notes must not be less than {0}").Must((_, value) => value <= NoticeInvitationCardSearchCriteria.MaxLength).WithMessage($"Notes must not exceed {NoticeInvitationCardSearchCriteria.MaxLength}");


            // Passes only when both values are numbers and Max is greater than or equal to Min;
            // equal values pass. Any NaN fails here too, adding a second error beside the NaN one above,
            // since the cascade stops only within a rule, not across rules.
            this.RuleFor(p => p.InsuredCivilProtectionMax).Cascade(CascadeMode.StopOnFirstFailure).Must((model, value) => !double.IsNaN(model.InsuredCivilProtectionMax) && !double.IsNaN(model.InsuredCivilProtectionMin) && model.InsuredCivilProtectionMax >= model.InsuredCivilProtectionMin).WithMessage("Insured Civil Protection Max must not be less than Insured Civil Protection Min");

            // Resumes the per-property numeric chain; none of the remaining rules relate two
            // fields.
            this.RuleFor(p => p.PersonalLiabilityAdditionalPeople).Cascade(CascadeMode.StopOnFirstFailure).Must((_, value) => !double.IsNaN(value)).WithMessage("ERR_MSG_REQUIRED").Must((_, value) => value >= 0).WithMessage($"Notes must not be less than {0}").Must((_, value) => value <= NoticeInvitationCardSearchCriteria.MaxLength).WithMessage($"Notes must not exceed {NoticeInvitationCardSearchCriteria.MaxLength}");
            // Last rule registered; as a double, a year count such as 2.5 is accepted, and the
            // value must lie between 0 and MaxLength inclusive.
            this.RuleFor(p => p.FloodRiskZoneMatchYears).Cascade(CascadeMode.StopOnFirstFailure).Must((_, value) => !double.IsNaN(value)).WithMessage("ERR_MSG_REQUIRED").Must((_, value) => value >= 0).WithMessage($"Notes must not be less than {0}").Must((_, value) => value <= NoticeInvitationCardSearchCriteria.MaxLength).WithMessage($"Notes must not exceed {NoticeInvitationCardSearchCriteria.MaxLength}");


        }

    }

}
