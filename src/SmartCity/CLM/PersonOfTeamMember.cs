/*
 * Checks a Connection that links a TeamMember parent to a Person child before it is accepted. The
 * caller must have a user id in the security context, the parent id must resolve to a TeamMember
 * and the child id must resolve to a Person. The constructor stores its dependencies and registers
 * three separate FluentValidation rules. IsSatisfiedby runs those rules through Validate, so one
 * result can report several failures at once.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SmartCity;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.SmartCity.CLM
{
    public class PersonOfTeamMember : ITagSpecificValidator<Connection>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        /// <summary>
        /// Only its UserId is read, once per validation, by IsLoginUser.
        /// </summary>
        private readonly SecurityContext siteToken;

        public PersonOfTeamMember(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            // The rule is bound to ChildEntityID so that the two-argument Must overload applies,
            // but IsLoginUser ignores that value.
            RuleFor(model => model.ChildEntityID)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsLoginUser)
                .WithMessage("You are not LoggedIn user");

            RuleFor(model => model)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ParentExist)
                .WithMessage("There is no TeamMember for this parent id(Person-Of-TeamMember)");

            RuleFor(model => model)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ChildExist)
                .WithMessage("There is no Person for this child id(Person-Of-TeamMember)");
        }

        private bool ChildExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            // If the repository finds nothing, or returns an object that is not a Person, the as
            // cast yields null and the rule fails.
            var childItem = validationRepository.GetFullItemById(connection.ChildEntityID, "Person", typeof(Person)) as Person;
            return childItem != null;
        }

        private bool ParentExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            var parentItem = validationRepository.GetFullItemById(connection.ParentEntityID, "TeamMember", typeof(TeamMember)) as TeamMember;
            return parentItem != null;
        }

        /// <summary>
        /// Passes whenever the injected SecurityContext has any non-null UserId, whatever the
        /// connection contains.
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
