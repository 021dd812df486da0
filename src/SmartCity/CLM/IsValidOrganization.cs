/*
 * Validates a Client before it is accepted. It checks that a user is signed in, that the name,
 * address parts and identifier are present and within length limits, and that no other stored
 * client already uses the same name or identifier. The constructor registers every rule once, and
 * IsSatisfiedby runs them all through the inherited Validate and returns the collected failures.
 * The uniqueness checks query the validation repository, and the sign-in check reads the security
 * context.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SmartCity;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;
using System.Linq;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.SmartCity.CLM
{
    public class IsValidOrganization : ITagSpecificValidator<Client>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public IsValidOrganization(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            // The rule is attached to ClientName only so that it runs once per validation. The
            // predicate ignores the property value.
            RuleFor(model => model.ClientName).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user (IsValidOrganization)");

            RuleFor(model => model.ClientName).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty().WithMessage("Client name require (IsValidOrganization)");

            // A null name passes here, so a missing name is reported only by the required rule
            // above. A 50-character name passes and a 51-character name fails.
            RuleFor(model => model.ClientName).Must(name => name == null || name.Length <= 50).WithMessage("Client name length should not be greater than 50"); ;

            // Address has no required rule, so it is optional. IsValidAddress enforces only the
            // upper limit.
            RuleFor(model => model.Address).Cascade(CascadeMode.StopOnFirstFailure).Must(IsValidAddress).WithMessage("Address length should not be greater than 256");

            RuleFor(model => model.Street).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty().WithMessage("Street is required (IsValidOrganization)");
            RuleFor(model => model.City).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty().WithMessage("City is required (IsValidOrganization)");
            RuleFor(model => model.Zip).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty().WithMessage("Zip is required (IsValidOrganization)");
            RuleFor(model => model.ClientIdentifier).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty().WithMessage("ClientIdentifier require (IsValidOrganization)");
            // This uses the same null handling as the name length check, so a missing identifier
            // yields only the required message.
            RuleFor(model => model.ClientIdentifier).Must(name => name == null || name.Length <= 50).WithMessage("ClientIdentifier length should not be greater than 50");

            // These rules run on the whole model because each lookup must compare the stored
            // client's ItemId with this one's.
            RuleFor(model => model).Cascade(CascadeMode.StopOnFirstFailure).Must(OrganizationNameExist).WithMessage("Organization name already exist.");
            RuleFor(model => model).Cascade(CascadeMode.StopOnFirstFailure).Must(OrganizationIdentifierExist).WithMessage("Organization identifier already exist.");
        }

        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            // The rule passes when the security context carries a user id. Neither argument is
            // read.
            return siteToken.UserId != null;
        }

        public override ValidationResult IsSatisfiedby(Client entity)
        {
            return Validate(entity);
        }

        private bool IsValidAddress(string adress)
        {
            // A null or empty address passes. A 256-character address passes and a 257-character
            // one fails.
            if (!string.IsNullOrEmpty(adress))
            {
                if (adress.Length > 256)
                {
                    return false;

                }
            }
            return true;
        }

        private bool OrganizationNameExist(EntityBase entity)
        {
            var newOrganization = entity as Client;
            // An empty name is left to the required rule and is not looked up.
            if (string.IsNullOrEmpty(newOrganization.ClientName)) return true;
            // The lowercased name is matched against the ClientNameMirror property, so an incoming
            // "ACME" is searched as "acme".
            var dbOrganization = (Client)validationRepository.GetFullItemByPropertyName(newOrganization.ClientName.ToLower(), "Client", typeof(Client), "ClientNameMirror");
            if (dbOrganization == null) return true;

            // A match with the same ItemId is this client being updated, so it passes. A match
            // under any other ItemId fails the rule.
            if (dbOrganization.ItemId == newOrganization.ItemId) return true;

            return false;
        }
        private bool OrganizationIdentifierExist(EntityBase entity)
        {
            var newOrganization = entity as Client;
            if (string.IsNullOrEmpty(newOrganization.ClientIdentifier)) return true;
            // This is the same check as the name lookup, keyed on the lowercased identifier and
            // the ClientIdentifierMirror property.
            var dbOrganization = (Client)validationRepository.GetFullItemByPropertyName(newOrganization.ClientIdentifier.ToLower(), "Client", typeof(Client), "ClientIdentifierMirror");
            if (dbOrganization == null) return true;

            if (dbOrganization.ItemId == newOrganization.ItemId) return true;

            return false;
        }
    }
}
