/*
 * Checks that a Connection joins an existing ProjectSite, given by ParentEntityID, to an existing
 * SiteManager, given by ChildEntityID, and that a user is logged in. Existence is decided by
 * whether GetFullItemById on the validation repository returns something other than null. Login is
 * decided by the UserId in the security context. The three rules are registered once in the
 * constructor and evaluated whenever IsSatisfiedby calls Validate.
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
   public class SiteManagerOfProjectSite : ITagSpecificValidator<Connection>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        /// <summary>
        /// Supplies the logged-in identity; the login rule reads nothing else from it.
        /// </summary>
        private readonly SecurityContext siteToken;
        public SiteManagerOfProjectSite(IValidationRepository validationRepository, ISimpleLogger ecapLogger,
            SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            //Rule foreach ChildEntityID==>userId
            RuleFor(model => ((Connection)model).ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user");

            //Rule for Parents exist. parents of siteManagerOfProjectSite are  projectSite's
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ParentExist).WithMessage("There is no SiteManager for this parent id(SiteManager-Of-ProjectSite)");

            //Rule for Childs exist. children of siteManagerOfProjectSite are SiteManager's
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ChildExist).WithMessage("There is no ProjectSite for this child id(SiteManager-Of-ProjectSite)");
        }

        /// <summary>
        /// Parent side: a ProjectSite lookup that is false when the repository gives back null.
        /// </summary>
        private bool ParentExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            var projectSite = (ProjectSite)validationRepository.GetFullItemById(connection.ParentEntityID, "ProjectSite", typeof(ProjectSite));
            return projectSite != null;
        }

        /// <summary>
        /// Child side: a SiteManager lookup under the "SiteManager" type name, with the same null
        /// test.
        /// </summary>
        private bool ChildExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            var siteManager = (SiteManager)validationRepository.GetFullItemById(connection.ChildEntityID, "SiteManager", typeof(SiteManager));
            return siteManager != null;
        }

        /// <summary>
        /// True for any non-null UserId, whatever ChildEntityID value is passed in.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.UserId != null;
        }
        /// <summary>
        /// Hands the connection to Validate and returns its result unchanged.
        /// </summary>
        public override ValidationResult IsSatisfiedby(Connection entity)
        {
            return Validate(entity);
        }
    }
}
