/*
 * Validates a PersonIdentification with FluentValidation rules declared once in the constructor
 * and run through IsSatisfiedby. The whole rule set sits under a condition on the exact runtime
 * type. The first rule checks the injected SecurityContext rather than the entity, so a request
 * without a user id fails even when the record is well formed. Type, PersonId and IdentificationNo
 * are always checked, while the dates, IssuedPlace and FileId are checked only when present.
 */
using FluentValidation;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SLSN;
using Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.OBTADEX
{
    internal class IsAPersonIdentification : ITagSpecificValidator<PersonIdentification>
    {
        private readonly IValidationRepository validationRepository;
        /// <summary>
        /// Read at validation time by IsLoginUser, and only its UserId affects the rules below.
        /// </summary>
        private readonly SecurityContext siteToken;
        private readonly ISimpleLogger ecapLogger;

        public IsAPersonIdentification(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            // GetType equality excludes subclasses, so an object deriving from
            // PersonIdentification runs no rule and validates with no errors.
            When(model => model.GetType() == typeof(PersonIdentification), () =>
            {

                // IsLoginUser ignores the Type value and is attached to Type only to carry the
                // message. This chain is separate from the next Type rule, so StopOnFirstFailure
                // does not link them: a missing user plus an empty Type yields two errors.
                RuleFor(model => model.Type).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser)
                    .WithMessage("You are not logged in user");

                RuleFor(p => p.Type).Cascade(CascadeMode.StopOnFirstFailure).Must(p => ValidatorHelpers.IsValid(p))
                                                                            .WithMessage("ERR_MSG_REQUIRED")
                                                                            .Must(p => ValidatorHelpers.IsString(p))
                                                                            .WithMessage("ERR_MSG_STRING")
                                                                            .Must(p => ValidatorHelpers.IsLengthMinOne(p))
                                                                            .WithMessage("ERR_MSG_MIN_LENGTH_ONE");

                // StopOnFirstFailure reports only the first failing check. For example, a null
                // PersonId gives ERR_MSG_REQUIRED alone, not the string and GUID messages as well.
                RuleFor(p => p.PersonId).Cascade(CascadeMode.StopOnFirstFailure).Must(p => ValidatorHelpers.IsValid(p))
                                                                                 .WithMessage("ERR_MSG_REQUIRED")
                                                                                 .Must(p => ValidatorHelpers.IsString(p))
                                                                                 .WithMessage("ERR_MSG_STRING")
                                                                                 .Must(p => ValidatorHelpers.IsValidGuid(p))
                                                                                 .WithMessage("ERR_MSG_GUID_STRING");

                RuleFor(p => p.IdentificationNo).Cascade(CascadeMode.StopOnFirstFailure).Must(p => ValidatorHelpers.IsValid(p))
                                                                                         .WithMessage("ERR_MSG_REQUIRED")
                                                                                         .Must(p => ValidatorHelpers.IsString(p))
                                                                                         .WithMessage("ERR_MSG_STRING")
                                                                                         .Must(p => ValidatorHelpers.IsLengthMinOne(p))
                                                                                         .WithMessage("ERR_MSG_MIN_LENGTH_ONE");

                // The closing When applies to the whole chain, so a null IssuedDate is accepted
                // and only a non-null value must pass IsValidDateTime.
                RuleFor(p => p.IssuedDate).Cascade(CascadeMode.StopOnFirstFailure).Must(p => ValidatorHelpers.IsValidDateTime(p))
                                                                                  .WithMessage("ERR_MSG_VALID_DATE")
                                                                                  .When(p => p.IssuedDate != null);

                // The trailing When guards both Must checks, so null or "" skips validation
                // entirely, while a single character such as "X" fails with
                // ERR_MSG_MIN_LENGTH_TWO.
                RuleFor(p => p.IssuedPlace).Cascade(CascadeMode.StopOnFirstFailure).Must(p => ValidatorHelpers.IsString(p))
                                                                                   .WithMessage("ERR_MSG_STRING")
                                                                                   .Must(p => ValidatorHelpers.IsLengthMinTwo(p))
                                                                                   .WithMessage("ERR_MSG_MIN_LENGTH_TWO")
                                                                                   .When(p => !string.IsNullOrEmpty(p.IssuedPlace));

                RuleFor(p => p.ValidityDate).Cascade(CascadeMode.StopOnFirstFailure).Must(p => ValidatorHelpers.IsValidDateTime(p))
                                                                                    .WithMessage("ERR_MSG_VALID_DATE")
                                                                                    .When(p => p.ValidityDate != null);

                // A null FileId is allowed. Otherwise it must first pass the array check, and the
                // GUID-array check runs only if that succeeds.
                RuleFor(p => p.FileId).Cascade(CascadeMode.StopOnFirstFailure).Must(p => ValidatorHelpers.IsValidArray(p))
                                                                              .WithMessage("ERR_MSG_ARRAY")
                                                                              .Must(p => ValidatorHelpers.IsValidGuidArray(p))
                                                                              .WithMessage("ERR_MSG_GUID_ARRAY")
                                                                              .When(p => p.FileId != null);

            });
        }

        /// <summary>
        /// Fits the Must overload that takes the root object and the property value. Neither
        /// argument is used, so the result depends only on the SecurityContext given at
        /// construction.
        /// </summary>
        private bool IsLoginUser(Entity.EntityBase arg1, string arg2)
        {
            return siteToken.UserId != null;
        }

        /// <summary>
        /// Runs the constructor's rules against the entity and returns all failures collected, one
        /// at most per rule chain because of the cascade mode.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(PersonIdentification entity)
        {
            return Validate(entity);
        }
    }
}
