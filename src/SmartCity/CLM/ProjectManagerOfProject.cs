/*
 * Checks a Connection between a Project parent and a ProjectManager child. The caller must be
 * logged in, meaning the security context holds a user id. ParentEntityID must load as a Project,
 * and ChildEntityID must load as a ProjectManager. Each check is its own rule registered in the
 * constructor, and IsSatisfiedby hands the entity to the inherited Validate. Every rule is
 * evaluated, so a missing parent and a missing child are both reported.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SmartCity;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.SmartCity.CLM
{
    public class ProjectManagerOfProject : ITagSpecificValidator<Connection>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public ProjectManagerOfProject(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            // Each rule chain holds a single Must, so the StopOnFirstFailure cascade only matters
            // if more checks are appended to the same chain.
            RuleFor(model => model.ChildEntityID)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsLoginUser)
                .WithMessage("You are not LoggedIn user");

            RuleFor(model => model)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ParentExist)
                .WithMessage("There is no project for this parent id (ProjectManagerOfProject)");

            RuleFor(model => model)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ChildExist)
                .WithMessage("There is no project manager for this child id (ProjectManagerOfProject)");
        }

        private bool ParentExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            // The lookup is keyed by the "Project" name and type, and the result is cast with as.
            // A null result or an object of another type both make the rule fail.
            var parentItem = validationRepository.GetFullItemById(connection.ParentEntityID, "Project", typeof(Project)) as Project;
            return parentItem != null;
        }


        private bool ChildExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            var childItem = validationRepository.GetFullItemById(connection.ChildEntityID, "ProjectManager",typeof(ProjectManager)) as ProjectManager;
            return childItem != null;
        }


        /// <summary>
        /// Returns false when both ends carry the same id. For example, parent 12 and child 12 give
        /// false, and parent 12 and child 13 give true.
        /// </summary>
        private bool NotSameId(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            return connection.ParentEntityID != connection.ChildEntityID;
        }

        /// <summary>
        /// The connection and the ChildEntityID value are both ignored. The result depends only on
        /// siteToken.UserId being non-null.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.UserId != null;
        }

        public override ValidationResult IsSatisfiedby(Connection entity)
        {
            return Validate(entity);
        }
    }
}
