/*
 * Validates a Connection whose parent id must resolve to a Person and whose child id must resolve
 * to a ProjectManager in the validation repository, alongside a rule that requires a logged-in
 * caller. Each existence check receives the whole Connection and casts it back. IsSatisfiedby runs
 * the constructor's rules through the base Validate and returns all failures together.
 */
#region

using FluentValidation;

using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SmartCity;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.TagValidator;

using Dalsalix.Zalvalor.Infrastructure;
using Connection = Dalsalix.Zalvalor.Entity.Connection;

#endregion

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.SmartCity.CLM
{
    public class PersonOfProjectManager : ITagSpecificValidator<Connection>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger zalvalorLogger;
        private readonly SecurityContext siteToken;

        public PersonOfProjectManager(IValidationRepository validationRepository, ISimpleLogger zalvalorLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.zalvalorLogger = zalvalorLogger;
            this.siteToken = siteToken;
            // ChildEntityID only hosts the login rule; the id's value plays no part in it.
            RuleFor(model => model.ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user");
            // Passing the model itself lets ParentExist and ChildExist each read their id from the
            // same Connection.
            RuleFor(model => model).Cascade(CascadeMode.StopOnFirstFailure).Must(ParentExist).WithMessage("There is no project for this parent id (PersonOfProjectManager)");
            RuleFor(model => model).Cascade(CascadeMode.StopOnFirstFailure).Must(ChildExist)
                .WithMessage("There is no project manager for this child id (PersonOfProjectManager)");
        }

        private bool ParentExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;

            // Looks up ParentEntityID under the Person type name; a null result means no such
            // Person and fails the rule.
            var parentPerson = (Person)validationRepository.GetFullItemById(connection.ParentEntityID, "Person", typeof(Person));
            return parentPerson != null;
        }

        private bool ChildExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            // ChildEntityID is resolved as a ProjectManager, and any non-null result satisfies the
            // rule.
            var childProjectManager = (ProjectManager)validationRepository.GetFullItemById(connection.ChildEntityID, "ProjectManager", typeof(ProjectManager));
            return childProjectManager != null;
        }
        private bool NotSameId(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            return connection.ParentEntityID != connection.ChildEntityID;
        }

        /// <summary>
        /// Both arguments are unused, so the answer depends only on the context's UserId.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.UserId != null;
        }

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(Connection entity)
        {
            return base.Validate(entity);
        }
    }
}
