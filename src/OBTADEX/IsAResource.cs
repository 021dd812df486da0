/*
 * Validates a Resource entity using FluentValidation rules that the constructor registers. The
 * rules check that a user is signed in, that Type and Name are present, non-empty strings, and
 * that optional fields are well formed when set. IsSatisfiedby is the entry point: it runs every
 * registered rule and returns the combined ValidationResult.
 */
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SLSN;
using Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;
using System;
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Zalvalor.Entity;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.OBTADEX
{
    public class IsAResource : Dalsalix.Zalvalor.TagValidator.ITagSpecificValidator<Resource>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        /// <summary>
        /// Only its UserId is read, and only by the login rule.
        /// </summary>
        private readonly SecurityContext siteToken;

        public IsAResource(
            IValidationRepository validationRepository,
            ISimpleLogger ecapLogger,
            SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            // The rules apply only when the runtime type is exactly Resource, so an instance of a
            // subclass skips every rule below.
            When(model => model.GetType() == typeof(Resource), () =>
            {
                // This Name chain ignores the name's value and only checks the security context.
                // It runs separately from the Name chain below, so an empty name with no user
                // gives two errors.
                RuleFor(model => model.Name)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(IsLoginUser)
                    .WithMessage("You are not logged in user");

                // With StopOnFirstFailure, a null Type yields only ERR_MSG_REQUIRED, and the
                // string and length checks are not reached.
                RuleFor(p => p.Type)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                    .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                    .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE");

                RuleFor(p => p.Name)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                    .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                    .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE");

                // The trailing When covers both Must checks, so a null or empty ProductId passes
                // without any error.
                RuleFor(p => p.ProductId)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                    .Must(ValidatorHelpers.IsValidGuid).WithMessage("ERR_MSG_GUID_STRING")
                    .When(p => !string.IsNullOrEmpty(p.ProductId));

                RuleFor(p => p.Link)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                    .Must(ValidatorHelpers.IsValidSiteUrl).WithMessage("ERR_MSG_SITE_URL")
                    .When(p => !string.IsNullOrEmpty(p.Link));

                RuleFor(p => p.FileId)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                    .Must(ValidatorHelpers.IsValidGuid).WithMessage("ERR_MSG_GUID_STRING")
                    .When(p => !string.IsNullOrEmpty(p.FileId));

                RuleFor(p => p.Size)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                    .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                    .When(p => !string.IsNullOrEmpty(p.Size));

                RuleFor(p => p.Category)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                    .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                    .When(p => !string.IsNullOrEmpty(p.Category));
            });
        }

        /// <summary>
        /// Both arguments are unused, and the result depends only on whether siteToken has a
        /// UserId.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.UserId != null;
        }

        /// <summary>
        /// Runs every rule registered in the constructor against the entity.
        /// </summary>
        public override ValidationResult IsSatisfiedby(Resource entity)
        {
            return Validate(entity);
        }
    }
}
