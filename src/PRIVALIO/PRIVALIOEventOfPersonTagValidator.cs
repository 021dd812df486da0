/*
 * Checks that a user is logged in and that a Connection's parent ID names a stored Person and its
 * child ID names a stored PRIVALIOEvent. The constructor registers three rules with the base
 * class, and IsSatisfiedby runs them through Validate. Each rule calls a private predicate that
 * reads securityContext or validationRepository.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PRIVALIO;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PRIVALIO
{
    /// <summary>
    /// Validates a Connection whose parent is a Person and whose child is an PRIVALIOEvent. Any other
    /// entity type matches no rule and passes with no errors.
    /// </summary>
    public class PRIVALIOEventOfPersonTagValidator : ITagSpecificValidator
    {
        private readonly SecurityContext securityContext;
        private readonly IValidationRepository validationRepository;

        public PRIVALIOEventOfPersonTagValidator(SecurityContext securityContext, IValidationRepository validationRepository)
        {
            this.securityContext = securityContext;
            this.validationRepository = validationRepository;

            // This is an exact runtime-type test, so a subclass of Connection skips every rule,
            // just as other types do.
            When(model => model.GetType() == typeof(Connection), () =>
            {
                // Each rule has one Must, so the cascade mode stops nothing and all three messages
                // can be returned together.
                RuleFor(model => ((Connection)model).ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user");
                RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ParentPersonExist).WithMessage("There is no person for this parent id");
                RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ChildPRIVALIOEventExist).WithMessage("There is no privalioEvent for this child id");
            });
        }

        /// <summary>
        /// The entity and the ChildEntityID value in arg2 are ignored; only UserId decides.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return securityContext.UserId != null;
        }

        private bool ParentPersonExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;

            // A missing item, or one that is not a Person, yields null and fails the rule.
            var person = validationRepository.GetFullItemById(connection.ParentEntityID, "Person", typeof(Person)) as Person;

            return person != null;
        }

        private bool ChildPRIVALIOEventExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;

            // This is the same lookup as for the parent, keyed on ChildEntityID with the
            // PRIVALIOEvent type name.
            var slpcevent = validationRepository.GetFullItemById(connection.ChildEntityID, "PRIVALIOEvent", typeof(PRIVALIOEvent)) as PRIVALIOEvent;

            return slpcevent != null;
        }

        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }

    }
}
