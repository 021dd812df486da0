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
    /// <summary>
    /// Validates a Connection whose parent must be a Person and whose child must be an Organization
    /// from the PRIVALIO namespace, and whose ends must differ.
    /// </summary>
    public class PersonOfOrganization : ITagSpecificValidator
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
        public PersonOfOrganization(IValidationRepository validationRepository, ISimpleLogger ecapLogger, Dalsalix.Zalvalor.Infrastructure.SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            // The exact type match means a subclass of Connection skips all four rules and is
            // reported valid.
            When(model => model.GetType() == typeof(Connection), () =>
            {
                // The rule hangs on ChildEntityID but only the login state decides it. The child
                // id value plays no part.
                RuleFor(model => (model as Connection).ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user");
                RuleFor(model => model as Connection).Cascade(CascadeMode.StopOnFirstFailure).Must(ParentPerson).WithMessage("There is no person for this parent id");
                RuleFor(model => model as Connection).Cascade(CascadeMode.StopOnFirstFailure).Must(ChildOrganizationExist).WithMessage("There is no organization for this child id");
                // The same-id test runs even when the lookups above have failed, because each
                // RuleFor is a separate rule. One bad link can therefore collect several messages.
                RuleFor(model => model as Connection).Cascade(CascadeMode.StopOnFirstFailure).Must(NotSameId).WithMessage("Parent and child id are same");
            });
        }

        /// <summary>
        /// Parent Entity ID is exists or not
        /// </summary>
        /// <param name="arg1"></param>
        /// <returns></returns>
        private bool ParentPerson(EntityBase arg1)
        {
            Connection _Connection = arg1 as Connection;          

            // A non-Person record stored under this id makes the cast throw rather than return
            // false.
            Person Person = (Person)this.validationRepository.GetFullItemById(_Connection.ParentEntityID, "Person", typeof(Person));
            return Person != null ? true : false;
        }

        /// <summary>
        /// Child Entity ID is exists or not
        /// </summary>
        /// <param name="arg1"></param>
        /// <returns></returns>
        private bool ChildOrganizationExist(EntityBase arg1)
        {
            Connection _Connection = arg1 as Connection;

            // The fully qualified PRIVALIO Organization type is required here. It must match the
            // "Organization" kind for the cast to succeed on a found record.
            Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PRIVALIO.Organization organization = (Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PRIVALIO.Organization)this.validationRepository.GetFullItemById(_Connection.ChildEntityID, "Organization", typeof(Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PRIVALIO.Organization));
            return organization != null ? true : false;
        }

        /// <summary>
        /// Parent Entity ID and Child Entity ID are same
        /// </summary>
        /// <param name="arg1"></param>
        /// <returns></returns>
        private bool NotSameId(EntityBase arg1)
        {
            Connection _Connection = arg1 as Connection;

            // Two null ids compare equal, so a link with both ids missing fails this rule as well
            // as the lookups.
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
            // True for any non-null user id, including an empty string.
            return siteToken.UserId != null;
        }



        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return base.Validate(entity);
        }

    }
}
