/*
 * Validates a Connection that links a User as parent to a Client as child. One rule requires a
 * logged-in caller, and two rules look up ParentEntityID and ChildEntityID through the validation
 * repository, failing when no User or Client comes back. IsSatisfiedby runs the constructor's
 * rules through the base Validate, so each call can trigger two repository lookups.
 */
#region

using FluentValidation;

using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.Security;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SmartCity;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.TagValidator;

using Dalsalix.Zalvalor.Infrastructure;
using Connection = Dalsalix.Zalvalor.Entity.Connection;

#endregion

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.SmartCity.CLM
{
    public class OrganizationOfUser : ITagSpecificValidator<Connection>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger zalvalorLogger;
        private readonly SecurityContext siteToken;

        public OrganizationOfUser(IValidationRepository validationRepository, ISimpleLogger zalvalorLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.zalvalorLogger = zalvalorLogger;
            this.siteToken = siteToken;
            RuleFor(model => model.ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user");
            // Targeting the model itself hands the whole Connection to ParentExist, so its as-cast
            // always yields the entity being validated.
            RuleFor(model => model).Cascade(CascadeMode.StopOnFirstFailure).Must(ParentExist).WithMessage("There is no User for this parent id(Organization-Of-User)");
            RuleFor(model => model).Cascade(CascadeMode.StopOnFirstFailure).Must(ChildExist)
                .WithMessage("There is no Client for this child id(Organization-Of-User)");
        }

        private bool ParentExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;

            // A null from the repository means no User has this ParentEntityID, and that fails the
            // rule.
            var parentUser = (User)validationRepository.GetFullItemById(connection.ParentEntityID, "User", typeof(User));
            return parentUser != null;
        }

        private bool ChildExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            // The child side uses the same kind of lookup, resolving ChildEntityID as a Client.
            var client = (Client)validationRepository.GetFullItemById(connection.ChildEntityID, "Client", typeof(Client));
            return client != null;
        }

        /// <summary>
        /// Ignores its arguments and passes whenever the context's UserId is non-null.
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
