/*
 * Validates a Connection from an uploaded audio File (parent) to its converted audio File (child).
 * Both ends must exist and be tagged "File" and "Is-An-Audio", and both must have been created by
 * the user in the SecurityContext. The pair must also not already have a link tagged
 * "Conv-Audio-File-Of-Audio-File". The four rules sit in a When block matching only the exact
 * Connection type, and each is its own chain, so all of them run and failures accumulate.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PrineRia;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.StorageService;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;
using System;
using System.Linq;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.Prineria
{
    public class ConvertedAudioFileOfAudioFileValidator : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;
        public ConvertedAudioFileOfAudioFileValidator(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;
            When(model => model.GetType() == typeof(Connection), () =>
            {
                // Each rule loads the parent and child separately, so one validation of a
                // Connection does four file lookups plus the duplicate query.
                RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(UploadedAudioFileExists).WithMessage("Uploaded File Must exist");
                RuleFor(model => ((Connection)model).ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(ConvertedAudioFileExists).WithMessage("Converted File Must exist");
                RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(CreatedByLoggedInUser).WithMessage("Files are not created by you");
                RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(NotBeConnected).WithMessage("Connection already exists");

            });
        }

        private bool UploadedAudioFileExists(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;
            var item = (File)validationRepository.GetFullItemById(connection.ParentEntityID, "File", typeof(File));
            // Both tags are required: a File tagged only "Is-An-Audio" fails. Null Tags fail
            // instead of throwing.
            if (item != null && item.Tags != null && item.Tags.Contains("File") && item.Tags.Contains("Is-An-Audio"))
                return true;

            return false;
        }

        private bool ConvertedAudioFileExists(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;
            var item = (File)validationRepository.GetFullItemById(connection.ChildEntityID, "File", typeof(File));
            // Applies the identical tag test to the child, so the converted file must also be an
            // audio File.
            if (item != null && item.Tags != null && item.Tags.Contains("File") && item.Tags.Contains("Is-An-Audio"))
                return true;

            return false;
        }

        /// <summary>
        /// The duplicate lookup uses the "Conv-Audio-File-Of-Audio-File" tag, so it only finds
        /// existing links between this pair that carry that tag.
        /// </summary>
        private bool NotBeConnected(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;
            var isNotUnique = validationRepository.IsConnectionWithTagsExists(connection.ParentEntityName, connection.ParentEntityID, connection.ChildEntityName, connection.ChildEntityID, new string[] { "Conv-Audio-File-Of-Audio-File" });
            return !isNotUnique;
        }

        private bool CreatedByLoggedInUser(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;
            var parentFile = (File)validationRepository.GetFullItemById(connection.ParentEntityID, "File", typeof(File));
            var childFile = (File)validationRepository.GetFullItemById(connection.ChildEntityID, "File", typeof(File));
            // Both files must be found and have CreatedBy equal to the current UserId. If the
            // parent belongs to the user but the child does not, the rule fails. A missing file
            // fails here too, so it raises this message alongside the existence error.
            if (parentFile != null && parentFile.CreatedBy == siteToken.UserId
                && childFile != null && childFile.CreatedBy == siteToken.UserId)
                return true;

            return false;
        }

        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
