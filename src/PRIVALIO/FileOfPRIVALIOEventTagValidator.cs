/*
 * Decides whether a Connection from an PRIVALIOEvent parent to a File child may be created: the
 * user must be signed in, the pair must not already be linked, the entity names must match, the
 * ids must differ, and both ends must be found through the repository. The rules are registered
 * directly in the constructor with no type condition. Every selector casts the model to
 * Connection, so callers must pass only Connection entities; any other type throws at the cast
 * instead of failing a rule.
 */
using FluentValidation;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PRIVALIO;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.StorageService;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PRIVALIO
{
    /// <summary>
    /// Validates a Connection that links a File under an PRIVALIOEvent parent. The six rules run
    /// independently in the order written, so one request can collect several messages.
    /// </summary>
    public class FileOfPRIVALIOEventTagValidator : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger zalvalorLogger;
        private readonly SecurityContext siteToken;
        public FileOfPRIVALIOEventTagValidator(IValidationRepository validationRepository, ISimpleLogger zalvalorLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.zalvalorLogger = zalvalorLogger;
            this.siteToken = siteToken;

            // Rules that select the whole Connection use one-argument predicates that receive it
            // directly. Rules that select ParentEntityID use two-argument predicates that also get
            // that id, which the predicates here ignore.
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user");
            RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsConnectionAlreadyExist).WithMessage("Connection already exists");
            RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsParentChildNameValid).WithMessage("ParentName or ChildName is invalid for this Tag");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(NotSameId).WithMessage("Parent and child id are same");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ChildExist).WithMessage("Child does not exist with given ChildId");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ParentExist).WithMessage("Parent does not exist with given ParentId");
        }
        private bool IsParentChildNameValid(EntityBase arg1, string arg2)
        {

            // The as cast cannot yield null here, because the selector has already cast the model
            // to Connection before the predicate runs.
            Connection connection = arg1 as Connection;
            // Exact, case-sensitive match; the parent must be PRIVALIOEvent and the child File, never
            // the reverse.
            return connection.ParentEntityName == "PRIVALIOEvent" && connection.ChildEntityName == "File";
        }
        private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;
            // Negated, so the method returns true only when the repository finds no link with this
            // parent name and id and child name and id. A duplicate therefore fails with
            // "Connection already exists".
            return !validationRepository.IsConnectionExists(connection.ParentEntityName, connection.ParentEntityID, connection.ChildEntityName, connection.ChildEntityID);
        }

        private bool NotSameId(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            // Only the ids are compared, so two equal ids fail even though one names an
            // PRIVALIOEvent and the other a File.
            return connection.ParentEntityID != connection.ChildEntityID;
        }
        private bool IsLoginUser(EntityBase arg1)
        {
            // Ignores the connection; only the shared security context decides.
            return siteToken.UserId != null;
        }
        private bool ChildExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            // Fetched by ChildEntityID as a File; the as cast below turns both a missing item and
            // a different type into null, which fails the rule.
            var childItemSt = validationRepository.GetFullItemById(connection.ChildEntityID, "File", typeof(Core.PrimaryEntities.StorageService.File));
            var childItem = (childItemSt as Core.PrimaryEntities.StorageService.File);

            return childItem != null;
        }


        private bool ParentExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            // Found only when the repository returns an PRIVALIOEvent instance; a null or differently
            // typed item fails.
            var parentItemSt = validationRepository.GetFullItemById(connection.ParentEntityID, "PRIVALIOEvent", typeof(Core.PrimaryEntities.PRIVALIO.PRIVALIOEvent));
            var parentItem = (parentItemSt as Core.PrimaryEntities.PRIVALIO.PRIVALIOEvent);

            return parentItem != null;
        }

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            // Returns the failures of every rule that failed in one result, so a caller can show
            // several messages at once; an empty Errors list means the connection may be created.
            return Validate(entity);
        }
    }
}
