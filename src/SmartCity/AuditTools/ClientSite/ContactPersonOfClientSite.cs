/*
 * Checks a Connection that links a client site, the parent, to a contact person, the child. The
 * constructor registers three rules, and they run only when the entity's runtime type is exactly
 * Connection. IsSatisfiedby runs them all through Validate. The first rule needs a user id in the
 * security context. The other two look up ParentEntityID as a ClientSite and ChildEntityID as a
 * Person in the validation repository, and each fails when the lookup returns null.
 */
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.StorageService;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SmartCity;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;
using FluentValidation;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.SmartCity.AuditTools.ClientSite
{
    public class ContactPersonOfClientSite : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public ContactPersonOfClientSite(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            // This compares the exact type, so a subclass of Connection or any other entity skips
            // every rule, and Validate returns a result with no errors for it.
            When(model => model.GetType() == typeof(Connection), () =>
            {
                // Each RuleFor is its own chain, so StopOnFirstFailure only stops within one
                // chain. A caller without a user id still triggers both repository lookups. For
                // example, no user id plus an unknown parent id gives two errors.
                RuleFor(model => ((Connection)model).ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser)
                    .WithMessage("You are not LoggedIn user");

                RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ParentExist)
                    .WithMessage("There is no client site for this parent id");
                RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ChildExist)
                    .WithMessage("There is no contact person for this child id");
               
            });
        }

        private bool ChildExist(EntityBase arg1)
        {
            var model = arg1 as Connection;
            // A null lookup result gives false. The explicit cast would throw if the repository
            // returned a non-null object that is not a Person.
            var exist = (Person)validationRepository.GetFullItemById(model.ChildEntityID,
                 "Person", typeof(Person));

            return exist != null;
        }

        private bool ParentExist(EntityBase arg1)
        {
            var model = arg1 as Connection;
            var exist = (Core.PrimaryEntities.SmartCity.ClientSite)validationRepository.GetFullItemById(model.ParentEntityID,
                 "ClientSite", typeof(Core.PrimaryEntities.SmartCity.ClientSite));

            return exist != null;
        }
        private bool NotSameId(EntityBase arg1)
        {
            var model = arg1 as Connection;
            return model.ParentEntityID != model.ChildEntityID;
        }

        private bool IsNotNullOrEmpty(string arg)
        {
            return !string.IsNullOrEmpty(arg);
        }
        /// <summary>
        /// This fits the Must overload that passes the whole entity and the selected ChildEntityID.
        /// It ignores both and looks only at the security context.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.UserId != null;
        }

        #region IsSatisfiedby
        /// <summary>
        /// Runs every rule registered in the constructor and returns their failures together in one
        /// result.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
        #endregion

    }
}
