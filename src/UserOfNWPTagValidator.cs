/*
 * Checks a Connection tagged "User-Of-NWP" that links a NetworkPartner or Customer (parent) to a
 * User (child). For entities whose runtime type is exactly Connection, four rules run. The tag
 * array must be non-empty and must contain that tag, the parent ID must load as either company
 * type, and the child ID must load as a User. IsSatisfiedby returns the combined failures of one
 * Validate call.
 */
using System.Linq;
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.Alfred;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SAA;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.Security;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators
{
    public class UserOfNWPTagValidator : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;
        public UserOfNWPTagValidator(IValidationRepository validationRepository,
                                     ISimpleLogger ecapLogger,
                                     SecurityContext siteToken)
        {

            this.validationRepository = validationRepository;

            this.ecapLogger = ecapLogger;

            this.siteToken = siteToken;

            When(model => model.GetType() == typeof(Entity.Connection), () =>
            {
                // Both tag rules test for null separately, so a null Tags array produces two
                // errors, "Must have at least one tag" and "Tag must be valid".
                RuleFor(model => ((Connection)model).Tags)
                    .Cascade(CascadeMode.Continue)
                    .Must(BeOfPositiveLength).WithMessage("Must have at least one tag");
                RuleFor(model => ((Connection)model).Tags)
                    .Cascade(CascadeMode.Continue)
                    .Must(ObligeAccepedTags).WithMessage("Tag must be valid");
                RuleFor(model => ((Connection)model).ParentEntityID)
                    .Cascade(CascadeMode.Continue)
                    .Must(BeAnExistingNetworkPartnerOrCustomer)
                    .WithMessage("NetworkPartner or Customer Must Exist");
                RuleFor(model => ((Connection)model).ChildEntityID)
                    .Cascade(CascadeMode.Continue)
                    .Must(BeAnExistingUser).WithMessage("Child Must Exist");
            });
        }

        /// <summary>
        /// Both lookups always run, even when the first finds a NetworkPartner, so each check costs
        /// two repository reads; the ID passes if either type has an item with it.
        /// </summary>
        private bool BeAnExistingNetworkPartnerOrCustomer(string companyId)
        {
            
            var networkpartner = (NetworkPartner)this.validationRepository.GetFullItemById(companyId,
                                                                                           "NetworkPartner",
                                                                                           typeof(NetworkPartner));
            var customer = (Customer)this.validationRepository.GetFullItemById(companyId,
                                                                    "Customer",
                                                                    typeof(Customer));

            return networkpartner != null || customer!=null;
        }

        private bool BeAnExistingUser(string userId)
        {
            var user = (User)this.validationRepository.GetFullItemById(userId, 
                                                       "User",
                                                       typeof(User));
            return user != null;
        }

        /// <summary>
        /// An empty array fails as well as null, because a length of 0 is not greater than 0.
        /// </summary>
        private bool BeOfPositiveLength(string[] tags)
        {
            return tags != null && tags.Length > 0;
        }

        private bool ObligeAccepedTags(string[] tags)
        {
            // Matches only an exact, case-sensitive "User-Of-NWP", and other tags may accompany
            // it: ["Extra", "User-Of-NWP"] passes, while ["user-of-nwp"] fails.
            return tags != null && tags.Any(t => "User-Of-NWP" == t);
        }

      

        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return this.Validate(entity);
        }
    }
}
