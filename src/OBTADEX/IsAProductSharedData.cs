/*
 * Checks a ProductSharedData entity with FluentValidation rules, including a check that the
 * current security context carries a user id. The constructor stores its dependencies and then
 * registers every rule inside one When block. Each rule checks one property and stops at its first
 * failed check, reporting a message key. IsSatisfiedby runs all registered rules on an entity and
 * returns the combined result.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.OBTADEX;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SLSN;
using Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.OBTADEX
{
    internal class IsAProductSharedData : ITagSpecificValidator<ProductSharedData>
    {

        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        /// <summary>
        /// Security context read by IsLoginUser; its UserId decides whether the login rule passes.
        /// </summary>
        private readonly SecurityContext siteToken;

        public IsAProductSharedData(IValidationRepository validationRepository,
            ISimpleLogger ecapLogger,
             SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;


            // The runtime type must equal ProductSharedData exactly, so an instance of a derived
            // type matches no rules and validates with no errors.
            When(model => model.GetType() == typeof(ProductSharedData), () =>
            {

                #region check logged in user

                // The login check is attached to ProductId only because it needs a property to run
                // against; the value itself is ignored. Because it is a separate rule from the
                // ProductId format rule below, a caller with no user id can also get ProductId
                // format errors.
                RuleFor(model => model.ProductId)
                 .Cascade(CascadeMode.StopOnFirstFailure)
                 .Must(IsLoginUser).WithMessage("You are not logged in user");
                #endregion

                #region ProductId(type: string)
                // Checks run in order: required, string, then GUID format. StopOnFirstFailure
                // means a missing id reports only ERR_MSG_REQUIRED, not the later messages as
                // well.
                RuleFor(p => p.ProductId)
                   .Cascade(CascadeMode.StopOnFirstFailure)
                   .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                   .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                   .Must(ValidatorHelpers.IsValidGuid).WithMessage("ERR_MSG_GUID_STRING");
                #endregion


                #region ProductName(type: string)
                // Required name; it reaches the length check only after the required and string
                // checks pass.
                RuleFor(p => p.ProductName)
                   .Cascade(CascadeMode.StopOnFirstFailure)
                   .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                   .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                   .Must(ValidatorHelpers.IsLengthMinTwo).WithMessage("ERR_MSG_MIN_LENGTH_TWO");
                #endregion


                #region PartnerId(type: string)
                // PartnerId uses the same required, string and GUID chain as ProductId.
                RuleFor(p => p.PartnerId)
                   .Cascade(CascadeMode.StopOnFirstFailure)
                   .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                   .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                   .Must(ValidatorHelpers.IsValidGuid).WithMessage("ERR_MSG_GUID_STRING");
                #endregion


                #region PartnerName(type: string)
                // PartnerName uses the same required, string and length chain as ProductName.
                RuleFor(p => p.PartnerName)
                   .Cascade(CascadeMode.StopOnFirstFailure)
                   .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                   .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                   .Must(ValidatorHelpers.IsLengthMinTwo).WithMessage("ERR_MSG_MIN_LENGTH_TWO");
                #endregion


                #region MarketName(type: string)
                // Optional field: the trailing When covers the whole chain, so a null or empty
                // MarketName skips both checks. There is no required check here.
                RuleFor(p => p.MarketName)
                   .Cascade(CascadeMode.StopOnFirstFailure)
                   .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                    .Must(ValidatorHelpers.IsLengthMinTwo).WithMessage("ERR_MSG_MIN_LENGTH_TWO")
                   .When(p => !string.IsNullOrEmpty(p.MarketName));

                #endregion

                #region MarketTag(type: string)
                // Optional like MarketName; a null or empty MarketTag is not checked.
                RuleFor(p => p.MarketTag)
                   .Cascade(CascadeMode.StopOnFirstFailure)
                   .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                    .Must(ValidatorHelpers.IsLengthMinTwo).WithMessage("ERR_MSG_MIN_LENGTH_TWO")
                   .When(p => !string.IsNullOrEmpty(p.MarketTag));

                #endregion

                #region ProductCategory(type: string)
                // Optional; a null or empty ProductCategory skips the string and length checks.
                RuleFor(p => p.ProductCategory)
                   .Cascade(CascadeMode.StopOnFirstFailure)
                   .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                    .Must(ValidatorHelpers.IsLengthMinTwo).WithMessage("ERR_MSG_MIN_LENGTH_TWO")
                   .When(p => !string.IsNullOrEmpty(p.ProductCategory));

                #endregion


                #region ProductSubCategory(type: string)
                // Optional; a null or empty ProductSubCategory skips the string and length checks.
                RuleFor(p => p.ProductSubCategory)
                   .Cascade(CascadeMode.StopOnFirstFailure)
                   .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                    .Must(ValidatorHelpers.IsLengthMinTwo).WithMessage("ERR_MSG_MIN_LENGTH_TWO")
                   .When(p => !string.IsNullOrEmpty(p.ProductSubCategory));

                #endregion
            });
        }


        /// <summary>
        /// Both arguments are ignored. The result depends only on siteToken.UserId being non-null,
        /// so every entity passes or fails this check together.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {

            return siteToken.UserId != null;
        }

        /// <summary>
        /// Runs the rules the constructor registered, so it returns the full set of failures rather
        /// than stopping at the first rule that fails.
        /// </summary>
        public override ValidationResult IsSatisfiedby(ProductSharedData entity)
        {
            return Validate(entity);
        }

    }
}
