/*
 * Validates a GdprUser with FluentValidation rules that the constructor registers once. Every rule
 * sits inside a When on the exact runtime type, so an instance of a subclass of GdprUser gets no
 * rules applied. IsSatisfiedby just runs Validate on the entity and returns its result. The rules
 * check the caller's login through the injected SecurityContext, then check UserId and UserPnr.
 * Each property stops at its first failed check.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.OBTADEX;
using Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;

using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.OBTADEX
{
    internal class IsAGdprUser : ITagSpecificValidator<GdprUser>
    {
        private readonly ISimpleLogger zalvalorLogger;
        private readonly IValidationRepository validationRepository;
        private readonly SecurityContext siteToken;

        public IsAGdprUser(IValidationRepository validationRepository, ISimpleLogger zalvalorLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.zalvalorLogger = zalvalorLogger;
            this.siteToken = siteToken;

            // The comparison is exact type equality, not assignability, so a derived type fails
            // this test and validating it yields no errors at all.
            When(model => model.GetType() == typeof(GdprUser), AddBasicValidations);
        }


        /// <summary>
        /// Both arguments are ignored. The result depends only on whether the security context
        /// carries a UserId, so a null UserId fails the ItemId rule whatever ItemId holds.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            if (siteToken.UserId == null)
            {
                return false;
            }
            return true;
        }


        public override ValidationResult IsSatisfiedby(GdprUser entity)
        {
            return Validate(entity);
        }

        private void AddBasicValidations()
        {

            RuleFor(model => model.ItemId).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not logged in user");


            // With StopOnFirstFailure, a UserId that fails IsValid reports only ERR_MSG_REQUIRED.
            // The string and GUID checks run only once each earlier check has passed.
            RuleFor(p => p.UserId)
               .Cascade(CascadeMode.StopOnFirstFailure)

               .Must(ValidatorHelpers.IsValid)
               .WithMessage("ERR_MSG_REQUIRED")
               .Must(ValidatorHelpers.IsString)
               .WithMessage("ERR_MSG_STRING")
                .Must(ValidatorHelpers.IsValidGuid)
               .WithMessage("ERR_MSG_GUID_STRING");


            RuleFor(p => p.UserPnr)
               .Cascade(CascadeMode.StopOnFirstFailure)

               .Must(ValidatorHelpers.IsValid)
               .WithMessage("ERR_MSG_REQUIRED")
               .Must(ValidatorHelpers.IsString)
               .WithMessage("ERR_MSG_STRING")
               .Must(ValidatorHelpers.IsLengthMinOne)
               .WithMessage("ERR_MSG_MIN_LENGTH_ONE");

        }





    }
}
