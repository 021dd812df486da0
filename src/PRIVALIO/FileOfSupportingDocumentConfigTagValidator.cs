/*
 * Checks a new Connection that links a SupportingDocumentConfig parent to a File child before it
 * is accepted. The constructor registers six FluentValidation rules, each with one Must predicate,
 * and IsSatisfiedby runs them all through Validate. Each rule chain holds a single check, so
 * StopOnFirstFailure does not stop later rules, and one entity can collect several messages. The
 * duplicate-link and existence checks query the injected repository, and the login check reads the
 * injected security context.
 */
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.StorageService;
using Dalsalix.Zalvalor.DataDefination.Core.Workflow;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;
using FluentValidation;
using FluentValidation.Results;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PRIVALIO
{
    public class FileOfSupportingDocumentConfigTagValidator:ITagSpecificValidator
    {

        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public FileOfSupportingDocumentConfigTagValidator(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            // No When guard wraps these rules, so the entity passed in must be a Connection,
            // because each selector casts it directly.
            RuleFor(model => (Connection) model).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user");
            // The predicate returns true when no matching link exists yet, so a true result lets
            // the new connection through.
            RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsConnectionAlreadyExist).WithMessage("Connection already exists");
            RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsParentChildNameValid).WithMessage("ParentName or ChildName is invalid for this Tag");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(NotSameId).WithMessage("Parent and child id are same");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(FileExist).WithMessage("There is no file for this child id");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(SupportingDocumentConfigExist).WithMessage("There is no SupportingDocumentConfig for this parent id");


        }

        /// <summary>
        /// arg2 is the ParentEntityID taken by the rule and is not read. The names are compared
        /// exactly and case-sensitively, so a child name of "file" fails.
        /// </summary>
        private bool IsParentChildNameValid(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;
            return connection.ParentEntityName == "SupportingDocumentConfig" && connection.ChildEntityName == "File";
        }


        /// <summary>
        /// The lookup uses all four keys, so the same parent and child ids under other entity names
        /// do not count as a duplicate.
        /// </summary>
        private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;
            return !validationRepository.IsConnectionExists(connection.ParentEntityName, connection.ParentEntityID, connection.ChildEntityName, connection.ChildEntityID);
        }

        /// <summary>
        /// The ids are strings compared by value. For example, "7" against "7" fails, while "7"
        /// against "07" passes.
        /// </summary>
        private bool NotSameId(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            return connection.ParentEntityID != connection.ChildEntityID;
        }

        /// <summary>
        /// Only a null UserId fails; the entity argument is not used.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1)
        {
            return siteToken.UserId != null;
        }

        /// <summary>
        /// The child id is looked up as a File, and any non-null result counts as present.
        /// </summary>
        private bool FileExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            var model = (File) validationRepository.GetFullItemById(connection.ChildEntityID, "File", typeof (File));
            return model != null;
        }

        /// <summary>
        /// The parent id is looked up as a SupportingDocumentConfig; a null result means the parent
        /// is missing.
        /// </summary>
        private bool SupportingDocumentConfigExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            var model = (SupportingDocumentConfig) validationRepository.GetFullItemById(connection.ParentEntityID, "SupportingDocumentConfig", typeof (SupportingDocumentConfig));
            return model != null;
        }


        /// <summary>
        /// Returns the failures of every rule in registration order; an empty error list means the
        /// connection passed all six checks.
        /// </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
