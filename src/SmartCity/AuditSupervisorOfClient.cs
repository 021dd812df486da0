/*
 * Checks a Connection that links a Client (parent id) to a Person (child id) before it is
 * accepted. The caller must have a user id in the security context, each id must resolve through
 * the validation repository, and the two ids must differ. The constructor registers the rules once
 * inside a type guard, and IsSatisfiedby runs them all through Validate, returning every failing
 * message together.
 */
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PRIVALIO;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.TagValidator;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SmartCity;
using Dalsalix.Zalvalor.Infrastructure;
using FluentValidation;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.SmartCity
{
    public class AuditSupervisorOfClient : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger zalvalorLogger;
        private readonly SecurityContext siteToken;
        public AuditSupervisorOfClient(IValidationRepository validationRepository, ISimpleLogger zalvalorLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.zalvalorLogger = zalvalorLogger;
            this.siteToken = siteToken;
            // The guard compares the exact runtime type, so a subclass of Connection or any other
            // entity matches no rule, and Validate reports no errors.
            When(model => model.GetType() == typeof(Connection), () =>
            {

                // Each RuleFor is its own rule, so StopOnFirstFailure stops only within that rule:
                // a missing login still lets the three checks below run and report. ChildEntityID
                // only names the member the login failure is attached to.
                RuleFor(model => ((Connection)model).ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser)
                .WithMessage("You are not LoggedIn user");
                RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ParentExist)
                .WithMessage("There is no client for this parent id");
                RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ChildExist)
                .WithMessage("There is no client manager for this child id");
                RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(NotSameId)
                .WithMessage("Parent and child id are same");
            })

            ;
        }
        bool ChildExist(EntityBase arg1)
        {
            var data = (arg1 as Connection);
            // The rule fails when the repository returns null, meaning no Person was found for the
            // child id.
            var manager = (Person)validationRepository.GetFullItemById(data.ChildEntityID, "Person", typeof(Person));

            if (manager == null)
            {
                return false;
            }
            return true;
        }
        bool ParentExist(EntityBase arg1)
        {
            var data = (arg1 as Connection);
            var client = (Client)validationRepository.GetFullItemById(data.ParentEntityID, "Client", typeof(Client));

            if (client == null)
            {
                return false;
            }
            return true;
        }

        bool NotSameId(EntityBase arg1)
        {
            var data = (arg1 as Connection);

            // Example: parent 7 with child 7 fails with the same-id message, while parent 7 with
            // child 8 passes.
            if (data.ParentEntityID == data.ChildEntityID)
            {
                return false;
            }
            return true;
        }
        bool IsNotNullOrEmpty(string arg)
        {
            return !string.IsNullOrEmpty(arg);
        }
        /// <summary>
        /// Both arguments are ignored, and the result depends only on whether the site token holds
        /// a user id.
        /// </summary>
        bool IsLoginUser(EntityBase arg1, string arg2)
        {
            if (siteToken.UserId != null)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// The result is valid only when no registered rule failed.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }


    }
}
