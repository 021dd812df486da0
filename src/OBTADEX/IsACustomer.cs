/*
 * Checks a Person record field by field with FluentValidation and returns every failure in one
 * ValidationResult. Callers hand a Person to IsSatisfiedby, which runs the rule set built in the
 * constructor. The first rule checks the signed-in user from the injected SecurityContext rather
 * than the record. The rest check required fields, formats and length limits, and report failures
 * as message keys such as ERR_MSG_REQUIRED. Optional fields are checked only when they hold a
 * value.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.OBTADEX
{
    /// <summary>
    /// Validator for a Person record under the OBTADEX tag. All rules are registered once in the
    /// constructor, and IsSatisfiedby only runs them.
    /// </summary>
    public class IsACustomer : ITagSpecificValidator<Person>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        /// <summary>
        /// Holds the caller's security context for IsLoginUser. The rule lambda in the constructor
        /// captures the constructor parameter instead, which is the same reference.
        /// </summary>
        private readonly SecurityContext siteToken;

        #region Constructors.

        /// <summary>
        /// The three dependencies must be assigned before the rule block runs, because the rule
        /// lambdas read siteToken when Validate runs.
        /// </summary>
        public IsACustomer(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
           this.siteToken = siteToken;
            // Compares the exact runtime type, so an instance of a class derived from Person would
            // skip every rule below and pass validation with no errors.
            When(model => model.GetType() == typeof(Person), () =>
            {
                // This FirstName rule ignores the field's value and fails when siteToken.UserId is
                // null, empty or whitespace. The login failure is therefore reported against
                // FirstName. The separate FirstName rule further down is its own chain, so both
                // can add errors for the same property.
                RuleFor(model => model.FirstName)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must((model, firstname) =>!string.IsNullOrWhiteSpace(siteToken.UserId))
                     .WithMessage("You are not LoggedIn user");

                // With StopOnFirstFailure, checks in one chain stop at the first failure. For
                // example, a null CustomerId yields only ERR_MSG_REQUIRED, and the length checks
                // never run on it.
                RuleFor(p => p.CustomerId)
                     .Cascade(CascadeMode.StopOnFirstFailure)
                     .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                   .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                   .Must(ValidatorHelpers.IsLengthMaxThirty).WithMessage("ERR_MSG_MAX_LENGTH_THIRTY");

                // Salutation and Sex only need to pass ValidatorHelpers.IsValid. No format or
                // length limit is applied to them here.
                RuleFor(p => p.Salutation)
                   .Cascade(CascadeMode.StopOnFirstFailure)
                  .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED");

                RuleFor(p => p.Sex)
                   .Cascade(CascadeMode.StopOnFirstFailure)
                  .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED");

                // The date check runs only after IsValid passes, so a missing DateOfBirth reports
                // ERR_MSG_REQUIRED instead of ERR_MSG_INVALID_DATEOFBIRTH.
                RuleFor(p => p.DateOfBirth)
                   .Cascade(CascadeMode.StopOnFirstFailure)
                  .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                  .Must(ValidatorHelpers.IsDateOfBirthGreaterToday).WithMessage("ERR_MSG_INVALID_DATEOFBIRTH");

                RuleFor(p => p.FirstName)
                   .Cascade(CascadeMode.StopOnFirstFailure)
                  .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                  .Must(ValidatorHelpers.IsLengthMinTwo).WithMessage("ERR_MSG_MIN_LENGTH_TWO")
                  .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");

                RuleFor(p => p.LastName)
                   .Cascade(CascadeMode.StopOnFirstFailure)
                  .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                  .Must(ValidatorHelpers.IsLengthMinTwo).WithMessage("ERR_MSG_MIN_LENGTH_TWO")
                  .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");

                // A trailing When in FluentValidation applies to every validator before it in the
                // chain by default. A null or empty MiddleName therefore skips both the min-length
                // and max-length checks, while a one-character value fails the min-length check.
                RuleFor(p => p.MiddleName)
                   .Cascade(CascadeMode.StopOnFirstFailure)
                   .Must(ValidatorHelpers.IsLengthMinTwo).WithMessage("ERR_MSG_MIN_LENGTH_TWO")
                  .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY").When(p => !string.IsNullOrEmpty(p.MiddleName));

                // Street, City and State use the same optional pattern with only an upper bound.
                // Any non-empty value passes as long as IsLengthMaxFifty accepts it.
                RuleFor(p => p.Street)
                   .Cascade(CascadeMode.StopOnFirstFailure)
                  .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY").When(p => !string.IsNullOrEmpty(p.Street));

                RuleFor(p => p.City)
                   .Cascade(CascadeMode.StopOnFirstFailure)
                  .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY").When(p => !string.IsNullOrEmpty(p.City));

                RuleFor(p => p.State)
                   .Cascade(CascadeMode.StopOnFirstFailure)
                  .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY").When(p => !string.IsNullOrEmpty(p.State));

                // PostalCode is optional, but once filled it must clear the min-two check before
                // the max-ten check is tried.
                RuleFor(p => p.PostalCode)
                   .Cascade(CascadeMode.StopOnFirstFailure)
                  .Must(ValidatorHelpers.IsLengthMinTwo).WithMessage("ERR_MSG_MIN_LENGTH_TWO")
                  .Must(ValidatorHelpers.IsLengthMaxTen).WithMessage("ERR_MSG_MAX_LENGTH_TEN").When(p => !string.IsNullOrEmpty(p.PostalCode));

                // Order matters for the reported message. An over-long number that also fails
                // IsValidTelephoneNumber reports only ERR_MSG_INVALID_PHONE_NUMBER, because the
                // chain stops before the length check.
                RuleFor(p => p.PhoneNumber)
                   .Cascade(CascadeMode.StopOnFirstFailure)
                  .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                  .Must(ValidatorHelpers.IsValidTelephoneNumber).WithMessage("ERR_MSG_INVALID_PHONE_NUMBER")
                  .Must(ValidatorHelpers.IsLengthMaxFifteen).WithMessage("ERR_MSG_MAX_LENGTH_FIFTEEN");

                // Email follows the same required, format and length order as PhoneNumber, so at
                // most one of the three messages is produced for this field.
                RuleFor(p => p.Email)
                   .Cascade(CascadeMode.StopOnFirstFailure)
                  .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                  .Must(ValidatorHelpers.isValidEmail).WithMessage("ERR_MSG_INVALID_EMAIL")
                  .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");

                RuleFor(p => p.MarketName)
                   .Cascade(CascadeMode.StopOnFirstFailure)
                  .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED");

                RuleFor(p => p.Nationality)
                   .Cascade(CascadeMode.StopOnFirstFailure)
                  .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED");
                // DisplayName is optional. When set, it must pass the four-character minimum
                // helper and then the hundred-character maximum helper.
                RuleFor(p => p.DisplayName)
                   .Cascade(CascadeMode.StopOnFirstFailure)
                  .Must(ValidatorHelpers.IsLengthMinFour).WithMessage("ERR_MSG_MIN_LENGTH_FOUR")
                  .Must(ValidatorHelpers.IsLengthMaxHundred).WithMessage("ERR_MSG_MAX_LENGTH_ONE_HUNDRED").When(p => !string.IsNullOrEmpty(p.DisplayName));

                RuleFor(p => p.AddressLine1)
                   .Cascade(CascadeMode.StopOnFirstFailure)
                  .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                  .Must(ValidatorHelpers.IsLengthMaxTwoFifty).WithMessage("ERR_MSG_MAX_LENGTH_TWO_FIFTY").When(p => !string.IsNullOrEmpty(p.AddressLine1));

                RuleFor(p => p.AddressLine2)
                   .Cascade(CascadeMode.StopOnFirstFailure)
                  .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                  .Must(ValidatorHelpers.IsLengthMaxTwoFifty).WithMessage("ERR_MSG_MAX_LENGTH_TWO_FIFTY").When(p => !string.IsNullOrEmpty(p.AddressLine2));

                RuleFor(p => p.Designation)
                   .Cascade(CascadeMode.StopOnFirstFailure)
                   .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                   .Must(ValidatorHelpers.IsLengthMaxThirty).WithMessage("ERR_MSG_MAX_LENGTH_THIRTY").When(p => !string.IsNullOrEmpty(p.Designation));

                // ProposedUserId is a string here, and IsValidGuid runs only when it is non-empty.
                // An empty value passes with no error.
                RuleFor(p => p.ProposedUserId)
                   .Cascade(CascadeMode.StopOnFirstFailure)
                  .Must(ValidatorHelpers.IsValidGuid).WithMessage("ERR_MSG_INVALID_PROPOSED_USERID").When(p => !string.IsNullOrEmpty(p.ProposedUserId));
                RuleFor(p => p.AdvisorAssignStatus)
                   .Cascade(CascadeMode.StopOnFirstFailure)
                  .Must(ValidatorHelpers.IsValidAdvisorAssignStatus).WithMessage("ERR_MSG_ADVISOR_ASSIGNED_STATUS").When(p => !string.IsNullOrEmpty(p.AdvisorAssignStatus));

                RuleFor(p => p.ManagerNr)
                   .Cascade(CascadeMode.StopOnFirstFailure)
                   .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                  .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY").When(p => !string.IsNullOrEmpty(p.ManagerNr));

                // The condition tests the string form of CompanyId, not the value itself. The GUID
                // check runs whenever CompanyId.ToString() yields a non-empty string.
                RuleFor(p => p.CompanyId)
                   .Cascade(CascadeMode.StopOnFirstFailure)
                  .Must(ValidatorHelpers.IsValidGuid).WithMessage("ERR_MSG_INVALID_COMPANYID").When(p => !string.IsNullOrEmpty(p.CompanyId.ToString()));

                RuleFor(p => p.CompanyNr)
                   .Cascade(CascadeMode.StopOnFirstFailure)
                   .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                  .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY").When(p => !string.IsNullOrEmpty(p.CompanyNr));

                RuleFor(p => p.CustomerNr)
                   .Cascade(CascadeMode.StopOnFirstFailure)
                   .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                  .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY").When(p => !string.IsNullOrEmpty(p.CustomerNr));

                RuleFor(p => p.ColorCode)
                   .Cascade(CascadeMode.StopOnFirstFailure)
                   .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                  .Must(ValidatorHelpers.IsLengthMaxTen).WithMessage("ERR_MSG_MAX_LENGTH_TEN").When(p => !string.IsNullOrEmpty(p.ColorCode));

                // ContactEmailsPlainText and the phone-number plain-text field below are checked
                // as whole strings by their own helpers. They reuse the single-value error keys
                // ERR_MSG_INVALID_EMAIL and ERR_MSG_INVALID_PHONE_NUMBER.
                RuleFor(p => p.ContactEmailsPlainText)
                   .Cascade(CascadeMode.StopOnFirstFailure)
                  .Must(ValidatorHelpers.isValidEmailPlainText).WithMessage("ERR_MSG_INVALID_EMAIL").When(p => !string.IsNullOrEmpty(p.ContactEmailsPlainText));

                RuleFor(p => p.ContactPhoneNumbersPlainText)
                   .Cascade(CascadeMode.StopOnFirstFailure)
                   .Must(ValidatorHelpers.isValidPhoneNumPlainText).WithMessage("ERR_MSG_INVALID_PHONE_NUMBER").When(p => !string.IsNullOrEmpty(p.ContactPhoneNumbersPlainText));

                RuleFor(p => p.FATCADescription)
                   .Cascade(CascadeMode.StopOnFirstFailure)
                  .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY").When(p => !string.IsNullOrEmpty(p.FATCADescription));

                RuleFor(p => p.PEPDetails)
                   .Cascade(CascadeMode.StopOnFirstFailure)
                  .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY").When(p => !string.IsNullOrEmpty(p.PEPDetails));

                // Currency is the last optional rule and closes the Person-only When block. Every
                // rule above is registered inside that block, so all of them share its exact-type
                // condition.
                RuleFor(p => p.Currency)
                   .Cascade(CascadeMode.StopOnFirstFailure)
                  .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                  .Must(ValidatorHelpers.IsLengthMaxTen).WithMessage("ERR_MSG_MAX_LENGTH_TEN").When(p => !string.IsNullOrEmpty(p.Currency));
            });
        }
        #endregion  Constructors.


        #region Private Methods
        /// <summary>
        /// Tests only for a null UserId, so an empty or whitespace UserId counts as logged in here,
        /// while the inline rule on FirstName rejects it. Both parameters are ignored.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.UserId!=null;
        }

        #endregion

        #region Public Methods.

        /// <summary>
        /// Delegates to FluentValidation's Validate, which evaluates every registered rule and
        /// collects all failures in the returned result. A record with several bad fields therefore
        /// yields one error per failing rule chain rather than stopping at the first.
        /// </summary>
        public override ValidationResult IsSatisfiedby(Person entity)
        {
            return Validate(entity);
        }

        #endregion Public Methods.
    }
}
