/*
 * Checks a Connection that links a client site, the parent, to a stored File, the child. The
 * generic base types the input as Connection, and there is no When guard, so all three constructor
 * rules run on every IsSatisfiedby call. One rule needs a user id in the security context. The
 * other two fetch the parent as a ClientSite and the child as a File through the validation
 * repository, and each fails on a null result.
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
    public class DocumentOfClientSite : ITagSpecificValidator<Connection>
    {
        private readonly IValidationRepository _validationRepository;
        private readonly ISimpleLogger _ecapLogger;
        private readonly SecurityContext _siteToken;

        public DocumentOfClientSite(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            _validationRepository = validationRepository;
            _ecapLogger = ecapLogger;
            _siteToken = siteToken;

            // The rules are independent chains, so a missing user id does not stop the existence
            // lookups. A connection from an anonymous caller whose parent and child ids both
            // resolve to nothing reports three errors.
            RuleFor(model => ((Connection)model).ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser)
                .WithMessage("You are not LoggedIn user");

            // The whole connection is passed to ParentExist, because the predicate needs
            // ParentEntityID and not just a single property.
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ParentExist)
                .WithMessage("There is no ClientSite for this parent id (DocumentOfClientSite)");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ChildExist)
                .WithMessage("There is no document for this child id (DocumentOfClientSite)");
        }

        private bool ChildExist(EntityBase arg1)
        {
            var model = arg1 as Connection;
            // A null result gives false. The cast throws if the id resolves to an object that is
            // not a File.
            var exist = (File)_validationRepository.GetFullItemById(model.ChildEntityID,
                 "File", typeof(File));

            return exist != null;
        }

        private bool ParentExist(EntityBase arg1)
        {
            var model = arg1 as Connection;
            var exist = (Core.PrimaryEntities.SmartCity.ClientSite)_validationRepository.GetFullItemById(model.ParentEntityID,
                 "ClientSite", typeof(Core.PrimaryEntities.SmartCity.ClientSite));

            return exist != null;
        }
        private bool NotSameId(EntityBase arg1)
        {
            var model = arg1 as Connection;
            return model.ParentEntityID != model.ChildEntityID;
        }

        /// <summary>
        /// Both arguments, the entity and the selected ChildEntityID, are ignored, and the result
        /// depends only on SecurityContext.UserId.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return _siteToken.UserId != null;
        }

        #region IsSatisfiedby
        /// <summary>
        /// Validate runs all three rules and combines every failure into the returned result.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(Connection entity)
        {
            return Validate(entity);
        }
        #endregion

    }
}
