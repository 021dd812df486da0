/*
 * Guards creation of a Connection from a converted audio File to a dynamic wave graph File. Four
 * rules run inside the constructor's When block. The parent must be a File tagged File and
 * Is-An-Audio, and the child a File tagged Is-A-Wave-Graph. Both files must have CreatedBy equal
 * to the security context's UserId, and no connection tagged WG-Dynamic-Of-Conv-Audio-File may
 * already join the pair. Each predicate reads the Connection itself, fetching files from the
 * validation repository, and IsSatisfiedby returns Validate's result.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.StorageService;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;
using System.Linq;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.Prineria
{
    public class WaveGraphDynamicOfConvAudioFileValidator : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public WaveGraphDynamicOfConvAudioFileValidator(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            // This exact Connection type gate is what lets each predicate below treat its as
            // Connection result as non-null.
            this.When(model => (model.GetType() == typeof(Connection)), () =>
            {
                DefaultValidatorOptions.WithMessage<EntityBase, string>(
                    DefaultValidatorExtensions.Must<EntityBase, string>(
                        DefaultValidatorOptions.Cascade<EntityBase, string>(
                            this.RuleFor(model => ((Connection)model).ParentEntityID), CascadeMode.StopOnFirstFailure)
                        , this.ConvertedAudioFileExists), "Converted File Must exist");

                DefaultValidatorOptions.WithMessage<EntityBase, string>(
                    DefaultValidatorExtensions.Must<EntityBase, string>(
                        DefaultValidatorOptions.Cascade<EntityBase, string>(
                            this.RuleFor(model => ((Connection)model).ChildEntityID), CascadeMode.StopOnFirstFailure)
                        , this.DynamicWaveGraphFileExists), "Dynamic wave graph  File Must exist");

                // The rule is attached to ParentEntityID for reporting, yet it looks up both
                // files. An ownership failure on the child is therefore also reported under the
                // parent id.
                DefaultValidatorOptions.WithMessage<EntityBase, string>(
                    DefaultValidatorExtensions.Must<EntityBase, string>(
                        DefaultValidatorOptions.Cascade<EntityBase, string>(
                            this.RuleFor(model => ((Connection)model).ParentEntityID), CascadeMode.StopOnFirstFailure)
                        , this.CreatedByLoggedInUser), "Files are not created by you");

                DefaultValidatorOptions.WithMessage<EntityBase, string>(
                    DefaultValidatorExtensions.Must<EntityBase, string>(
                        DefaultValidatorOptions.Cascade<EntityBase, string>(
                            this.RuleFor(model => ((Connection)model).ParentEntityID), CascadeMode.StopOnFirstFailure)
                        , this.NotBeConnected), "Connection for dynamic wave graph  already exists");
            });

        }
        /// <summary>
        /// Uses the two-argument Must form: arg1 is the whole entity, and arg2, the selected
        /// property value, is not read.
        /// </summary>
        private bool ConvertedAudioFileExists(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;
            File file = (File)this.validationRepository.GetFullItemById(connection.ParentEntityID, "File", typeof(File));
            // Both tags are required, so an audio File lacking the File tag fails. A missing item
            // gives false before Tags is read.
            return (file != null) && file.Tags.Contains("File") && file.Tags.Contains("Is-An-Audio");
        }

        private bool DynamicWaveGraphFileExists(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;
            File file = (File)this.validationRepository.GetFullItemById(connection.ChildEntityID, "File", typeof(File));
            // The child needs only Is-A-Wave-Graph; nothing here tells a dynamic graph from a
            // fixed one.
            return (file != null) && file.Tags.Contains("Is-A-Wave-Graph");
        }

        /// <summary>
        /// This is true when no connection tagged "WG-Dynamic-Of-Conv-Audio-File" already joins this parent
        /// name and id to this child name and id.
        /// </summary>
        private bool NotBeConnected(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;
            return !this.validationRepository.IsConnectionWithTagsExists(connection.ParentEntityName, connection.ParentEntityID, connection.ChildEntityName, connection.ChildEntityID, new string[] { "WG-Dynamic-Of-Conv-Audio-File" });
        }

        private bool CreatedByLoggedInUser(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;

            // Parent and child are fetched again here, apart from the existence rules, so each
            // file is read twice per validation.
            var parent = (File)this.validationRepository.GetFullItemById(connection.ParentEntityID, "File", typeof(File));
            var child = (File)this.validationRepository.GetFullItemById(connection.ChildEntityID, "File", typeof(File));
            // For example, a parent created by the current user and a child created by another
            // gives true && false, so the rule fails. A missing file also fails.
            return (parent != null && parent.CreatedBy == siteToken.UserId) && (child != null && (child.CreatedBy == siteToken.UserId ));
        }

        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
