/*
 * Checks a Connection entity that ties a File child to an SnProductWorkflowPath parent before it
 * is accepted. Six FluentValidation rules are registered in the constructor and evaluated by
 * IsSatisfiedby through Validate. The SecurityContext must carry a user ID, and the parent and
 * child type names must match exactly with different IDs. No identical connection may already
 * exist, and both the file and the workflow path must be found. The repository answers the
 * duplicate and existence checks. Each predicate casts its EntityBase argument to Connection, so
 * callers are expected to pass a Connection.
 */
namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.OBTADEX
{
    using FluentValidation;
    using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SLSN;
    using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.StorageService;
    using Dalsalix.Zalvalor.Entity;
    using Dalsalix.Zalvalor.Infrastructure;
    using Dalsalix.Zalvalor.TagValidator;

    /// <summary>
    /// Defines the <see cref="FileOfSnProductWorkflowPath" />
    /// </summary>
    public class FileOfSnProductWorkflowPath : ITagSpecificValidator
    {
        /// <summary>
        /// Used for the existing-connection query and for loading the parent and child entities by
        /// ID.
        /// </summary>
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        /// <summary>
        /// Only UserId is consulted, in IsLoginUser.
        /// </summary>
        private readonly SecurityContext siteToken;

        /// <summary>
        /// The FileOfSnProductWorkflowPath
        /// </summary>
        /// <param name="validationRepository">The validationRepository<see cref="IValidationRepository"/></param>
        /// <param name="ecapLogger">The ecapLogger<see cref="ISimpleLogger"/></param>
        public FileOfSnProductWorkflowPath(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            // Each RuleFor registers an independent rule with one Must predicate.
            // StopOnFirstFailure governs only the checks inside that one rule, so it does not
            // itself stop evaluation of the other rules.
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user");
            // Because the selector picks ParentEntityID, the two-argument predicate receives the
            // full Connection first and that ID second. Only the first argument is read.
            RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsConnectionAlreadyExist).WithMessage("Connection already exists");
            RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsParentChildNameValid).WithMessage("ParentName or ChildName is invalid for this Tag");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(NotSameId).WithMessage("Parent and child id are same");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ChildExist).WithMessage("Child does not exist with given ChildId");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ParentExist).WithMessage("Parent does not exist with given ParentId");
        }

        /// <summary>
        /// The IsParentChildNameValid
        /// </summary>
        /// <param name="arg1">The arg1<see cref="EntityBase"/></param>
        /// <param name="arg2">The arg2<see cref="string"/></param>
        /// <returns>The <see cref="bool"/></returns>
        bool IsParentChildNameValid(EntityBase arg1, string arg2)
        {
            var entity = arg1 as Connection;

            // An ordinal, case-sensitive match: "SnProductWorkflowPath" with "File" passes, while
            // a child name of "FILE" fails.
            return entity.ParentEntityName == "SnProductWorkflowPath"
                && entity.ChildEntityName == "File";
        }
        /// <summary>
        /// The IsConnectionAlreadyExist
        /// </summary>
        /// <param name="arg1">The arg1<see cref="EntityBase"/></param>
        /// <param name="arg2">The arg2<see cref="string"/></param>
        /// <returns>The <see cref="bool"/></returns>
        bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
        {
            var entity = arg1 as Connection;
            // Returns true only when the repository finds no connection with the same parent name
            // and ID and child name and ID; an already stored link yields "Connection already
            // exists".
            return !validationRepository.IsConnectionExists(entity.ParentEntityName, entity.ParentEntityID, entity.ChildEntityName, entity.ChildEntityID);
        }

        /// <summary>
        /// The NotSameId
        /// </summary>
        /// <param name="arg1">The arg1<see cref="EntityBase"/></param>
        /// <returns>The <see cref="bool"/></returns>
        bool NotSameId(EntityBase arg1)
        {
            var entity = arg1 as Connection;
            // For ParentEntityID 15 and ChildEntityID 15 this is false, so the rule reports
            // "Parent and child id are same".
            return entity.ParentEntityID != entity.ChildEntityID;
        }

        bool IsLoginUser(EntityBase arg1)
        {
            // Independent of the Connection passed in; only the SecurityContext captured by the
            // constructor decides the outcome.
            return siteToken.UserId != null;
        }

        bool ChildExist(EntityBase arg1)
        {
            var entity = arg1 as Connection;
            // Fetches the child under the type name "File"; a null result means the rule fails
            // with "Child does not exist with given ChildId".
            var file = (File)validationRepository.GetFullItemById(entity.ChildEntityID, "File", typeof(File));
            return file != null;
        }

        bool ParentExist(EntityBase arg1)
        {
            var entity = arg1 as Connection;
            // Fetches the parent by ParentEntityID under "SnProductWorkflowPath"; a null result
            // produces "Parent does not exist with given ParentId".
            var workflowPath = (SnProductWorkflowPath)validationRepository.GetFullItemById(entity.ParentEntityID, "SnProductWorkflowPath", typeof(SnProductWorkflowPath));
            return workflowPath != null;
        }

        /// <summary>
        /// The IsSatisfiedby
        /// </summary>
        /// <param name="entity">The entity<see cref="EntityBase"/></param>
        /// <returns>The <see cref="ValidationResult"/></returns>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            // Applies every rule from the constructor and returns a result listing the message of
            // each rule that failed.
            return this.Validate(entity);
        }
    }
}
