/*
 * Validates a Goals entity with FluentValidation rules registered in the constructor, all nested
 * under a When that matches the exact runtime type Goals. IsSatisfiedby runs Validate on the
 * entity and returns its result. The login check reads the injected SecurityContext. Title,
 * PersonId and GoalsCategory are checked whenever the type matches. Age, Year, GoalValue,
 * Description and ModifierName are checked only when present: NaN marks an absent number, and a
 * null or empty string marks absent text. Each property's chain stops at its first failing check,
 * so at most one message is reported per property.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.OBTADEX;
using Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;

using Dalsalix.Zalvalor.TagValidator;
using System;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.OBTADEX
{
    internal class IsAGoal : ITagSpecificValidator<Goals>
    {
        private readonly ISimpleLogger zalvalorLogger;
        private readonly IValidationRepository validationRepository;
        private readonly SecurityContext siteToken;

        public IsAGoal(IValidationRepository validationRepository, ISimpleLogger zalvalorLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.zalvalorLogger = zalvalorLogger;
            this.siteToken = siteToken;

            // A subclass of Goals fails this exact-type test, so none of the rules below run and
            // its result carries no errors.
            When(model => model.GetType() == typeof(Goals), AddBasicValidations);
        }


        /// <summary>
        /// Both arguments are ignored. Only a non-null siteToken.UserId lets the ItemId rule pass,
        /// whatever ItemId holds.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            if (siteToken.UserId == null)
            {
                return false;
            }
            return true;
        }


        public override ValidationResult IsSatisfiedby(Goals entity)
        {
            return Validate(entity);
        }

        private void AddBasicValidations()
        {

            RuleFor(model => model.ItemId).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not logged in user");


            RuleFor(p => p.Title)
               .Cascade(CascadeMode.StopOnFirstFailure)

               .Must(ValidatorHelpers.IsValid)
               .WithMessage("ERR_MSG_REQUIRED")
               .Must(ValidatorHelpers.IsString)
               .WithMessage("ERR_MSG_STRING")
               .Must(ValidatorHelpers.IsLengthMinOne)
               .WithMessage("ERR_MSG_MIN_LENGTH_ONE");


            RuleFor(p => p.PersonId)
               .Cascade(CascadeMode.StopOnFirstFailure)

               .Must(ValidatorHelpers.IsValid)
               .WithMessage("ERR_MSG_REQUIRED")
               .Must(ValidatorHelpers.IsString)
               .WithMessage("ERR_MSG_STRING")
                .Must(ValidatorHelpers.IsValidGuid)
               .WithMessage("ERR_MSG_GUID_ARRAY");

            // Nested When conditions combine with the outer type test. For Age = NaN, neither
            // IsValidInt nor IsPositiveIntValue runs and no error is added. Any other value goes
            // through both checks in order, stopping at the first failure.
            When(p => !double.IsNaN(p.Age), () =>
            {
                RuleFor(p => p.Age)
                  .Cascade(CascadeMode.StopOnFirstFailure)

                  .Must(ValidatorHelpers.IsValidInt)
                  .WithMessage("ERR_MSG_INT")
                  .Must(ValidatorHelpers.IsPositiveIntValue)
                  .WithMessage("ERR_MSG_POSITIVE_NUMBER");
            }
            );

            When(p => !double.IsNaN(p.Year), () =>
            {
                RuleFor(p => p.Year)
                  .Cascade(CascadeMode.StopOnFirstFailure)

                  .Must(ValidatorHelpers.IsValidInt)
                  .WithMessage("ERR_MSG_INT")
                  .Must(ValidatorHelpers.IsPositiveIntValue)
                  .WithMessage("ERR_MSG_POSITIVE_NUMBER");
            }
            );

            // A null or empty Description skips the rule entirely, so the length checks apply only
            // to non-empty text. A two-character value reaches the minimum-length check, while an
            // empty one is never reported.
            When(p => !String.IsNullOrEmpty(p.Description), () =>
            {
                RuleFor(p => p.Description)
                  .Cascade(CascadeMode.StopOnFirstFailure)

                  .Must(ValidatorHelpers.IsString)
                  .WithMessage("ERR_MSG_STRING")
                  .Must(ValidatorHelpers.IsLengthMinThree)
                  .WithMessage("ERR_MSG_MIN_LENGTH_THREE")
                  .Must(ValidatorHelpers.IsLengthMaxTwoFifty)
                  .WithMessage("ERR_MSG_MAX_LENGTH_TWO_FIFTY");
            }
            );

            // GoalValue goes through the double helpers rather than the integer ones used for Age
            // and Year, so a fractional value is not put through an integer test here.
            When(p => !double.IsNaN(p.GoalValue), () =>
            {
                RuleFor(p => p.GoalValue)
                  .Cascade(CascadeMode.StopOnFirstFailure)

                  .Must(ValidatorHelpers.IsValidDouble)
                  .WithMessage("ERR_MSG_DOUBLE")
                  .Must(ValidatorHelpers.IsPositiveValue)
                  .WithMessage("ERR_MSG_POSITIVE_NUMBER");
            }
            );


            // GoalsCategory has only the required check, with no type or range check after it.
            RuleFor(p => p.GoalsCategory)
               .Cascade(CascadeMode.StopOnFirstFailure)

               .Must(ValidatorHelpers.IsValid)
               .WithMessage("ERR_MSG_REQUIRED");


            // ModifierName is optional. When it is null or empty, neither the string check nor the
            // minimum-length check runs.
            When(p => !String.IsNullOrEmpty(p.ModifierName), () =>
            {
                RuleFor(p => p.ModifierName)
                  .Cascade(CascadeMode.StopOnFirstFailure)

                  .Must(ValidatorHelpers.IsString)
                  .WithMessage("ERR_MSG_STRING")
                  .Must(ValidatorHelpers.IsLengthMinOne)
                  .WithMessage("ERR_MSG_MIN_LENGTH_ONE");
            }
            );

        }





    }
}
