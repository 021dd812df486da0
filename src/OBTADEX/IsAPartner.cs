/*
 * Validates a Partner entity with FluentValidation rules declared in the constructor. The rules
 * check the caller's login state from the security context, require a name and a market name, and
 * check a set of optional contact, media and account-manager fields only when those fields are
 * supplied. IsSatisfiedby is the entry point: it runs the registered rules against the entity and
 * returns the collected failures. The rules are registered once, at construction, while the login
 * check reads the security context each time validation runs.
 */
using FluentValidation;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.Infrastructure.Repository.Contracts;
using Dalsalix.Zalvalor.TagValidator;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.OBTADEX;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SLSN;
using Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.OBTADEX
{
    public class IsAPartner
        : ITagSpecificValidator<Partner>
    {
        private readonly IValidationRepository validationRepository;
        private readonly Infrastructure.ISimpleLogger ecapLogger;
        /// <summary>
        /// Read by IsLoginUser on every validation run, so the user state at call time, not at
        /// construction, decides the login rule.
        /// </summary>
        private readonly SecurityContext siteToken;

        public IsAPartner(IValidationRepository validationRepository, Infrastructure.ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;
            
            // Compares the exact runtime type, so an instance of a type derived from Partner
            // matches none of the rules below.
            When(model => model.GetType() == typeof(Partner), () =>
            {
                // The login check is attached to Name only so that it has a property to report
                // against; it ignores the value. It is a separate rule from the next line, so a
                // logged-out caller with a bad name gets both the login message and a name
                // message.
                RuleFor(model => model.Name).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not logged in user");
                // Checks run in the written order, and StopOnFirstFailure ends the chain at the
                // first failing check, so this rule yields at most one message.
                RuleFor(p => p.Name).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING").Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE").Must(ValidatorHelpers.IsLengthMaxTwoFifty).WithMessage("ERR_MSG_MAX_LENGTH_TWO_FIFTY");          
                // Unlike Name, the market name chain has no upper length check.
                RuleFor(p => p.MarketName).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING").Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE");                                      
                // Optional fields: a null or empty value skips the block entirely. An empty
                // Description is therefore never checked, while a non-empty one must pass the
                // string check and both length checks.
                When(p => !string.IsNullOrEmpty(p.Description), () => {
                RuleFor(p => p.Description).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING").Must(ValidatorHelpers.IsLengthMinFive).WithMessage("ERR_MSG_MIN_LENGTH_FIVE").Must(ValidatorHelpers.IsLengthMaxTwentyFiveHundred).WithMessage("ERR_MSG_MAX_LENGTH_TWENTY_FIVE_HUNDRED");
                });                
                When(p => !string.IsNullOrEmpty(p.PartnerUrl), () => {
                RuleFor(p => p.PartnerUrl).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING").Must(ValidatorHelpers.IsValidSiteUrl).WithMessage("ERR_MSG_SITE_URL");
                });                
                When(p => !string.IsNullOrEmpty(p.Logo), () => {
                RuleFor(p => p.Logo).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING").Must(ValidatorHelpers.IsValidGuid).WithMessage("ERR_MSG_GUID_STRING");
                });                
                When(p => !string.IsNullOrEmpty(p.Icon), () => {
                RuleFor(p => p.Icon).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING").Must(ValidatorHelpers.IsValidGuid).WithMessage("ERR_MSG_GUID_STRING");
                });                
                // TotalProducts is skipped only when it is NaN, so zero or a negative value still
                // goes through the integer and positive checks.
                When(p => !double.IsNaN(p.TotalProducts), () => {
                RuleFor(p => p.TotalProducts).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValidInt).WithMessage("ERR_MSG_INT").Must(ValidatorHelpers.IsPositiveIntValue).WithMessage("ERR_MSG_POSITIVE_NUMBER");
                });                
                When(p => !string.IsNullOrEmpty(p.HelplineEmail), () => {
                RuleFor(p => p.HelplineEmail).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING").Must(ValidatorHelpers.isValidEmail).WithMessage("ERR_MSG_EMAIL");
                });                
                When(p => !string.IsNullOrEmpty(p.HelplinePhone), () => {
                RuleFor(p => p.HelplinePhone).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING").Must(ValidatorHelpers.IsValidTelephoneNumber).WithMessage("ERR_MSG_INVALID_PHONE");
                });                
                When(p => !string.IsNullOrEmpty(p.KeyAccountManagerDesignation), () => {
                RuleFor(p => p.KeyAccountManagerDesignation).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING").Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE");
                });                
                When(p => !string.IsNullOrEmpty(p.KeyAccountManagerEmail), () => {
                RuleFor(p => p.KeyAccountManagerEmail).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING").Must(ValidatorHelpers.isValidEmail).WithMessage("ERR_MSG_EMAIL");
                });                
                When(p => !string.IsNullOrEmpty(p.KeyAccountManagerName), () => {
                RuleFor(p => p.KeyAccountManagerName).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING").Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE");
                });                
                When(p => !string.IsNullOrEmpty(p.KeyAccountManagerNumber), () => {
                RuleFor(p => p.KeyAccountManagerNumber).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING").Must(ValidatorHelpers.IsValidTelephoneNumber).WithMessage("ERR_MSG_INVALID_PHONE");
                });
            
            });
        }
        
        /// <summary>
        /// Rule predicate that receives the entity and the Name value but ignores both. Its result
        /// depends only on whether the security context carries a user id.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.UserId != null;
        }

        /// <summary>
        /// Runs every applicable rule and returns one result, which can hold failures for several
        /// fields at once.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(Partner entity)
        {
            return Validate(entity);
        }
    }
}
