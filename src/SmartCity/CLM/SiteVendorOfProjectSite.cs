/*
 * Validates a Connection from a ProjectSite parent to a SiteVendor child. Three rules are
 * registered in the constructor: a logged-in check on the security context and two repository
 * lookups, one for each ID, each failing when its lookup comes back null. The repository and
 * security context are injected and held in read-only fields, and IsSatisfiedby returns the result
 * from Validate.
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
    public class SiteVendorOfProjectSite : ITagSpecificValidator<Connection>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;
        public SiteVendorOfProjectSite(IValidationRepository validationRepository, ISimpleLogger ecapLogger,
            SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            //Rule foreach ChildEntityID==>userId
            RuleFor(model => ((Connection)model).ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user");

            //Rule for Parents exist. parents of siteVendorOfProjectSite are  ProjectSite's
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ParentExist).WithMessage("There is no ProjectSite for this parent id(SiteVendor-Of-ProjectSite)");

            //Rule for Childs exist. children of siteVendorOfProjectSite are SiteVendor's
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ChildExist).WithMessage("There is no SiteVendor for this child id(SiteVendor-Of-ProjectSite)");
        }

        /// <summary>
        /// Parent lookup under "ProjectSite"; returns true for any non-null item.
        /// </summary>
        private bool ParentExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            var projectSite = (ProjectSite)validationRepository.GetFullItemById(connection.ParentEntityID, "ProjectSite", typeof(ProjectSite));
            return projectSite != null;
        }

        /// <summary>
        /// Child lookup under "SiteVendor"; a null result, which the cast permits, makes the rule
        /// fail with the message registered for it.
        /// </summary>
        private bool ChildExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            var siteVendor = (SiteVendor)validationRepository.GetFullItemById(connection.ChildEntityID, "SiteVendor", typeof(SiteVendor));
            return siteVendor != null;
        }

        /// <summary>
        /// Depends only on the security context: a non-null UserId passes, whatever ChildEntityID
        /// arrives as arg2.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.UserId != null;
        }
        /// <summary>
        /// Returns the failures from the three rules in one ValidationResult.
        /// </summary>
        public override ValidationResult IsSatisfiedby(Connection entity)
        {
            return Validate(entity);
        }
    }
}
