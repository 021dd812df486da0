/*
 * Validates a Connection linking a Person as parent to a SiteManager as child. The constructor
 * wires three rules that each call a private predicate. IsLoginUser consults the injected security
 * context, while ParentExist and ChildExist each fetch one end of the link from the validation
 * repository and treat a null result as missing. Callers go through IsSatisfiedby, which returns
 * whatever Validate collects.
 */
using System.Linq.Expressions;
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SmartCity;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;
using Dalsalix.Zalvalor.Infrastructure.Repository.Contracts;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.SmartCity.CLM
{
    public class SiteManagerOfPerson : ITagSpecificValidator<Connection>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;
        public SiteManagerOfPerson(IValidationRepository validationRepository, ISimpleLogger ecapLogger,
            SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            //Rule foreach ChildEntityID==>userId
            RuleFor(model => ((Connection)model).ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user");

            //Rule for Parents exist. parents of siteManagerOfPerson are  person's
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ParentExist).WithMessage("There is no SiteManager for this parent id(SiteManager-Of-Person)");

            //Rule for Childs exist. children of siteManagerOfPerson are SiteManager's
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ChildExist).WithMessage("There is no Person for this child id(SiteManager-Of-Person)");
        }

        /// <summary>
        /// Fetches the parent ID as a Person; since casting null is allowed, an unknown ID reaches
        /// the null check and returns false.
        /// </summary>
        private bool ParentExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            var person = (Person)validationRepository.GetFullItemById(connection.ParentEntityID, "Person", typeof(Person));
            return person != null;
        }

        /// <summary>
        /// Fetches the child ID as a SiteManager with the same null-means-absent rule.
        /// </summary>
        private bool ChildExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            var siteManager = (SiteManager)validationRepository.GetFullItemById(connection.ChildEntityID, "SiteManager", typeof(SiteManager));
            return siteManager != null;
        }

        /// <summary>
        /// The ChildEntityID arrives as arg2 because the rule targets that property, yet the result
        /// depends only on whether UserId is non-null.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.UserId != null;
        }
        /// <summary>
        /// Overrides the base validator entry point and returns the failures from every rule
        /// together.
        /// </summary>
        public override ValidationResult IsSatisfiedby(Connection entity)
        {
            return Validate(entity);
        }
    }
}
