/*
 * Validates a Connection that attaches a ProjectSite child to a Project parent. Three
 * constructor-registered rules require a non-null user id in the SecurityContext, a Project stored
 * under ParentEntityID and a ProjectSite stored under ChildEntityID. The repository lookups happen
 * during Validate, which IsSatisfiedby calls directly. Because the rules are independent, the
 * returned ValidationResult collects every failed check.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SmartCity;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.SmartCity.CLM
{
    public class ProjectSiteOfProject : ITagSpecificValidator<Connection>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public ProjectSiteOfProject(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            // This is the login check. It is attached to ChildEntityID only to supply the
            // property-level overload of Must.
            RuleFor(model => model.ChildEntityID)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsLoginUser)
                .WithMessage("You are not LoggedIn user");

            RuleFor(model => model)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ParentExist)
                .WithMessage("There is no Project for this parent id(ProjectSite-Of-Project)");

            RuleFor(model => model)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ChildExist)
                .WithMessage("There is no ProjectSite for this child id(ProjectSite-Of-Project)");
        }

        private bool ParentExist(EntityBase arg1)
        {
            // The as cast is safe for Connection entities, because these rules are only declared
            // over Connection.
            var connection = arg1 as Connection;
            var parentItem = validationRepository.GetFullItemById(connection.ParentEntityID, "Project", typeof(Project)) as Project;
            return parentItem != null;
        }

        private bool ChildExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            // Existence here means the repository returns something that casts to ProjectSite
            // under the "ProjectSite" name. Anything else fails the rule.
            var childItem = validationRepository.GetFullItemById(connection.ChildEntityID, "ProjectSite", typeof(ProjectSite)) as ProjectSite;
            return childItem != null;
        }

        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            // A user counts as logged in whenever UserId is non-null.
            return siteToken.UserId != null;
        }

        public override ValidationResult IsSatisfiedby(Connection entity)
        {
            return Validate(entity);
        }
    }
}
