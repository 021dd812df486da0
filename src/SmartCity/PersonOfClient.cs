/*
 * Checks a Connection before it is accepted: the session must have a user, the parent id must
 * resolve to a SmartCity Client and the child id to a Person. The constructor registers three
 * rules under one type condition, and IsSatisfiedby runs them through the base Validate. The
 * existence rules ask the shared repository for an item by id, kind name and type, and count a
 * null result as missing.
 */
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.Entity;
using FluentValidation;
using Newtonsoft.Json;
using Dalsalix.Zalvalor.TagValidator;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SmartCity;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.SmartCity
{
    public class PersonOfClient : ITagSpecificValidator
    {
        /// <summary>
        /// _validationRepository
        /// </summary>
        private readonly IValidationRepository validationRepository;

        /// <summary>
        /// _ecapLogger
        /// </summary>
        private readonly ISimpleLogger ecapLogger;

        /// <summary>
        /// _siteToken
        /// </summary>
        private readonly Dalsalix.Zalvalor.Infrastructure.SecurityContext siteToken;

        /// <summary>
        /// _Custom .ctor method
        /// </summary>
        /// <param name="validationRepository"></param>
        /// <param name="ecapLogger"></param>
        /// <param name="siteToken"></param>
        public PersonOfClient(IValidationRepository validationRepository, ISimpleLogger ecapLogger, Dalsalix.Zalvalor.Infrastructure.SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            // The condition compares exact runtime types, so any other entity, a subclass of
            // Connection included, skips all three rules and validates with no errors.
            When(model => model.GetType() == typeof(Connection), () =>
            {
                // Must passes both the entity and the ChildEntityID value, but IsLoginUser ignores
                // them; the selector only sets the property name a failure is reported under.
                RuleFor(model => (model as Connection).ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user");
                // Each rule holds one Must, so StopOnFirstFailure does not stop later rules: a
                // Connection that fails all three checks gets all three messages.
                RuleFor(model => model as Connection).Cascade(CascadeMode.StopOnFirstFailure).Must(ParentExist).WithMessage("There is no client for this parent id");
                RuleFor(model => model as Connection).Cascade(CascadeMode.StopOnFirstFailure).Must(ChildExist).WithMessage("There is no person for this child id");
            });
        }

        /// <summary>
        /// Child Entity ID is exists or not
        /// </summary>
        /// <param name="arg1"></param>
        /// <returns></returns>
        private bool ChildExist(EntityBase arg1)
        {
            Connection _Connection = arg1 as Connection;          

            // The result is cast directly, so this check relies on the repository returning either
            // null or a Person.
            Person Person = (Person)this.validationRepository.GetFullItemById(_Connection.ChildEntityID, "Person", typeof(Person));
            return Person != null ? true : false;
        }

        /// <summary>
        /// Parent Entity ID is exists or not
        /// </summary>
        /// <param name="arg1"></param>
        /// <returns></returns>
        private bool ParentExist(EntityBase arg1)
        {
            Connection _Connection = arg1 as Connection;

            // This is the same lookup as ChildExist, but it uses ParentEntityID and the Client
            // kind.
            Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SmartCity.Client client = (Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SmartCity.Client)this.validationRepository.GetFullItemById(_Connection.ParentEntityID, "Client", typeof(Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SmartCity.Client));
            return client != null ? true : false;
        }

        /// <summary>
        /// Parent Entity ID and Child Entity ID are same
        /// </summary>
        /// <param name="arg1"></param>
        /// <returns></returns>
        private bool NotSameId(EntityBase arg1)
        {
            Connection _Connection = arg1 as Connection;

            return _Connection.ParentEntityID == _Connection.ChildEntityID ? false : true;
        }

        /// <summary>
        /// IsNotNullOrEmpty
        /// </summary>
        /// <param name="arg"></param>
        /// <returns></returns>
        private bool IsNotNullOrEmpty(string arg)
        {
            return !string.IsNullOrEmpty(arg);
        }

        /// <summary>
        /// IsLoginUser
        /// </summary>
        /// <param name="arg1"></param>
        /// <param name="arg2"></param>
        /// <returns></returns>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            // This passes whenever the SecurityContext holds any non-null UserId, whatever the
            // Connection contains.
            return siteToken.UserId != null;
        }



        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            // An empty error list in the result means the Connection passed; otherwise the list
            // holds the message of each failed rule.
            return base.Validate(entity);
        }

    }
}
