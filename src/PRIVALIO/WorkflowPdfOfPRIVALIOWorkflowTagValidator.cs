/*
 * Checks a Connection before it links a workflow parent to a File child. The constructor registers
 * six Must rules directly, with no When guard, and each rule's selector casts the model to
 * Connection. Each rule wraps one private predicate: a login check against the security context, a
 * check of the two names, a comparison of the two ids, and three repository lookups for the link,
 * the child File and the parent workflow. IsSatisfiedby runs them all and returns every failure
 * together.
 */
using FluentValidation;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.TagValidator;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.StorageService;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PRIVALIO;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PRIVALIO
{
    /// <summary>
    /// Validates a Connection linking an PRIVALIOWorkflow parent to a File child.
    /// </summary>
    public class WorkflowPdfOfPRIVALIOWorkflowTagValidator : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger zalvalorLogger;
        private readonly SecurityContext siteToken;

        public WorkflowPdfOfPRIVALIOWorkflowTagValidator(IValidationRepository validationRepository, ISimpleLogger zalvalorLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.zalvalorLogger = zalvalorLogger;
            this.siteToken = siteToken;


            // Selects the whole Connection, so IsLoginUser here takes a single argument, unlike
            // the two-argument form used when a property is selected.
            RuleFor(model => ((Connection)model))
                .Cascade(CascadeMode.Continue)
                .Must(IsLoginUser)
                .WithMessage("You are not LoggedIn user");

            // Two-argument predicates receive the root entity and the selected ParentEntityID, and
            // they read everything they need from the entity.
            RuleFor(model => ((Connection)model).ParentEntityID)
                 .Cascade(CascadeMode.Continue)
                 .Must(IsConnectionAlreadyExist)
                 .WithMessage("Connection already exists");

            RuleFor(model => ((Connection)model).ParentEntityID)
                 .Cascade(CascadeMode.Continue)
                 .Must(IsParentChildNameValid)
                 .WithMessage("ParentName or ChildName is invalid for this Tag");

            RuleFor(model => ((Connection)model))
                 .Cascade(CascadeMode.Continue)
                 .Must(NotSameId)
                 .WithMessage("Parent and child id are same");

            RuleFor(model => ((Connection)model))
                 .Cascade(CascadeMode.Continue)
                 .Must(FileExist)
                 .WithMessage("There is no file for this child id");

            RuleFor(model => ((Connection)model))
                 .Cascade(CascadeMode.Continue)
                 .Must(PRIVALIOWorkflowExist)
                 .WithMessage("There is no PRIVALIOWorkflow for this parent id");
        }

        /// <summary>
        /// Exact, case-sensitive match: parent "PRIVALIOWorkflow", child "File".
        /// </summary>
        private bool IsParentChildNameValid(EntityBase arg1, string arg2)
        {
            Connection connection = arg1 as Connection;
            return connection.ParentEntityName == "PRIVALIOWorkflow" && connection.ChildEntityName == "File";
        }
        private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
        {
            Connection connection = arg1 as Connection;
            // Negated so an identical stored link, with the same parent and child names and ids,
            // fails the rule and an unseen one passes.
            return !validationRepository.IsConnectionExists(connection.ParentEntityName, connection.ParentEntityID, connection.ChildEntityName, connection.ChildEntityID);
        }
        private bool NotSameId(EntityBase arg1)
        {
            Connection connection = arg1 as Connection;
            // Ordinal string comparison, so a Connection pointing from an id to itself, for
            // example "5" to "5", fails.
            return connection.ParentEntityID != connection.ChildEntityID;
        }
        private bool IsLoginUser(EntityBase arg1)
        {
            // The result depends only on the security context given to the constructor.
            return siteToken.UserId != null ? true : false;
        }
        private bool FileExist(EntityBase arg1)
        {
            Connection connection = arg1 as Connection;

            // Null from the lookup means no File has the child id, and the next line reports that
            // as a failure.
            File file = (File)validationRepository.GetFullItemById(connection.ChildEntityID, "File", typeof(File));

            return file == null ? false : true;
        }
        private bool PRIVALIOWorkflowExist(EntityBase arg1)
        {
            Connection connection = arg1 as Connection;

            // The parent id must resolve to an PRIVALIOWorkflow record.
            PRIVALIOWorkflow privalioWorkflow = (PRIVALIOWorkflow)validationRepository.GetFullItemById(connection.ParentEntityID, "PRIVALIOWorkflow", typeof(PRIVALIOWorkflow));

            return privalioWorkflow == null ? false : true;
        }

        /// <summary>
        /// Runs every rule registered in the constructor through the base Validate and returns all
        /// failures in one result.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return base.Validate(entity);
        }

    }
}
