/*
 * Guards creation of a Connection from a converted audio File to a fixed wave graph File, using
 * the same four checks as the dynamic variant. The parent must be a File tagged File and
 * Is-An-Audio, and the child a File tagged Is-A-Wave-Graph. Both files must be created by the
 * security context's UserId, and no connection tagged WG-Fixed-Of-Conv-Audio-File may already join
 * them. Rules live in the constructor's When block, and predicates pull files from the validation
 * repository by id. IsSatisfiedby returns Validate's result, which can carry every failing message
 * at once.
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
    public class WaveGraphFixedOfConvAudioFileTagValidator : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public WaveGraphFixedOfConvAudioFileTagValidator(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            // Only an exact Connection runtime type enters, which keeps the as Connection
            // conversions in the predicates from yielding null.
            this.When(model => (model.GetType() == typeof(Connection)), () =>
            {
                DefaultValidatorOptions.WithMessage<EntityBase, string>(
                    DefaultValidatorExtensions.Must<EntityBase, string>(
                        DefaultValidatorOptions.Cascade<EntityBase, string>(
                            this.RuleFor(model => ((Connection)model).ParentEntityID), CascadeMode.StopOnFirstFailure)
                        , this.ConvertedAudioFileExists), "Converted File Must exist");

                // Only this rule targets ChildEntityID; the other three report under
                // ParentEntityID.
                DefaultValidatorOptions.WithMessage<EntityBase, string>(
                    DefaultValidatorExtensions.Must<EntityBase, string>(
                        DefaultValidatorOptions.Cascade<EntityBase, string>(
                            this.RuleFor(model => ((Connection)model).ChildEntityID), CascadeMode.StopOnFirstFailure)
                        , this.FixedWaveGraphFileExists), "Fixed wave graph  File Must exist");

                DefaultValidatorOptions.WithMessage<EntityBase, string>(
                    DefaultValidatorExtensions.Must<EntityBase, string>(
                        DefaultValidatorOptions.Cascade<EntityBase, string>(
                            this.RuleFor(model => ((Connection)model).ParentEntityID), CascadeMode.StopOnFirstFailure)
                        , this.CreatedByLoggedInUser), "Files are not created by you");

                // This duplicate check keys on the "WG-Fixed-Of-Conv-Audio-File" tag and the full parent
                // and child name and id pair.
                DefaultValidatorOptions.WithMessage<EntityBase, string>(
                    DefaultValidatorExtensions.Must<EntityBase, string>(
                        DefaultValidatorOptions.Cascade<EntityBase, string>(
                            this.RuleFor(model => ((Connection)model).ParentEntityID), CascadeMode.StopOnFirstFailure)
                        , this.NotBeConnected), "Connection for dynamic wave graph  already exists");
            });
        }

        /// <summary>
        /// arg1 is the entity under validation. arg2, the selected ParentEntityID, is not read,
        /// since the id is taken from the connection.
        /// </summary>
        private bool ConvertedAudioFileExists(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;
            File file = (File)this.validationRepository.GetFullItemById(connection.ParentEntityID, "File", typeof(File));
            // A null file short-circuits to false; otherwise both the File and Is-An-Audio tags
            // must be present.
            return (file != null) && file.Tags.Contains("File") && file.Tags.Contains("Is-An-Audio");
        }

        private bool FixedWaveGraphFileExists(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;
            File file = (File)this.validationRepository.GetFullItemById(connection.ChildEntityID, "File", typeof(File));
            return (file != null) && file.Tags.Contains("Is-A-Wave-Graph");
        }

        private bool NotBeConnected(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;
            // Returns the negation: true means no matching tagged connection exists, so the rule
            // passes.
            return !this.validationRepository.IsConnectionWithTagsExists(connection.ParentEntityName, connection.ParentEntityID, connection.ChildEntityName, connection.ChildEntityID, new string[] { "WG-Fixed-Of-Conv-Audio-File" });
        }

        private bool CreatedByLoggedInUser(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;

            var parent = (File)this.validationRepository.GetFullItemById(connection.ParentEntityID, "File", typeof(File));
            var child = (File)this.validationRepository.GetFullItemById(connection.ChildEntityID, "File", typeof(File));
            // Ownership holds only when both files exist and both CreatedBy values equal
            // siteToken.UserId. For example, a found parent and a missing child yields false.
            return (parent != null && parent.CreatedBy == siteToken.UserId) && (child != null && child.CreatedBy == siteToken.UserId);
        }

        /// <summary>
        /// Entry point for callers; it returns the full FluentValidation result for the entity.
        /// </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
