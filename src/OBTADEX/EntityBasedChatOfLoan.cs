/*
 * Checks a Connection from a Loan parent to an EntityBasedChat child. Six FluentValidation rules
 * are built once in the constructor; they read the repository and the caller's security context.
 * IsSatisfiedby hands the entity to base.Validate, which runs every rule and gathers each failure
 * message into a ValidationResult. The rules require a signed-in user, no existing identical link,
 * the exact names "Loan" and "EntityBasedChat", different parent and child ids, and stored records
 * for both.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.OBTADEX;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SLSN;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.OBTADEX
{
    public class EntityBasedChatOfLoan : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public EntityBasedChatOfLoan(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            // StopOnFirstFailure acts only within a rule chain, and each chain has one Must, so
            // the rules fail independently. Casting the model to Connection throws
            // InvalidCastException for any other entity type.
            RuleFor(model => (Connection)model)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(IsLoginUser)
                    .WithMessage("You are not LoggedIn user");

            // The predicate is two-argument, so it receives the root entity plus ParentEntityID
            // and works from the entity alone.
            RuleFor(model => ((Connection)model).ParentEntityID)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(IsConnectionAlreadyExist)
                    .WithMessage("Connection already exists");

            RuleFor(model => ((Connection)model).ParentEntityID)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(IsParentChildNameValid)
                    .WithMessage("ParentName or ChildName is invalid for this Tag");

            RuleFor(model => (Connection)model)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(NotSameId)
                    .WithMessage("Parent and child id are same");

            RuleFor(model => (Connection)model)
                   .Cascade(CascadeMode.StopOnFirstFailure)
                   .Must(ChildExist)
                   .WithMessage("Child does not exist with given ChildId");

            RuleFor(model => (Connection)model)
                   .Cascade(CascadeMode.StopOnFirstFailure)
                   .Must(ParentExist)
                   .WithMessage("Parent does not exist with given ParentId");



        }
        private bool IsParentChildNameValid(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;

            // Both names must match exactly, case included. For example, ParentEntityName "Loan"
            // with ChildEntityName "EntityBasedChat" returns true, and "LOAN" returns false.
            return connection.ParentEntityName == "Loan" && connection.ChildEntityName == "EntityBasedChat";
        }

        private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;
            // The repository answer is inverted: true means no link with these names and ids is
            // stored yet. A duplicate triggers "Connection already exists".
            return !validationRepository.IsConnectionExists(connection.ParentEntityName, connection.ParentEntityID, connection.ChildEntityName, connection.ChildEntityID);
        }

        private bool NotSameId(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            // Equal parent and child ids make this false, which rejects a link from a record to
            // itself.
            return connection.ParentEntityID != connection.ChildEntityID;
        }

        private bool IsLoginUser(EntityBase arg1)
        {
            // The argument is unused. The result comes from the SecurityContext captured at
            // construction, where a null UserId fails.
            return siteToken.UserId != null;
        }
        
        private bool ChildExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            // The child is fetched by id with the "EntityBasedChat" type name and Type. A null
            // result fails the rule.
            var entityBasedChat = (EntityBasedChat)validationRepository.GetFullItemById(connection.ChildEntityID, "EntityBasedChat", typeof(EntityBasedChat));
            return entityBasedChat != null;
        }

        private bool ParentExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            // Same lookup for the parent under "Loan". A null result means no Loan has that
            // ParentEntityID.
            var loan = (Loan)validationRepository.GetFullItemById(connection.ParentEntityID, "Loan", typeof(Loan));
            return loan != null;
        }


        /// <summary>
        /// Returns the combined result of all six rules. An empty Errors list means every check
        /// passed.
        /// </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return base.Validate(entity);
        }
    }
}
