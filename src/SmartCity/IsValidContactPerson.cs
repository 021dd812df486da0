/*
 * Validates a ContactPerson entity. Its rules require a logged-in user, a first name and an email.
 * They are registered under a When guard that matches only the exact ContactPerson type, and
 * IsSatisfiedby returns what Validate collects. All three rules run on every validation.
 */
using System;
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SB;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.Infrastructure.Repository.Contracts;
using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.SmartCity
{
    public class IsValidContactPerson : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;


        public IsValidContactPerson(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;
            When(model => model.GetType() == typeof(ContactPerson), ApplyRules);
        }



        private bool IsNotNullOrEmpty(string arg)
        {
            // String.IsNullOrEmpty rejects null and "" but accepts whitespace. A first name of " "
            // therefore passes.
            return !String.IsNullOrEmpty(arg);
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
            // This login rule reads only siteToken.UserId and reports its failure under the
            // FirstName property.
            RuleFor(model => ((ContactPerson)model).FirstName).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user");
            RuleFor(model => ((ContactPerson)model).FirstName).Cascade(CascadeMode.StopOnFirstFailure).Must(IsNotNullOrEmpty).WithMessage("First name require");
            // Email gets the same presence test as FirstName. Its format is not checked, so any
            // non-empty text passes.
            RuleFor(model => ((ContactPerson)model).Email).Cascade(CascadeMode.StopOnFirstFailure).Must(IsNotNullOrEmpty).WithMessage("Email Require");
        }
    }
}
