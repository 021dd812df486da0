/*
 * Validates a Client entity before it is accepted. The checks are that a user is logged in, that
 * the client has a name, and that at least one client module is set. The rules are added in a When
 * block keyed on the exact Client type. IsSatisfiedby runs them through Validate.
 */
using System;
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SmartCity;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.Infrastructure.Repository.Contracts;
using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.SmartCity
{
    public class IsValidClient : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;


        public IsValidClient(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;
            When(model => model.GetType() == typeof(Client), ApplyRules);
        }



        private bool IsNotNullOrEmpty(string[] clientModules)
        {
            // isValid is true when the array is null or has length zero, so the negated result
            // rejects both cases. For example, new string[0] fails, and { "a" } passes.
            var isValid = clientModules==null||clientModules.Length.Equals(0);
            return !isValid;
        }
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.UserId != null;
        }


        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }

        private void ApplyRules()
        {
            RuleFor(model => ((Client)model).ClientName).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user");
            // StopOnFirstFailure stops a null name at NotNull, so it yields one error rather than
            // two. An empty string passes NotNull and fails NotEmpty.
            RuleFor(model => ((Client)model).ClientName).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty().WithMessage("Client name require");
            // The rule checks only the array itself, so an array holding a null or empty entry
            // still passes.
            RuleFor(model => ((Client)model).ClientModules).Cascade(CascadeMode.StopOnFirstFailure).Must(IsNotNullOrEmpty).WithMessage("Client module require");
        }
    }
}
