/*
 * Declares FluentValidation rules for the client and representative fields of a
 * ProductOfNLIVehicle model, each paired with an error-message key such as ERR_MSG_REQUIRED. The
 * constructor registers all rules once, inside a single type-gated block. IsSatisfiedby then runs
 * them through Validate and returns the resulting ValidationResult.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Zalvalor.DataDefination.Core.Workflow;
using Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow;
using Dalsalix.Zalvalor.TagValidator;


namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.OBTADEX
{
    public class IsANonLifeInsureVehicleClientDetailsActivity : ITagSpecificValidator<ProductOfNLIVehicle>
    {
        /// <summary>
        /// Rules are only registered here, not run. Each later IsSatisfiedby call evaluates the
        /// same rule set against whatever entity it receives.
        /// </summary>
        public IsANonLifeInsureVehicleClientDetailsActivity()
        {
            // The test compares exact runtime types, so an instance of a class derived from
            // ProductOfNLIVehicle skips every rule in the block and gets a result with no errors
            // from them.
            When(model => (model.GetType() == typeof(ProductOfNLIVehicle)),
                () =>
                {
                    // Each Must step adds its own message key. The order in the chain (required,
                    // then minimum, then maximum) is the order its failures are listed in the
                    // result.
                    RuleFor(p => p.FirstName)
                        .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                        .Must(ValidatorHelpers.IsLengthMinTwo).WithMessage("ERR_MSG_MIN_LENGTH_TWO")
                        .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");

                    RuleFor(p => p.LastName)
                        .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                        .Must(ValidatorHelpers.IsLengthMinTwo).WithMessage("ERR_MSG_MIN_LENGTH_TWO")
                        .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");

                    // Both dates are judged only by IsValidDateTime, and a failure is reported
                    // with the required-field key rather than a date-specific one.
                    RuleFor(p => p.DateOfBirth)
                        .Must(ValidatorHelpers.IsValidDateTime).WithMessage("ERR_MSG_REQUIRED");

                    RuleFor(p => p.Citizenship)
                        .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                        .Must(ValidatorHelpers.IsLengthMinTwo).WithMessage("ERR_MSG_MIN_LENGTH_TWO");



                    // The representative fields are validated on every qualifying model; no
                    // condition here makes them depend on whether a representative applies.
                    RuleFor(p => p.RepresentativeFirstName)
                        .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                        .Must(ValidatorHelpers.IsLengthMinTwo).WithMessage("ERR_MSG_MIN_LENGTH_TWO")
                        .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");

                    RuleFor(p => p.RepresentativeLastName)
                        .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                        .Must(ValidatorHelpers.IsLengthMinTwo).WithMessage("ERR_MSG_MIN_LENGTH_TWO")
                        .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");

                    RuleFor(p => p.RepresentativeDateOfBirth)
                       .Must(ValidatorHelpers.IsValidDateTime).WithMessage("ERR_MSG_REQUIRED");


                    RuleFor(p => p.RepresentativeStreet)
                        .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                        .Must(ValidatorHelpers.IsLengthMinTwo).WithMessage("ERR_MSG_MIN_LENGTH_TWO")
                        .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");

                    RuleFor(p => p.RepresentativePostalCode)
                        .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                        .Must(ValidatorHelpers.IsLengthMinTwo).WithMessage("ERR_MSG_MIN_LENGTH_TWO")
                        .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");

                    // RepresentativePlace is the only representative field that uses the
                    // three-character minimum key instead of the two-character one.
                    RuleFor(p => p.RepresentativePlace)
                        .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                        .Must(ValidatorHelpers.IsLengthMinThree).WithMessage("ERR_MSG_MIN_LENGTH_THREE")
                        .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");

                    // The email and phone chains put their format check between the required and
                    // maximum-length checks, each with its own message key.
                    RuleFor(p => p.RepresentativeEmail)
                        .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                        .Must(ValidatorHelpers.isValidEmail).WithMessage("ERR_MSG_EMAIL")
                        .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");

                    RuleFor(p => p.RepresentativePhoneNumber)
                        .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                        .Must(ValidatorHelpers.IsValidPhoneNumber).WithMessage("ERR_MSG_INVALID_PHONE_NUMBER")
                        .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");


                    // PEPRelation, FATCAUSCoverType, PersonalEmail and FirstTimePassword have no
                    // IsValid step. Whether an empty value passes therefore depends only on how
                    // the remaining helpers treat it.
                    RuleFor(p => p.PEPRelation)
                        .Must(ValidatorHelpers.IsLengthMinTwo).WithMessage("ERR_MSG_MIN_LENGTH_TWO")
                        .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");


                    RuleFor(p => p.FATCAUSCoverType)
                        .Must(ValidatorHelpers.IsLengthMinTwo).WithMessage("ERR_MSG_MIN_LENGTH_TWO"); 


                    RuleFor(p => p.PersonalEmail)
                        .Must(ValidatorHelpers.isValidEmail).WithMessage("ERR_MSG_EMAIL")
                        .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");

                    RuleFor(p => p.FirstTimePassword)
                        .Must(ValidatorHelpers.IsLengthMinThree).WithMessage("ERR_MSG_MIN_LENGTH_THREE")
                        .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");
                });
        }

        /// <summary>
        /// Delegates to Validate, so the result holds every failure from the block above, or none
        /// when the type gate is not met.
        /// </summary>
        public override ValidationResult IsSatisfiedby(ProductOfNLIVehicle entity)
        {
            return Validate(entity);
        }
    }
}
