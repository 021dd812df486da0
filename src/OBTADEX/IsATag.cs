/*
 * Validates entities whose runtime type is exactly Tag. One rule requires the security context to
 * carry a user id, and a second chain checks Name against the ValidatorHelpers predicates in
 * order. IsSatisfiedby runs these rules through the base Validate call.
 */
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SLSN;
using Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;
using FluentValidation;
using FluentValidation.Results;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.OBTADEX
{
    class IsATag : TagValidator<Tag>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public IsATag(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            When(model => model.GetType() == typeof(Tag), () =>
            {


                RuleFor(model => model.Name).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not logged in user");


                // StopOnFirstFailure ends this chain at the first failing check, so only that
                // check's code is reported. For example, if IsValid fails, IsString and
                // IsLengthMinOne are not run.
                RuleFor(p => p.Name).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                    .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                    .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE");



            });




        }
        #region Extended rules

        /// <summary>
        /// Both arguments are ignored, and the result depends only on the injected siteToken. It is
        /// therefore the same for every Tag validated with this instance.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.UserId != null;
        }

        #endregion

        #region base methods

        public override ValidationResult IsSatisfiedby(Tag entity)
        {
            return base.Validate(entity);
        }
        #endregion
    }
}
