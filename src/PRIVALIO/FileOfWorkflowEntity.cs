/*
 * Checks a Connection that links a ChangeOfAddress parent to a File child. The constructor
 * registers six single-check FluentValidation rules inside a When block, so they run only when the
 * entity's runtime type is exactly Connection. Any other entity, including a subclass of
 * Connection, gets a result with no failures. IsSatisfiedby runs the rules through Validate. The
 * rules are independent of one another, so a connection whose ids match can still collect the
 * duplicate and existence messages as well.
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
    public class FileOfWorkflowEntity:ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public FileOfWorkflowEntity(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            // GetType is compared exactly rather than with "is", so only a plain Connection
            // reaches the casts inside the block.
            When(model => model.GetType() == typeof (Connection), () =>
            {
                // The selected ChildEntityID arrives as arg2 but is ignored. The rule only reads
                // the security context.
                RuleFor(model => ((Connection)model).ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user");
                // Passes only for the exact pair ChangeOfAddress parent and File child.
                RuleFor(model => ((Connection) model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsParentChildNameValid).WithMessage("ParentName or ChildName is invalid for this Tag");                
                // For example, a parent id "42" and a child id "42" fail here, while the lookups
                // below still run with those ids.
                RuleFor(model => (Connection) model).Cascade(CascadeMode.StopOnFirstFailure).Must(NotSameId).WithMessage("Parent and child id are same");
                // The predicate returns true when the repository finds no link with the same two
                // names and two ids.
                RuleFor(model => ((Connection) model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(NotBeConnected).WithMessage("Connection already exists");                
                RuleFor(model => (Connection) model).Cascade(CascadeMode.StopOnFirstFailure).Must(FileExist).WithMessage("There is no file for this Child id");
                RuleFor(model => (Connection) model).Cascade(CascadeMode.StopOnFirstFailure).Must(ChangeOfAddressExist).WithMessage("There is no ChangeOfAddressExist for Parent id");

            });
        }


        private bool NotSameId(EntityBase arg1)
        {
            var model = arg1 as Connection;
            return model.ParentEntityID != model.ChildEntityID;
        }

        /// <summary>
        /// The name match is case-sensitive, so any other parent type fails, even when its child is
        /// a File.
        /// </summary>
        private bool IsParentChildNameValid(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;
            return connection.ParentEntityName == "ChangeOfAddress" && connection.ChildEntityName == "File";
        }

        private bool NotBeConnected(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;
            return !validationRepository.IsConnectionExists(connection.ParentEntityName, connection.ParentEntityID, connection.ChildEntityName, connection.ChildEntityID);
        }


        /// <summary>
        /// Only a null UserId fails; the entity and the id passed in are not read.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.UserId != null;
        }

        /// <summary>
        /// Loads the child id as a File; the cast expects either a File or null back from the
        /// repository.
        /// </summary>
        private bool FileExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            var model = (File) validationRepository.GetFullItemById(connection.ChildEntityID, "File", typeof (File));
            return model != null;
        }

        /// <summary>
        /// Loads the parent id as a ChangeOfAddress; a non-null result means the parent record
        /// exists.
        /// </summary>
        private bool ChangeOfAddressExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            var model = (ChangeOfAddress) validationRepository.GetFullItemById(connection.ParentEntityID, "ChangeOfAddress", typeof(ChangeOfAddress));
            return model != null;
        }


        /// <summary>
        /// Returns every failure from the When block together, or an empty result when the entity
        /// is not a Connection.
        /// </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
