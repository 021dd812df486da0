/*
 * Validates a Connection whose parent is a Client and whose child is a SiteVendor. The constructor
 * registers a login rule followed by one existence rule for each end of the link. Each existence
 * rule loads its ID through the validation repository and fails on a null result. IsSatisfiedby
 * hands the connection to Validate and returns the result with every failure message.
 */
using System.Linq.Expressions;
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SmartCity;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;
using Dalsalix.Zalvalor.Infrastructure.Repository.Contracts;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.SmartCity.CLM
{
    public class SiteVendorOfClient : ITagSpecificValidator<Connection>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;
        public SiteVendorOfClient(IValidationRepository validationRepository, ISimpleLogger ecapLogger,
            SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            //Rule foreach ChildEntityID==>userId
            RuleFor(model => ((Connection)model).ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user");

            //Rule for Parents exist. parents of siteVendorOfClient are  client's
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ParentExist).WithMessage("There is no SiteVendor for this parent id(SiteVendor-Of-Client)");

            //Rule for Childs exist. children of siteVendorOfClient are SiteVendor's
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ChildExist).WithMessage("There is no Client for this child id(SiteVendor-Of-Client)");
        }

        /// <summary>
        /// Loads ParentEntityID as a Client; the cast accepts null, so a missing Client reaches the
        /// return and yields false.
        /// </summary>
        private bool ParentExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            var client = (Client)validationRepository.GetFullItemById(connection.ParentEntityID, "Client", typeof(Client));
            return client != null;
        }

        /// <summary>
        /// Loads ChildEntityID as a SiteVendor in the same way.
        /// </summary>
        private bool ChildExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            var siteVendor = (SiteVendor)validationRepository.GetFullItemById(connection.ChildEntityID, "SiteVendor", typeof(SiteVendor));
            return siteVendor != null;
        }

        /// <summary>
        /// Ignores both arguments and passes when the security context has a non-null UserId.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.UserId != null;
        }
        /// <summary>
        /// Returns the result from Validate unchanged, so callers read IsValid and Errors from it.
        /// </summary>
        public override ValidationResult IsSatisfiedby(Connection entity)
        {
            return Validate(entity);
        }
    }
}
