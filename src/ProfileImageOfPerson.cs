/*
 * Validates a Connection from a Person as parent to a File as child. It checks that a user is
 * signed in, that the link is new, that the entity names fit, that both records exist and that the
 * two IDs differ. The rules apply only when the runtime type is exactly Connection. Most rules
 * hang on ParentEntityID but read the whole connection through the two-argument Must overload.
 * IsSatisfiedby runs them all and returns every failure together.
 */
using FluentValidation;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.StorageService;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators
{
    public class ProfileImageOfPerson : ITagSpecificValidator
    {
        private readonly SecurityContext siteToken;
        private readonly ISimpleLogger ecapLogger;
        private readonly IValidationRepository validationRepository;
        public ProfileImageOfPerson(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.siteToken = siteToken;
            this.ecapLogger = ecapLogger;
            this.validationRepository = validationRepository;
            When(model => model.GetType() == typeof(Connection), () =>
            {
                RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user");
                RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsConnectionAlreadyExist).WithMessage("Connection already exists");
                RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsParentChildNameValid).WithMessage("ParentName or ChildName is invalid for this Tag");
                RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(Personexist).WithMessage("Person does not exist with provided id");
                RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(FileExist).WithMessage("File does not exist with provided id");
                // This rule targets the connection itself, so NotSameId receives the model through
                // the single-argument Must and compares both IDs directly.
                RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(NotSameId).WithMessage("Parent and child id are same");
            });
        }

        private bool NotSameId(EntityBase arg1)
        {
            var connectionModel = arg1 as Connection;
            return connectionModel.ParentEntityID != connectionModel.ChildEntityID;
        }

        private bool IsParentChildNameValid(EntityBase arg1, string arg2)
        {
            var connectionModel = arg1 as Connection;
            // Names are compared exactly and case-sensitively. Example: "person" fails, and so
            // does a link reversed from File to Person.
            return connectionModel.ParentEntityName == "Person" && connectionModel.ChildEntityName == "File";
        }

        private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
        {
            var connectionModel = arg1 as Connection;
            // Returns true when the repository finds no matching connection, so the rule passes
            // for a new link. No tag filter is passed here.
            return !validationRepository.IsConnectionExists(connectionModel.ParentEntityName, connectionModel.ParentEntityID, connectionModel.ChildEntityName, connectionModel.ChildEntityID);
        }

        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            // Only checks that the security context holds a user ID. It does not compare that ID
            // with the person being linked.
            return siteToken.UserId != null;
        }

        private bool Personexist(EntityBase arg1, string arg2)
        {
            var connectionModel = arg1 as Connection;
            var modal = (Person)validationRepository.GetFullItemById(connectionModel.ParentEntityID, "Person", typeof(Person));
            return modal != null;

        }
        private bool FileExist(EntityBase arg1, string arg2)
        {
            var connectionModel = arg1 as Connection;
            // The child ID is loaded as a File, and the rule fails only when the repository
            // returns null.
            var modal = (File)validationRepository.GetFullItemById(connectionModel.ChildEntityID, "File", typeof(File));
            return modal != null;
        }
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
