/*
 * Checks a request to link a File under an PRIVALIOWorkflow: the user must be signed in, the link
 * must be new, the entity names must match, the ids must differ, and both ends must be found
 * through the repository. The constructor registers six rules through CheckValidation inside a
 * conditional block, and IsSatisfiedby later runs them all against one entity. Each predicate
 * reads the same Connection plus the shared validationRepository and siteToken, and none of them
 * writes to those fields.
 */
using FluentValidation;
using Newtonsoft.Json.Linq;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PRIVALIO
{
    /// <summary>
    /// Validates a Connection that links a File under an PRIVALIOWorkflow parent. Unlike the process
    /// and event validators, its rules apply only to models whose type is exactly Connection.
    /// </summary>
    public class FileOfPRIVALIOWorkflow : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger zalvalorLogger;
        private readonly SecurityContext siteToken;
        public FileOfPRIVALIOWorkflow(IValidationRepository validationRepository, ISimpleLogger zalvalorLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.zalvalorLogger = zalvalorLogger;
            this.siteToken = siteToken;

            // CheckValidation is handed to When rather than called first, so its RuleFor calls are
            // registered under the type condition. A non-Connection model then yields a valid
            // result instead of an invalid cast.
            When(model => model.GetType() == typeof(Connection), CheckValidation);
        }

        private bool IsParentChildNameValid(EntityBase arg1, string arg2)
        {

            Connection connection = arg1 as Connection;
            // Names must match exactly, with PRIVALIOWorkflow as parent and File as child.
            return connection.ParentEntityName == "PRIVALIOWorkflow" && connection.ChildEntityName == "File";
        }
        private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;
            // Negated: true only when the repository finds no link with these exact names and ids,
            // so resubmitting an existing pair fails.
            return !validationRepository.IsConnectionExists(connection.ParentEntityName, connection.ParentEntityID, connection.ChildEntityName, connection.ChildEntityID);
        }

        private bool NotSameId(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            // Names play no part here; equal ids fail whatever entity types they refer to.
            return connection.ParentEntityID != connection.ChildEntityID;
        }
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            // Both arguments are unused; the rule passes for any non-null UserId even though its
            // selector is ChildEntityID.
            return siteToken.UserId != null;
        }
        private bool FileExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            // The child must come back as a StorageService File; null or another type fails with
            // "There is no file for this child id".
            var childItemSt = validationRepository.GetFullItemById(connection.ChildEntityID, "File", typeof(Core.PrimaryEntities.StorageService.File));
            var childItem = (childItemSt as Core.PrimaryEntities.StorageService.File);
            return childItem != null;
        }


        private bool PRIVALIOWorkflowExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            // The parent must come back as an PRIVALIOWorkflow instance; anything else counts as
            // missing.
            var parentItemSt = validationRepository.GetFullItemById(connection.ParentEntityID, "PRIVALIOWorkflow", typeof(Core.PrimaryEntities.PRIVALIO.PRIVALIOWorkflow));
            var parentItem = (parentItemSt as Core.PrimaryEntities.PRIVALIO.PRIVALIOWorkflow);

            return parentItem != null;
        }

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            // Returns the failures from every rule that failed. For a non-Connection model the
            // condition skips all rules, so the result is valid.
            return Validate(entity);
        }

        private void CheckValidation()
        {
            // The selectors vary among ChildEntityID, ParentEntityID and the whole Connection to
            // fit each predicate's signature. The selected value is never used, because every
            // predicate reads the Connection itself.
            RuleFor(model => ((Connection)model).ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user");
            RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsConnectionAlreadyExist).WithMessage("Connection already exists");
            RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsParentChildNameValid).WithMessage("ParentName or ChildName is invalid for this Tag");
            // The two existence lookups below still run when the name or id checks above have
            // failed, and each makes its own repository call.
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(NotSameId).WithMessage("Parent and child id are same");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(FileExist).WithMessage("There is no file for this child id");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(PRIVALIOWorkflowExist).WithMessage("There is no PRIVALIOWorkflow for this parent id");
        }
    }
}
