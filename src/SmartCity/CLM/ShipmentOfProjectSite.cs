/*
 * Validates a Connection that ties a ProjectSite (parent ID) to a Shipment (child ID). The
 * constructor sets up three rules: the caller must be logged in, the parent must load as a
 * ProjectSite, and the child must load as a Shipment. Each check returns true only on a non-null
 * lookup or UserId, and IsSatisfiedby returns the combined result from Validate.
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
    public class ShipmentOfProjectSite : ITagSpecificValidator<Connection>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        /// <summary>
        /// Holds the current user's identity; only its UserId is read, by the login rule.
        /// </summary>
        private readonly SecurityContext siteToken;
        public ShipmentOfProjectSite(IValidationRepository validationRepository, ISimpleLogger ecapLogger,
            SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            //Rule foreach ChildEntityID==>userId
            RuleFor(model => ((Connection)model).ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user");

            //Rule for Parents exist. parents of shipmentOfProjectSite are  ProjectSite's
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ParentExist).WithMessage("There is no Shipment for this parent id(Shipment-Of-ProjectSite)");

            //Rule for Childs exist. children of shipmentOfProjectSite are Shipment's
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ChildExist).WithMessage("There is no ProjectSite for this child id(Shipment-Of-ProjectSite)");
        }

        /// <summary>
        /// Looks up the parent ID as a ProjectSite; a null result, which the cast lets through,
        /// fails the rule.
        /// </summary>
        private bool ParentExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            var projectSite = (ProjectSite)validationRepository.GetFullItemById(connection.ParentEntityID, "ProjectSite",typeof (ProjectSite));
            return projectSite != null;
        }

        /// <summary>
        /// Same pattern for the child ID, looked up under "Shipment"; any non-null result counts as
        /// present.
        /// </summary>
        private bool ChildExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            var projectSite = (Shipment)validationRepository.GetFullItemById(connection.ChildEntityID, "Shipment",typeof(Shipment));
            return projectSite != null;
        }

        /// <summary>
        /// Only checks that the security context carries a UserId; neither argument is read.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.UserId != null;
        }
        /// <summary>
        /// Returns the rule failures in a ValidationResult instead of throwing on them.
        /// </summary>
        public override ValidationResult IsSatisfiedby(Connection entity)
        {
            return Validate(entity);
        }
    }
}
