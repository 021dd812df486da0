/*
 * Validates a Connection that attaches a File to a WorkflowPathDefined parent. It uses six
 * independent checks: the user must be signed in, the link must be new, the names must match
 * exactly, the ids must differ, and repository lookups must find both the File child and the
 * WorkflowPathDefined parent. The rules are registered straight in the constructor with no type
 * condition, so a model that is not a Connection throws at the first selector's cast.
 * IsSatisfiedby runs them all and returns the combined result.
 */
using FluentValidation;
using Newtonsoft.Json.Linq;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.StorageService;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;
using Dalsalix.Zalvalor.Entity;
namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PRIVALIO
{
    /// <summary>
    /// Shares its shape with the PRIVALIOEvent validator; only the expected parent name and the
    /// parent type differ.
    /// </summary>
    public class FileOfProcessTagValidator : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger zalvalorLogger;
        private readonly SecurityContext siteToken;
        public FileOfProcessTagValidator(IValidationRepository validationRepository, ISimpleLogger zalvalorLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.zalvalorLogger = zalvalorLogger;
            this.siteToken = siteToken;

            // Each RuleFor is a separate rule, so a request with equal ids and a missing child,
            // for example, gets both messages.
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user");
            RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsConnectionAlreadyExist).WithMessage("Connection already exists");
            RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsParentChildNameValid).WithMessage("ParentName or ChildName is invalid for this Tag");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(NotSameId).WithMessage("Parent and child id are same");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ChildExist).WithMessage("Child does not exist with given ChildId");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ParentExist).WithMessage("Parent does not exist with given ParentId");
        }
        private bool IsParentChildNameValid(EntityBase arg1, string arg2)
        {

            Connection connection = arg1 as Connection;
            // Names are compared exactly and case-sensitively: parent WorkflowPathDefined, child
            // File. A connection sent with the names swapped fails.
            return connection.ParentEntityName == "WorkflowPathDefined" && connection.ChildEntityName == "File";
        }
        private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;
            // The negation makes the rule pass only for a parent and child pair that is not
            // already linked.
            return !validationRepository.IsConnectionExists(connection.ParentEntityName, connection.ParentEntityID, connection.ChildEntityName, connection.ChildEntityID);
        }

        private bool NotSameId(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            return connection.ParentEntityID != connection.ChildEntityID;
        }
        private bool IsLoginUser(EntityBase arg1)
        {
            // The connection is ignored; any non-null UserId passes.
            return siteToken.UserId != null;
        }
        private bool ChildExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            // The child is looked up by ChildEntityID under the name File, and the as cast below
            // turns a missing or differently typed item into null.
            var childItemSt = validationRepository.GetFullItemById(connection.ChildEntityID, "File", typeof(Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.StorageService.File));
            var childItem = (childItemSt as Core.PrimaryEntities.StorageService.File);
            return childItem != null;
        }


        private bool ParentExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            // The parent is requested as WorkflowPathDefined from Core.Workflow rather than as a
            // PRIVALIO type. The as cast below treats any other returned type like a missing item.
            var parentItemSt = validationRepository.GetFullItemById(connection.ParentEntityID, "WorkflowPathDefined", typeof(Core.Workflow.WorkflowPathDefined));
            var parentItem = (parentItemSt as Core.Workflow.WorkflowPathDefined);

            return parentItem != null;
        }
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            // Runs every rule and returns every failure; an empty Errors list means the connection
            // is accepted.
            return Validate(entity);
        }
    }
}
