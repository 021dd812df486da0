/*
 * Checks a Connection that links a Client (parent id) to a contact Person (child id) before it is
 * accepted. The base type is typed to Connection, so the constructor registers its rules without a
 * type guard. The login rule reads the security context, and two existence rules look up each id
 * through the validation repository. IsSatisfiedby runs all of them through Validate.
 */
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.TagValidator;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SmartCity;
using Dalsalix.Zalvalor.Infrastructure;
using FluentValidation;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.SmartCity
{
    public class ContactPersonOfClient : ITagSpecificValidator<Connection>
    {
        private readonly IValidationRepository _validationRepository;
        private readonly ISimpleLogger _zalvalorLogger;
        private readonly SecurityContext _siteToken;
        
        public ContactPersonOfClient(IValidationRepository validationRepository,ISimpleLogger zalvalorLogger, SecurityContext siteToken)
        {
            _validationRepository = validationRepository;
            _zalvalorLogger = zalvalorLogger;
            _siteToken = siteToken;
                // StopOnFirstFailure acts only inside each single rule, so all three rules always
                // run, and each failure adds its own message. ChildEntityID only sets the member
                // name on the login failure.
                RuleFor(model => ((Connection)model).ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser)
                .WithMessage("You are not LoggedIn user");
                RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ParentExist)
                .WithMessage("There is no Client for this parent id (ContactPersonOfClient)");
                RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ChildExist)
                .WithMessage("There is no Contact Person for this child id (ContactPersonOfClient)");
        }
        bool ChildExist(EntityBase arg1)
        {
            var data = (arg1 as Connection);
            // The child id must resolve to a Person; a null result from the repository fails the
            // rule with the contact-person message.
            var contactPerson = (Person)_validationRepository
                .GetFullItemById(data.ChildEntityID, "Person", typeof(Person));

            if (contactPerson == null)
            {
                return false;
            }
            return true;
        }
        bool ParentExist(EntityBase arg1)
        {
            var data = (arg1 as Connection);
            // The parent id must resolve to a Client; a null result fails this rule, and any found
            // item passes it.
            var client = (Client)_validationRepository.GetFullItemById(data.ParentEntityID, "Client", typeof(Client));

            if (client == null)
            {
                return false;
            }
            return true;
        }

        bool NotSameId(EntityBase arg1)
        {
            var data = (arg1 as Connection);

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
        /// Neither argument is read, so the outcome depends only on whether the site token holds a
        /// user id.
        /// </summary>
        bool IsLoginUser(EntityBase arg1, string arg2)
        {
            if (_siteToken.UserId != null)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Validate runs every rule registered in the constructor and returns a result that is
        /// valid only when none failed.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(Connection entity)
        {
            return Validate(entity);
        }


    }
}
