/*
 * Validates an SNAdvisorPromotion entity with FluentValidation rules and reports each failure as a
 * message key such as ERR_MSG_REQUIRED. The constructor stores its dependencies and registers
 * every rule once. IsSatisfiedby later runs those rules through the base Validate call. Name,
 * Description, StartDate, EndDate and Priority are required. The numeric, array and contract-date
 * fields are checked only when they hold a value. Each rule looks at a single property on its own,
 * and no rule compares two fields.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Zalvalor.DataDefination.Core.Workflow;
using Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.OBTADEX
{
    /// <summary>
    /// Takes part in tag-based validation through its base type; the code below relies on that base
    /// for When, RuleFor and Validate.
    /// </summary>
    public class 
        
        
        
        
        IsASnAdvisorPromotion : ITagSpecificValidator<SNAdvisorPromotion>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        /// <summary>
        /// Holds the caller's security context; IsLoginUser reads its UserId.
        /// </summary>
        private readonly SecurityContext siteToken;
     
        /// <summary>
        /// Rules are registered here rather than per call, so they must exist before IsSatisfiedby
        /// runs. Every call on the same instance then evaluates the same rule set.
        /// </summary>
        public IsASnAdvisorPromotion(IValidationRepository validationRepository, ISimpleLogger ecapLogger,SecurityContext siteToken)
        {
            
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

             // The exact type comparison means an object whose runtime type derives from
             // SNAdvisorPromotion passes with no failures, because none of the nested rules apply
             // to it.
             When(model => model.GetType() == typeof(SNAdvisorPromotion),
                
                () =>
            {

// StopOnFirstFailure ends this chain at the first failing Must. A missing Name therefore yields
// only ERR_MSG_REQUIRED, not the length errors as well. IsValid and IsString share one key, so a
// caller cannot tell a missing value from a non-string one.
RuleFor(p => p.Name)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                    .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_REQUIRED")
                    .Must(ValidatorHelpers.IsLengthMinFour).WithMessage("ERR_MSG_MIN_LENGTH_FOUR")  
                   .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");


            // Description has a minimum-length check but, unlike Name, no maximum-length check.
            RuleFor(p => p.Description)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_REQUIRED")
                .Must(ValidatorHelpers.IsLengthMinFour).WithMessage("ERR_MSG_MIN_LENGTH_FOUR");


            // StartDate and EndDate are always required. A value that passes IsValid but fails
            // IsValidDateTime reports ERR_MSG_INVALID_DATE.
            RuleFor(p => p.StartDate)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                .Must(ValidatorHelpers.IsValidDateTime).WithMessage("ERR_MSG_INVALID_DATE");


            RuleFor(p => p.EndDate)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                .Must(ValidatorHelpers.IsValidDateTime).WithMessage("ERR_MSG_INVALID_DATE");


            // NaN marks a numeric field as not supplied, so its rules are skipped entirely. Any
            // other value, including infinity, goes through the double and positive checks.
            When(p => !double.IsNaN(p.PersonMinNetWorth), () =>
            {
                RuleFor(p => p.PersonMinNetWorth)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsValidDouble).WithMessage("ERR_MSG_DOUBLE")
                    .Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_POSITIVE_NUMBER");

            });

            When(p => !double.IsNaN(p.PersonMaxNetWorth), () =>
            {
                RuleFor(p => p.PersonMaxNetWorth)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsValidDouble).WithMessage("ERR_MSG_DOUBLE")
                    .Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_POSITIVE_NUMBER");

            });

            When(p => !double.IsNaN(p.FinancialBudgetMinIncome), () =>
            {
                RuleFor(p => p.FinancialBudgetMinIncome)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsValidDouble).WithMessage("ERR_MSG_DOUBLE")
                    .Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_POSITIVE_NUMBER");

            });

            When(p => !double.IsNaN(p.FinancialBudgetMinExpense), () =>
            {
                RuleFor(p => p.FinancialBudgetMinExpense)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsValidDouble).WithMessage("ERR_MSG_DOUBLE")
                    .Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_POSITIVE_NUMBER");

            });

            When(p => !double.IsNaN(p.PersonMinAge), () =>
            {
                // The guard uses double.IsNaN, yet the chain applies IsValidInt and
                // IsPositiveIntValue. An age must pass the integer check before its sign is
                // tested, and a failure there reports ERR_MSG_INT.
                RuleFor(p => p.PersonMinAge)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsValidInt).WithMessage("ERR_MSG_INT")
                    .Must(ValidatorHelpers.IsPositiveIntValue)
                    .WithMessage("ERR_MSG_POSITIVE_NUMBER");

            });

            When(p => !double.IsNaN(p.PersonMaxAge), () =>
            {
                RuleFor(p => p.PersonMaxAge)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsValidInt).WithMessage("ERR_MSG_INT")
                    .Must(ValidatorHelpers.IsPositiveIntValue)
                    .WithMessage("ERR_MSG_POSITIVE_NUMBER");

            });

            When(p => !double.IsNaN(p.FinancialBudgetMaxIncome), () =>
            {
                RuleFor(p => p.FinancialBudgetMaxIncome)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsValidDouble).WithMessage("ERR_MSG_DOUBLE")
                    .Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_POSITIVE_NUMBER");

            });

            // A null list is treated as absent and skips the rules. A non-null list must first
            // pass IsValidArray and then IsValidStringArray. CityFilters, PostalCode, PartnerName
            // and ProductType below follow the same two-step pattern.
            When(p => p.Gender != null, () =>
            {
                RuleFor(p => p.Gender)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsValidArray).WithMessage("ERR_MSG_ARRAY")
                    .Must(ValidatorHelpers.IsValidStringArray).WithMessage("ERR_MSG_STRING_ARRAY");
            });

            When(p => p.CityFilters != null, () =>
            {
                RuleFor(p => p.CityFilters)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsValidArray).WithMessage("ERR_MSG_ARRAY")
                    .Must(ValidatorHelpers.IsValidStringArray).WithMessage("ERR_MSG_STRING_ARRAY");
            });

            When(p => p.PostalCode != null, () =>
            {
                RuleFor(p => p.PostalCode)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsValidArray).WithMessage("ERR_MSG_ARRAY")
                    .Must(ValidatorHelpers.IsValidStringArray).WithMessage("ERR_MSG_STRING_ARRAY");
            });

            When(p => p.PartnerName != null, () =>
            {
                RuleFor(p => p.PartnerName)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsValidArray).WithMessage("ERR_MSG_ARRAY")
                    .Must(ValidatorHelpers.IsValidStringArray).WithMessage("ERR_MSG_STRING_ARRAY");
            });

            When(p => !double.IsNaN(p.PersonMaxNetWorth), () =>
            {
                RuleFor(p => p.PersonMaxNetWorth)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsValidDouble).WithMessage("ERR_MSG_DOUBLE")
                    .Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_POSITIVE_NUMBER");
            });



            // Priority is required and, like Name, uses ERR_MSG_REQUIRED for both of its checks.
            RuleFor(p => p.Priority)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_REQUIRED");


            // The contract end dates are optional. When present, they get only the date-format
            // check, with no IsValid step first.
            When(p => p.ContractExpiringMinEndDate != null, () =>
            {
                RuleFor(p => p.ContractExpiringMinEndDate)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsValidDateTime).WithMessage("ERR_MSG_INVALID_DATE");
            });

            When(p => p.ContractExpiringMaxEndDate != null, () =>
            {
                RuleFor(p => p.ContractExpiringMaxEndDate)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsValidDateTime).WithMessage("ERR_MSG_INVALID_DATE");
            });

            When(p => p.ProductType != null, () =>
            {
                RuleFor(p => p.ProductType)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsValidArray).WithMessage("ERR_MSG_ARRAY")
                    .Must(ValidatorHelpers.IsValidStringArray).WithMessage("ERR_MSG_STRING_ARRAY");
            });

            When(p => p.SuperProductType != null, () =>
            {
                // When SuperProductType is present it only has to pass IsString, and a failure
                // reports ERR_MSG_REQUIRED even though the field is not required.
                RuleFor(p => p.SuperProductType)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_REQUIRED");
            });

        });




            


           }

        /// <summary>
        /// Returns true whenever the security context carries a non-null UserId; both parameters
        /// are ignored.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
           return this.siteToken.UserId != null;
        }

       
        /// <summary>
        /// Runs every rule registered in the constructor against the entity. The returned
        /// ValidationResult holds one failure per property chain that failed, and each failure
        /// carries the message key of the first Must that failed.
        /// </summary>
        public override ValidationResult IsSatisfiedby(SNAdvisorPromotion entity)
        {
            return base.Validate(entity);
        }

     

         
    }

   
    
    
}
