/*
 * Checks, for a Connection model only, that a user is signed in and that the connection's child id
 * resolves to a stored File. Both rules are wrapped in a condition on the model's exact runtime
 * type, so any other entity, including a subclass of Connection, passes through IsSatisfiedby with
 * a valid, empty result.
 */
using FluentValidation;
using Newtonsoft.Json.Linq;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PRIVALIO
{
    /// <summary>
    /// Validates a Connection that links a File to an PRIVALIO document. Only a signed-in user and an
    /// existing file are checked, with no name, duplicate or same-id check.
    /// </summary>
    public class FileOfPRIVALIODocument : ITagSpecificValidator
    {

        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger zalvalorLogger;
        /// <summary>
        /// Read on every validation; only its UserId is consulted.
        /// </summary>
        private readonly SecurityContext siteToken;
        public FileOfPRIVALIODocument(IValidationRepository validationRepository, ISimpleLogger zalvalorLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.zalvalorLogger = zalvalorLogger;
            this.siteToken = siteToken;
            // CheckValidation is passed as the action, so its rules are registered under the type
            // condition; because of that condition, the casts inside the rules only ever see a
            // Connection.
            When(model => model.GetType() == typeof(Connection), CheckValidation);
        }

        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            // Ignores both the entity and the property value; passes whenever the security context
            // carries any non-null UserId.
            return siteToken.UserId != null;
        }

        private void CheckValidation()
        {
            RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user");
            RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(FileExist).WithMessage("File Must exist");
        }

        private bool FileExist(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;
            // The lookup key is the connection's ChildEntityID, requested under the entity name
            // File.
            var childItemSt = validationRepository.GetFullItemById(connection.ChildEntityID, "File", typeof(Core.PrimaryEntities.StorageService.File));
            // The as cast yields null both when nothing is found and when the repository returns
            // some other type, so either case fails the rule.
            var childItem = (childItemSt as Core.PrimaryEntities.StorageService.File);
            return childItem != null;
        }
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            // Runs every registered rule and returns all failures together; an empty error list
            // means valid.
            return Validate(entity);
        }
    }
}
