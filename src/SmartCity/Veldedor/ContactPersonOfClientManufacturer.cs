/*
 * Checks a Connection before it is accepted: the session must have a user, the parent id must
 * resolve to a SmartCity ClientPlace record and the child id to a Person record. The generic base
 * types the model as Connection, so the constructor registers its three rules with no type
 * condition, and IsSatisfiedby runs them through the base Validate. Each existence check asks the
 * shared repository for an item by id, kind name and type, and treats a null result as missing.
 */
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.Entity;
using FluentValidation;
using Newtonsoft.Json;
using Dalsalix.Zalvalor.TagValidator;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SmartCity;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.SmartCity.Veldedor
{
    public class ContactPersonOfClientManufacturer : ITagSpecificValidator<Connection>
    {
        /// <summary>
        /// _validationRepository
        /// </summary>
        private readonly IValidationRepository _validationRepository;

        /// <summary>
        /// _ecapLogger
        /// </summary>
        private readonly ISimpleLogger _ecapLogger;

        /// <summary>
        /// _siteToken
        /// </summary>
        private readonly Dalsalix.Zalvalor.Infrastructure.SecurityContext _siteToken;

        /// <summary>
        /// _Custom .ctor method
        /// </summary>
        /// <param name="validationRepository"></param>
        /// <param name="ecapLogger"></param>
        /// <param name="siteToken"></param>
        public ContactPersonOfClientManufacturer(IValidationRepository validationRepository, ISimpleLogger ecapLogger, Dalsalix.Zalvalor.Infrastructure.SecurityContext siteToken)
        {
            _validationRepository = validationRepository;
            _ecapLogger = ecapLogger;
            _siteToken = siteToken;

            // IsLoginUser ignores the entity and the ChildEntityID value that Must hands it; the
            // selector only names the property a failure is reported under.
            RuleFor(model => model.ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user");
            // Each rule has one Must, so StopOnFirstFailure does not stop the next rule; every
            // failed check adds its own message.
            RuleFor(model => model).Cascade(CascadeMode.StopOnFirstFailure).Must(ParentExist).WithMessage("There is no manufacturer for this parent id (ContactPersonOfClientManufacturer)");
            RuleFor(model => model).Cascade(CascadeMode.StopOnFirstFailure).Must(ChildExist).WithMessage("There is no conatact person for this child id (ContactPersonOfClientManufacturer)");
        }

        /// <summary>
        /// Child Entity ID is exists or not
        /// </summary>
        /// <param name="arg1"></param>
        /// <returns></returns>
        private bool ChildExist(EntityBase arg1)
        {
            Connection _Connection = arg1 as Connection;          

            // The result is cast directly, so the check relies on the repository giving back
            // either null or a Person for the Person kind.
            Person Person = (Person)this._validationRepository.GetFullItemById(_Connection.ChildEntityID, "Person", typeof(Person));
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

            // The parent is looked up as a ClientPlace under the ClientPlace kind; a null result
            // makes the second rule fail.
            Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SmartCity.ClientPlace manufacturer = (Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SmartCity.ClientPlace)this._validationRepository.GetFullItemById(_Connection.ParentEntityID, "ClientPlace", typeof(Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SmartCity.ClientPlace));
            return manufacturer != null ? true : false;
        }

        /// <summary>
        /// Parent Entity ID and Child Entity ID are same
        /// </summary>
        /// <param name="arg1"></param>
        /// <returns></returns>
        private bool NotSameId(EntityBase arg1)
        {
            Connection _Connection = arg1 as Connection;

            // This returns false only when both ids compare equal with ==.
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
            // The result depends only on the SecurityContext: any non-null UserId passes, whatever
            // Connection is validated.
            return _siteToken.UserId != null;
        }



        public override FluentValidation.Results.ValidationResult IsSatisfiedby(Connection entity)
        {
            // An empty error list in the returned result means the Connection passed all three
            // rules.
            return base.Validate(entity);
        }

    }
}
