/*
 * Validates a Person against one rule that forbids certain role combinations: "admin" may not be
 * held together with "project manager" or with "site manager". IsSatisfiedby runs that rule
 * through the inherited Validate and returns the result.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;
using System.Linq;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.SmartCity.CLM
{
    public class IsValidPerson : ITagSpecificValidator<Person>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public IsValidPerson(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            // The rule runs on the whole model because it reads the Roles collection rather than a
            // single property.
            RuleFor(model => model).Cascade(CascadeMode.StopOnFirstFailure).Must(IsNotAllowedAsAdmin).WithMessage("This person is not allow for admin role");
        }

        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            // Returns true when the security context holds a user id. The arguments are not read.
            return siteToken.UserId != null;
        }

        public override ValidationResult IsSatisfiedby(Person entity)
        {
            return Validate(entity);
        }

        private bool IsValidAddress(string adress)
        {
            // A null or empty address passes. Only lengths above 256 return false.
            if (!string.IsNullOrEmpty(adress))
            {
                if (adress.Length > 256)
                {
                    return false;

                }
            }
            return true;
        }

        private bool IsNotAllowedAsAdmin(EntityBase entity)
        {
            var person = entity as Person;
            // For example, admin plus site manager fails, admin alone passes, and project manager
            // plus site manager passes. Matching uses the literal role strings.
            if ((person.Roles.ToList().Contains("admin") && person.Roles.ToList().Contains("project manager"))
                || person.Roles.ToList().Contains("admin") && person.Roles.ToList().Contains("site manager"))
            {
                return false;
            }
            return true;
        }
    }
}
