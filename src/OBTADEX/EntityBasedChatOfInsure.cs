/*
 * Validates a Connection that links an Insure parent to an EntityBasedChat child. The constructor
 * registers six FluentValidation rules that use the injected repository and security context.
 * IsSatisfiedby runs all of them through base.Validate and returns one ValidationResult, with each
 * failing rule adding its message. The rules check for a signed-in user, an existing link, the
 * exact type names, distinct ids, and that both records exist.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.OBTADEX;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.OBTADEX
{
    public class EntityBasedChatOfInsure : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public EntityBasedChatOfInsure(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            // Each RuleFor holds a single Must, so StopOnFirstFailure has nothing left to skip in
            // its chain, and each rule can add its own error. The selector's cast throws
            // InvalidCastException for a model that is not a Connection.
            RuleFor(model => (Connection)model)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(IsLoginUser)
                    .WithMessage("You are not LoggedIn user");

            // The two-argument Must passes the whole entity and the selected ParentEntityID. The
            // predicate only reads the entity.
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
        /// <summary>
        /// The == comparison is exact and case-sensitive: "Insure" with "EntityBasedChat" passes,
        /// while "insure", or the two names swapped, fails.
        /// </summary>
        private bool IsParentChildNameValid(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;

            return connection.ParentEntityName == "Insure" && connection.ChildEntityName == "EntityBasedChat";
        }

        /// <summary>
        /// The negation makes the rule pass only when the repository has no link matching all four
        /// fields. A stored link fails it.
        /// </summary>
        private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;
            return !validationRepository.IsConnectionExists(connection.ParentEntityName, connection.ParentEntityID, connection.ChildEntityName, connection.ChildEntityID);
        }

        /// <summary>
        /// A self-link fails: equal ids, such as 42 and 42, return false.
        /// </summary>
        private bool NotSameId(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            return connection.ParentEntityID != connection.ChildEntityID;
        }

        /// <summary>
        /// The entity is ignored. The check reads the SecurityContext given to the constructor, and
        /// only a null UserId fails.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1)
        {
            return siteToken.UserId != null;
        }
        
        private bool ChildExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            // A null lookup result means there is no EntityBasedChat with that ChildEntityID.
            var entityBasedChat = (EntityBasedChat)validationRepository.GetFullItemById(connection.ChildEntityID, "EntityBasedChat", typeof(EntityBasedChat));
            return entityBasedChat != null;
        }

        private bool ParentExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            var insure = (Insure)validationRepository.GetFullItemById(connection.ParentEntityID, "Insure", typeof(Insure));
            return insure != null;
        }


        /// <summary>
        /// Callers' entry point: the result holds every rule's failure, and IsValid is true only
        /// when all six checks pass.
        /// </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return base.Validate(entity);
        }
    }
}
