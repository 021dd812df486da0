/*
 * Guards creation of a Connection whose parent is a Retirement and whose child is an
 * EntityBasedChat. The constructor stores the repository and security context, then defines six
 * FluentValidation rules over the entity cast to Connection. IsSatisfiedby delegates to
 * base.Validate, so every rule runs and each failure adds its message to the returned
 * ValidationResult. The checks cover a logged-in user, a duplicate link, the exact parent and
 * child type names, distinct ids, and existence of both records in the repository.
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
    public class EntityBasedChatOfRetirement : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public EntityBasedChatOfRetirement(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            // A single Must per chain means StopOnFirstFailure never suppresses another rule's
            // error here. A non-Connection model throws InvalidCastException at the selector cast.
            RuleFor(model => (Connection)model)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(IsLoginUser)
                    .WithMessage("You are not LoggedIn user");

            // Must with a two-argument method gets the root entity and the ParentEntityID value;
            // the second argument is ignored.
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

            // The names are compared by exact string equality. "Retirement"/"EntityBasedChat"
            // passes, while "retirement" or any other parent type fails with the tag-name message.
            return connection.ParentEntityName == "Retirement" && connection.ChildEntityName == "EntityBasedChat";
        }

        private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;
            // The rule passes when IsConnectionExists returns false for all four fields. If it
            // returns true, the link already exists and the rule fails.
            return !validationRepository.IsConnectionExists(connection.ParentEntityName, connection.ParentEntityID, connection.ChildEntityName, connection.ChildEntityID);
        }

        private bool NotSameId(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            // The rule fails when ParentEntityID equals ChildEntityID, for example 7 and 7, so a
            // record cannot be linked to itself.
            return connection.ParentEntityID != connection.ChildEntityID;
        }

        private bool IsLoginUser(EntityBase arg1)
        {
            // This depends only on the SecurityContext passed at construction, not on the entity.
            // A null UserId means no logged-in user, so the rule fails.
            return siteToken.UserId != null;
        }
        
        private bool ChildExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            // The repository result is cast to EntityBasedChat. A null result means the
            // ChildEntityID does not exist, so the rule fails.
            var entityBasedChat = (EntityBasedChat)validationRepository.GetFullItemById(connection.ChildEntityID, "EntityBasedChat", typeof(EntityBasedChat));
            return entityBasedChat != null;
        }

        private bool ParentExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            // The Retirement parent is looked up the same way. A null result means the
            // ParentEntityID does not exist.
            var retirement = (Retirement)validationRepository.GetFullItemById(connection.ParentEntityID, "Retirement", typeof(Retirement));
            return retirement != null;
        }


        /// <summary>
        /// Runs every rule against the entity and returns their combined failures. IsValid is true
        /// only when all six pass.
        /// </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return base.Validate(entity);
        }
    }
}
