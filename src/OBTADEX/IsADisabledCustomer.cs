/*
 * Builds FluentValidation rules for a Person carrying this tag and runs them through
 * IsSatisfiedby. The constructor registers every rule once, and all of them sit behind an exact
 * runtime-type check, so subclasses of Person get none of them. The rules check that a user is
 * signed in and that ItemId is a present guid. They also check that the repository holds a full
 * Person with that ItemId, and that Tags is a string array without the Is-A-Customer tag.
 */
using FluentValidation;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;
using System;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.OBTADEX
{
    internal class IsADisabledCustomer : ITagSpecificValidator<Person>
    {
        private readonly IValidationRepository _validationRepository;
        private readonly ISimpleLogger _ecapLogger;
        /// <summary>
        /// Only its UserId is read, by IsLoginUser, when validation runs rather than at
        /// construction.
        /// </summary>
        private readonly SecurityContext _siteToken;

        public IsADisabledCustomer(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            _validationRepository = validationRepository;
            _ecapLogger = ecapLogger;
            _siteToken = siteToken;
            When(model => model.GetType() == typeof(Person), () =>
            {
                // StopOnFirstFailure only ends this one chain; the other rules below still run and
                // add their own errors.
                RuleFor(model => model.ItemId).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not logged in user");
                RuleFor(model => model.ItemId).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("Must be provided")
                                    .Must(ValidatorHelpers.IsValidGuid).WithMessage("Must be a guid string");

                RuleFor(model => (Person)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ItemExist).WithMessage("Person with the ItemId must exist");

                When(p => p != null, () =>
                {
                    RuleFor(model => model.Tags).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValidArray).WithMessage("Tags must be an array")
                    .Must(ValidatorHelpers.IsValidStringArray).WithMessage("Tags must be an array of string")
                    .Must(CheckCustomerTagNotExists).WithMessage("Cannot contain Is-A-Customer Tag");
                });

            });
        }

        /// <summary>
        /// Exact, case-sensitive match: tags of { "Is-A-Customer" } give index 0 and fail, while {
        /// "is-a-customer" } gives -1 and pass.
        /// </summary>
        private bool CheckCustomerTagNotExists(string[] arr)
        {
            int found = Array.IndexOf(arr, "Is-A-Customer");
            if (found < 0)
                return true;
            else
                return false;
        }

        private bool ItemExist(EntityBase arg1)
        {
            var model = arg1 as Person;
            // Looks up the item by ItemId under the "Person" name and type; a null result fails
            // the rule with the existence message.
            var item = (Person)_validationRepository.GetFullItemById(model.ItemId, "Person", typeof(Person));
            return item != null;
        }

        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return _siteToken.UserId != null;
        }

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(Person entity)
        {
            return this.Validate(entity);
        }
    }
}
