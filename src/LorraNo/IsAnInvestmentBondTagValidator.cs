/*
 * Validates an InvestmentBond by registering its rules in the constructor, inside a When block
 * that applies them only when the entity's runtime type is exactly InvestmentBond, so any other
 * entity passes with no errors. Each rule sends one value to a private predicate through Must and
 * reports a message key through WithMessage. String predicates come in pairs: the NotNull variants
 * reject null or empty, while the plain MaxLength variants accept them, and both compare Length
 * with a Limit member. The date rules compare against DateTime.Now at validation time, so the same
 * bond can pass now and fail later. IsSatisfiedby runs the rules through Validate.
 */
using FluentValidation;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.LorraNo;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;
using System;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.LorraNo
{
    public class IsAnInvestmentBondTagValidator : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;



        public IsAnInvestmentBondTagValidator(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            // The exact GetType comparison means a type derived from InvestmentBond skips every
            // rule below, and the casts inside the rules depend on this guard.
            When(model => model.GetType() == typeof(InvestmentBond), () => 
            {
                // CompanyName and Adress are required: null or empty fails, and so does any value
                // longer than 100 characters.
                RuleFor(model => ((InvestmentBond)model).CompanyName).Cascade(CascadeMode.StopOnFirstFailure).Must(IsNotNullAndMaxLengthHundred).WithMessage("BONDS.VALIDATORS.COMPANY_NAME");
                RuleFor(model => ((InvestmentBond)model).Adress).Cascade(CascadeMode.StopOnFirstFailure).Must(IsNotNullAndMaxLengthHundred).WithMessage("BONDS.VALIDATORS.COMPANY_ADDRESS");
                // Optional fields: null or empty passes, and only a length above the limit fails,
                // e.g. a 251-character Business fails while a 250-character one passes.
                RuleFor(model => ((InvestmentBond)model).Business).Cascade(CascadeMode.StopOnFirstFailure).Must(IsMaxLengthTwoFifty).WithMessage("BONDS.VALIDATORS.BUSINESS");
                RuleFor(model => ((InvestmentBond)model).Sales).Cascade(CascadeMode.StopOnFirstFailure).Must(IsMaxLengthTwoFifty).WithMessage("BONDS.VALIDATORS.SALES");
                RuleFor(model => ((InvestmentBond)model).Summary).Cascade(CascadeMode.StopOnFirstFailure).Must(IsMaxLengthHundred).WithMessage("BONDS.VALIDATORS.SUMMARY");
                RuleFor(model => ((InvestmentBond)model).RegistrationNumber).Cascade(CascadeMode.StopOnFirstFailure).Must(IsMaxLengthFifty).WithMessage("BONDS.VALIDATORS.REGISTRATION_NO");
                RuleFor(model => ((InvestmentBond)model).NoOfEmployees).Cascade(CascadeMode.StopOnFirstFailure).Must(IsMaxLengthThirty).WithMessage("BONDS.VALIDATORS.NO_OF_EMPLOYEES");
                RuleFor(model => ((InvestmentBond)model).Profit).Cascade(CascadeMode.StopOnFirstFailure).Must(IsMaxLengthHundred).WithMessage("BONDS.VALIDATORS.PROFIT");
                RuleFor(model => ((InvestmentBond)model).Various).Cascade(CascadeMode.StopOnFirstFailure).Must(IsMaxLengthHundred).WithMessage("BONDS.VALIDATORS.VARIOUS");
                RuleFor(model => ((InvestmentBond)model).BondName).Cascade(CascadeMode.StopOnFirstFailure).Must(IsMaxLengthFifty).WithMessage("BONDS.VALIDATORS.BOND_NAME");
                // An unset end-of-subscription date (MinValue) fails this rule rather than being
                // skipped.
                RuleFor(model => ((InvestmentBond)model).EndOfSubscriptionDate).Cascade(CascadeMode.StopOnFirstFailure).Must(IsEndOfSubscriptionDateValid).WithMessage("BONDS.VALIDATORS.END_OF_SUBSCRIPTION_DATE");
                // The two indicative-date rules take the whole bond because each compares two of
                // its dates.
                RuleFor(model => ((InvestmentBond)model)).Cascade(CascadeMode.StopOnFirstFailure).Must(IsIndicativeStartDateValid).WithMessage("BONDS.VALIDATORS.INDICATIVE_START_DATE");
                RuleFor(model => ((InvestmentBond)model)).Cascade(CascadeMode.StopOnFirstFailure).Must(IsIndicativeEndDateValid).WithMessage("BONDS.VALIDATORS.INDICATIVE_END_DATE");
                // Rating has only an upper bound: 5 passes, 6 fails, and zero or negative values
                // pass.
                RuleFor(model => ((InvestmentBond)model).Rating).Cascade(CascadeMode.StopOnFirstFailure).Must(IsMaxValueFive).WithMessage("BONDS.VALIDATORS.RATING");
                // FinancingVolume must be at least 50000, e.g. 49999.99 fails and 50000 passes.
                RuleFor(model => ((InvestmentBond)model).FinancingVolume).Cascade(CascadeMode.StopOnFirstFailure).Must(IsFinancingVolumeValid).WithMessage("BONDS.VALIDATORS.FINANCING_VOLUME");
                // Required like CompanyName, but with the 250-character limit.
                RuleFor(model => ((InvestmentBond)model).FinancingPurpose).Cascade(CascadeMode.StopOnFirstFailure).Must(IsNotNullAndMaxLengthTwoFifty).WithMessage("BONDS.VALIDATORS.FINANCING_PURPOSE");
            });
        }
        /// <summary>
        /// Required-string check: an empty value fails before Length is read, so a null never
        /// reaches the length test.
        /// </summary>
        private bool IsNotNullAndMaxLengthHundred(string arg)
        {
            return !string.IsNullOrEmpty(arg) && arg.Length <= (int)Limit.Hundred;
        }
        private bool IsNotNullAndMaxLengthThirty(string arg)
        {
            return !string.IsNullOrEmpty(arg) && arg.Length <= (int)Limit.Thirty;
        }
        private bool IsNotNullAndMaxLengthFifty(string arg)
        {
            return !string.IsNullOrEmpty(arg) && arg.Length <= (int)Limit.Fifty;
        }
        private bool IsNotNullAndMaxLengthFive(string arg)
        {
            return !string.IsNullOrEmpty(arg) && arg.Length <= (int)Limit.Five;
        }
        private bool IsNotNullAndMaxLengthTwoFifty(string arg)
        {
            return !string.IsNullOrEmpty(arg) && arg.Length <= (int)Limit.TwoFifty;
        }
        /// <summary>
        /// Optional-string check: the || short-circuits on null or empty and returns true without
        /// reading Length.
        /// </summary>
        private bool IsMaxLengthHundred(string arg)
        {
            return string.IsNullOrEmpty(arg) || arg.Length <= (int)Limit.Hundred;
        }
        private bool IsMaxLengthThirty(string arg)
        {
            return string.IsNullOrEmpty(arg) || arg.Length <= (int)Limit.Thirty;
        }
        private bool IsMaxLengthFive(string arg)
        {
            return string.IsNullOrEmpty(arg) || arg.Length <= (int)Limit.Five;
        }
        private bool IsMaxLengthFifty(string arg)
        {
            return string.IsNullOrEmpty(arg) || arg.Length <= (int)Limit.Fifty;
        }
        private bool IsMaxLengthTwoFifty(string arg)
        {
            return string.IsNullOrEmpty(arg) || arg.Length <= (int)Limit.TwoFifty;
        }
        private bool IsMaxValueFive(int arg)
        {
            return arg <= (int)Limit.Five;
        }
        /// <summary>
        /// Passes when either date is MinValue, treating an unset date as nothing to check;
        /// otherwise the start must be no earlier than now and no earlier than the end of
        /// subscription, e.g. a subscription ending on the 10th with a start on the 9th fails,
        /// while a start on the 10th passes.
        /// </summary>
        private bool IsIndicativeStartDateValid(EntityBase arg)
        {
            var model = (InvestmentBond)arg;
            var isValid = true;
            
            if (model.IndicativeStartDate != DateTime.MinValue && model.EndOfSubscriptionDate != DateTime.MinValue)
            {
                var dateTimeUtcNow = DateTime.Now;
                // Equal values pass because both tests use a strict less-than.
                if (model.IndicativeStartDate < dateTimeUtcNow || (model.IndicativeStartDate < model.EndOfSubscriptionDate))
                    isValid = false;
            }
            return isValid;
        }
        /// <summary>
        /// Rejects MinValue and any moment before DateTime.Now, which includes the time of day, so
        /// a date set to midnight today already fails once the day has begun.
        /// </summary>
        private bool IsEndOfSubscriptionDateValid(DateTime dt)
        {
            if (dt != DateTime.MinValue)
            {
                var dateTimeUtcNow = DateTime.Now;
                return dt >= dateTimeUtcNow;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Checks only the order of the indicative dates: if either is unset the rule passes, and
        /// an end equal to the start passes.
        /// </summary>
        private bool IsIndicativeEndDateValid(EntityBase arg)
        {
            var model = (InvestmentBond)arg;
            var isValid = true;
            if (model.IndicativeEndDate != DateTime.MinValue && model.IndicativeStartDate != DateTime.MinValue)
            {
                if (model.IndicativeEndDate < model.IndicativeStartDate)
                    isValid = false;
            }

            return isValid;
        }
        private bool IsFinancingVolumeValid(double arg)
        {
            // The double is compared with the enum value cast to int, i.e. 50000.
            return arg >= (int)Limit.MinInvestment;
        }

        /// <summary>
        /// These values serve as string length caps, the Rating ceiling and the FinancingVolume
        /// minimum, so changing one changes every rule that reads it.
        /// </summary>
        public enum Limit
        {
            Hundred = 100,
            Fifty = 50,
            Five = 5,
            TwoFifty = 250,
            Thirty = 30,
            MinInvestment = 50000
        }

        /// <summary>
        /// Runs every registered rule; for an entity that is not exactly an InvestmentBond the When
        /// guard leaves no rules to run, so the result holds no errors.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
