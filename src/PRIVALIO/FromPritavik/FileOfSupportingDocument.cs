/*
 * Validates a Connection meant to link a SupportingDocument parent to a File child. The
 * constructor registers six FluentValidation rules, and IsSatisfiedby runs them through Validate
 * in this order: login, no existing link, the name pair, distinct ids, then repository lookups of
 * the child as a File and of the parent as a SupportingDocument.
 */
using FluentValidation;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.Infrastructure.Repository.Contracts;
using Dalsalix.Zalvalor.TagValidator;
using Dalsalix.Zalvalor.Entity;

using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.StorageService;
using Dalsalix.Zalvalor.DataDefination.Core.Workflow;
namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PRIVALIO.FromPritavik
{
    public class FileOfSupportingDocument : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public FileOfSupportingDocument(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            // No type guard wraps these rules, so the entity passed in must be a Connection;
            // otherwise each rule's cast throws when it is evaluated.
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user");
            RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsConnectionAlreadyExist).WithMessage("Connection already exists");
            RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsParentChildNameValid).WithMessage("ParentName or ChildName is invalid for this Tag");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(NotSameId).WithMessage("Parent and child id are same");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(FileExist).WithMessage("There is no file for this child id");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(SupportingDocumentExist).WithMessage("There is no SupportingDocument for this parent id");
        }

        /// <summary>
        /// Passes only when the parent name is "SupportingDocument" and the child name is "File",
        /// compared case-sensitively. The reversed pair or a null name fails, and the
        /// ParentEntityID argument is ignored.
        /// </summary>
        private bool IsParentChildNameValid(EntityBase arg1, string arg2)
        {
            var modelObject = arg1 as Connection;

            if (modelObject.ParentEntityName == "SupportingDocument" && modelObject.ChildEntityName == "File")
                return true;

            return false;
        }
        /// <summary>
        /// Negates the repository check. The rule passes when no Connection with these four values
        /// exists yet, and fails with "Connection already exists" when one does.
        /// </summary>
        private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
        {
            var modelObject = arg1 as Connection;

            return !validationRepository.IsConnectionExists(modelObject.ParentEntityName, modelObject.ParentEntityID, modelObject.ChildEntityName, modelObject.ChildEntityID);

        }
        /// <summary>
        /// Fails when both ids compare equal, for example parent and child both "42", which would
        /// link an entry to itself.
        /// </summary>
        private bool NotSameId(EntityBase arg1)
        {
            var modelObject = arg1 as Connection;

            return (modelObject.ParentEntityID != modelObject.ChildEntityID);
        }

        /// <summary>
        /// Ignores the entity and reads the security context given at construction; any non-null
        /// UserId passes.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1)
        {
            if (siteToken.UserId == null)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
       
        /// <summary>
        /// Loads the child id as a "File" item. A null from the repository fails the rule, and any
        /// returned item passes.
        /// </summary>
        private bool FileExist(EntityBase arg1)
        {
            var modelObject = arg1 as Connection;
            var file = (File)validationRepository.GetFullItemById(modelObject.ChildEntityID, "File",
                typeof(File));
            if (file == null)
            {
                return false;
            }
            else return true;
        }

        /// <summary>
        /// Same lookup for the parent id, as a "SupportingDocument" item.
        /// </summary>
        private bool SupportingDocumentExist(EntityBase arg1)
        {
            var modelObject = arg1 as Connection;
            var supportingDocument = (SupportingDocument)validationRepository.GetFullItemById(modelObject.ParentEntityID, "SupportingDocument",
                typeof(SupportingDocument));
            if (supportingDocument == null)
            {
                return false;
            }
            else return true;
        }



        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
