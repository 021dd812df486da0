/*
 * Checks a Connection that joins a ClientPlace parent to a StorageService File child: the session
 * must have a user, the parent id must resolve to a ClientPlace and the child id to a File. The
 * generic base types the model as Connection, so the rules need no type condition, and
 * IsSatisfiedby runs them through the base Validate. Both existence checks read the Connection's
 * ids, query the shared repository by id, kind name and type, and count a null result as missing.
 */
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.Entity;
using FluentValidation;
using Newtonsoft.Json;
using Dalsalix.Zalvalor.TagValidator;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities;
using System.IO;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SmartCity;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.SmartCity.Veldedor
{
    public class FileOfManufacturer : ITagSpecificValidator<Connection>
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
        public FileOfManufacturer(IValidationRepository validationRepository, ISimpleLogger ecapLogger, Dalsalix.Zalvalor.Infrastructure.SecurityContext siteToken)
        {
            _validationRepository = validationRepository;
            _ecapLogger = ecapLogger;
            _siteToken = siteToken;

            // The failure is reported under ChildEntityID, but the outcome depends only on the
            // SecurityContext user, not on the child id.
            RuleFor(model => model.ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user");
            // This rule fails when the parent id has no ClientPlace record; all three rules run,
            // so one Connection can collect every message.
            RuleFor(model => model).Cascade(CascadeMode.StopOnFirstFailure).Must(ParentExist).WithMessage("There is no Site Map for this parent id (FileOfManufacturer)");
            RuleFor(model => model).Cascade(CascadeMode.StopOnFirstFailure).Must(ChildExist).WithMessage("There is no file for this child id (FileOfManufacturer)");

        }

        /// <summary>
        /// Child Entity ID is exists or not
        /// </summary>
        /// <param name="arg1"></param>
        /// <returns></returns>
        private bool ChildExist(EntityBase arg1)
        {
            Connection _Connection = arg1 as Connection;          

            // The File type comes from the StorageService namespace; the direct cast relies on the
            // repository returning either null or a File.
            Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.StorageService.File file = (Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.StorageService.File)this._validationRepository.GetFullItemById(_Connection.ChildEntityID, "File", typeof(Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.StorageService.File));
            // For example, a child id with no stored File gives null here, so this returns false
            // and the third rule's message is added.
            return file != null ? true : false;
        }

        /// <summary>
        /// Parent Entity ID is exists or not
        /// </summary>
        /// <param name="arg1"></param>
        /// <returns></returns>
        private bool ParentExist(EntityBase arg1)
        {
            Connection _Connection = arg1 as Connection;

            // This is the same ClientPlace lookup that ContactPersonOfClientManufacturer uses for
            // its parent.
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
            // Any non-null UserId on the SecurityContext passes.
            return _siteToken.UserId != null;
        }



        public override FluentValidation.Results.ValidationResult IsSatisfiedby(Connection entity)
        {
            // The returned result lists one error per failed rule; an empty list means the
            // Connection passed.
            return base.Validate(entity);
        }

    }
}
