/*
 * Validates a Connection whose child must be a File. When the entity's runtime type is exactly
 * Connection, two independent rules run: one requires a user ID in the security context, and one
 * requires that the child ID resolve to an existing File. IsSatisfiedby returns both results
 * together.
 */
using FluentValidation;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.StorageService;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators
{
    public class ProfileImageOfUser : ITagSpecificValidator
    {
        private readonly SecurityContext siteToken;
        private readonly ISimpleLogger ecapLogger;
        private readonly IValidationRepository validationRepository;
        public ProfileImageOfUser(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.siteToken = siteToken;
            this.ecapLogger = ecapLogger;
            this.validationRepository = validationRepository;
            When(model => model.GetType() == typeof(Connection), () =>
            {
                RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You can not share it");
                RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(FileExist).WithMessage("File Must exist");
            });
        }

        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            // Only a null user ID fails. Which user is signed in does not matter here.
            return siteToken.UserId != null;
        }

        private bool FileExist(EntityBase arg1, string arg2)
        {
            var connectionModel = arg1 as Connection;
            // The parent is never loaded or checked. Only the child ID must resolve to a File
            // record.
            var modal = (File)validationRepository.GetFullItemById(connectionModel.ChildEntityID, "File", typeof(File));
            return modal != null;
        }
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
