/*
 * Validates a Connection that links a NetworkPartner parent to a File child. The user must be
 * signed in, the link must not already exist, the entity names must match that pair, and the two
 * ids must differ. Both ends must also be found through the validation repository. The constructor
 * registers six separate rules, and IsSatisfiedby runs them and returns the message of each one
 * that fails.
 */
using FluentValidation;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.TagValidator;
using Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SAA;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.StorageService;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PRIVALIO
{
    public class FileOfMarketTagValidator : ITagSpecificValidator
    {

        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public FileOfMarketTagValidator(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            // No type guard comes before these casts, so the entity passed in must be a
            // Connection; any other type makes the cast throw during validation.
            RuleFor(model => ((Connection)model))
            .Cascade(CascadeMode.StopOnFirstFailure)
            .Must(IsLoginUser).WithMessage("You are not LoggedIn user");

            // Each chain holds a single Must, so StopOnFirstFailure does not stop the later
            // RuleFor rules, which are separate chains.
            RuleFor(model => ((Connection)model).ParentEntityID)
            .Cascade(CascadeMode.StopOnFirstFailure)
            .Must(IsConnectionAlreadyExist).WithMessage("Connection already exists");

            RuleFor(model => ((Connection)model).ParentEntityID)
            .Cascade(CascadeMode.StopOnFirstFailure)
            .Must(IsParentChildNameValid).WithMessage("ParentName or ChildName is invalid for this Tag");

            RuleFor(model => ((Connection)model))
            .Cascade(CascadeMode.StopOnFirstFailure)
            .Must(NotSameId).WithMessage("Parent and child id are same");

            RuleFor(model => ((Connection)model))
            .Cascade(CascadeMode.StopOnFirstFailure)
            .Must(ChildExist).WithMessage("Child does not exist with given ChildId");

            RuleFor(model => ((Connection)model))
            .Cascade(CascadeMode.StopOnFirstFailure)
            .Must(ParentExist).WithMessage("Parent does not exist with given ParentId");
        }

        /// <summary>
        /// The comparison is exact and case-sensitive: ParentEntityName "NetworkPartner" with
        /// ChildEntityName "File" passes, while "networkpartner" or the two names swapped fail.
        /// </summary>
        private bool IsParentChildNameValid(EntityBase arg1, string arg2)
        {
            var p = arg1 as Connection;
            return p.ParentEntityName == "NetworkPartner" && p.ChildEntityName == "File";
        }
        /// <summary>
        /// Returns true when the repository finds no link between this parent and child, so the
        /// rule fails only when the connection would be a duplicate.
        /// </summary>
        private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
        {
            var p = arg1 as Connection;
            return !validationRepository.IsConnectionExists(p.ParentEntityName, p.ParentEntityID, p.ChildEntityName, p.ChildEntityID);
        }
        private bool NotSameId(EntityBase arg1)
        {
            var p = arg1 as Connection;
            return p.ParentEntityID != p.ChildEntityID;
        }
        private bool IsLoginUser(EntityBase arg1)
        {
            return siteToken.UserId != null;
        }

        /// <summary>
        /// Looks the child id up as a File; a null result means no such item exists, and the rule
        /// fails.
        /// </summary>
        private bool ChildExist(EntityBase arg1)
        {
            var p = arg1 as Connection;
            var child = (File)validationRepository.GetFullItemById(p.ChildEntityID, "File", typeof(File));
            return child != null;
        }

        /// <summary>
        /// Does the same lookup for the parent as a NetworkPartner, so a missing partner fails the
        /// rule.
        /// </summary>
        private bool ParentExist(EntityBase arg1)
        {
            var p = arg1 as Connection;
            var parent = (NetworkPartner)validationRepository.GetFullItemById(p.ParentEntityID, "NetworkPartner", typeof(NetworkPartner));
            return parent != null;
        }

        /// <summary>
        /// Runs all six rules against the entity and returns the collected results.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
