/*
 * Validates a Connection entity that links a PRIVALIOWorkflow parent to a SupportingDocument
 * child. Six FluentValidation rules are registered once in the constructor, and each one calls a
 * private predicate; IsSatisfiedby simply runs them. The predicates use the injected repository to
 * look up the existing link and both entities by id, and use the security context to see whether a
 * user id is present.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;
using FluentValidation.Validators;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PRIVALIO;
using Dalsalix.Zalvalor.DataDefination.Core.Workflow;



namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PRIVALIO.FromPritavik
{
    /// <summary>
    /// Validates a link between an PRIVALIOWorkflow parent and a SupportingDocument child. The
    /// FluentValidation rules are registered in the constructor and run through IsSatisfiedby.
    /// </summary>
    public class SupportingDocumentOfPRIVALIOWorkflow : ITagSpecificValidator
    {
        readonly IValidationRepository validationRepository;
        readonly ISimpleLogger ecapLogger;
        readonly SecurityContext siteContext;

        /// <summary>
        /// The security context is kept for the life of this instance, so the login rule reflects
        /// whichever context was passed in here.
        /// </summary>
        public SupportingDocumentOfPRIVALIOWorkflow(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteContext = siteToken;
            // Rules are registered only when the runtime type is exactly Connection. A
            // subclass does not match, so it gets no rules and always passes.
            this.When(model => model.GetType() == typeof(Connection), SetValidationRule);
        }

        private bool IsParentChildNameValid(EntityBase arg1, string arg2)
        {
            Connection conn = arg1 as Connection;
            // Both names must match exactly, including case, since plain string equality is used.
            return conn.ParentEntityName == "PRIVALIOWorkflow" && conn.ChildEntityName == "SupportingDocument";
        }

        private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
        {
            Connection conn = arg1 as Connection;
            // The repository result is negated, so this returns true, and the rule passes, only
            // when no such link is stored yet.
            return !validationRepository.IsConnectionExists(conn.ParentEntityName, conn.ParentEntityID, conn.ChildEntityName, conn.ChildEntityID);
        }
        private bool NotSameId(EntityBase arg1)
        {
            Connection conn = arg1 as Connection;
            return conn.ParentEntityID != conn.ChildEntityID;
        }

        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            // The entity and the property value are ignored; only the presence of a user id in the
            // security context decides the result.
            return siteContext.UserId != null;
        }

        private bool ChildEntityExist(EntityBase arg1)
        {
            Connection conn = arg1 as Connection;
            // The direct cast throws if the lookup returns an item of another type, while a null
            // result makes the rule fail.
            SupportingDocument documentType = (SupportingDocument)validationRepository.GetFullItemById(conn.ChildEntityID, "SupportingDocument", typeof(SupportingDocument));
            return documentType != null;
        }

        private bool ParentEntityExist(EntityBase arg1)
        {
            Connection conn = arg1 as Connection;
            // Looks up the parent id under the name "PRIVALIOWorkflow". The rule passes only when the
            // lookup returns an item.
            PRIVALIOWorkflow parentEntity = (PRIVALIOWorkflow)validationRepository.GetFullItemById(conn.ParentEntityID, "PRIVALIOWorkflow", typeof(PRIVALIOWorkflow));
            return parentEntity != null;
        }

        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            // Validate returns the failures of all registered rules in registration order.
            return this.Validate(entity);
        }

        private void SetValidationRule()
        {
            // Each rule has its own single Must, so StopOnFirstFailure does not stop later rules.
            // All six rules run, and the repository lookups happen even when the login check
            // fails.
            RuleFor(model => ((Connection)model).ParentEntityID)
             .Cascade(CascadeMode.StopOnFirstFailure)
                 .Must(IsLoginUser).WithMessage("You are not LoggedIn user");

            RuleFor(model => ((Connection)model).ParentEntityID)
             .Cascade(CascadeMode.StopOnFirstFailure)
                 .Must(IsConnectionAlreadyExist).WithMessage("Connection already exists");

            RuleFor(model => ((Connection)model).ParentEntityID)
            .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsParentChildNameValid).WithMessage("ParentName or ChildName is invalid for this Tag");

           // These three rules take the whole connection rather than one property, so their
           // predicates receive only the entity.
           RuleFor(model => (Connection)model)
            .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(NotSameId).WithMessage("Parent and child id are same");

           RuleFor(model => (Connection)model)
            .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ChildEntityExist).WithMessage("There is no entry for this child id");

           RuleFor(model => (Connection)model)
            .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ParentEntityExist).WithMessage("There is no entry for this parent id");
        }
    }
}
