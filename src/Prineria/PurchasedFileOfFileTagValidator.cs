/*
 * Validates a Connection that attaches a file, as parent, to a business file, as child, under the
 * purchased-file relation. Three independent rules, active only for objects of exact type
 * Connection, require the file to exist and the business file to exist with an accepted tag. No
 * "Purchased-File-Of-File" connection may already join them. IsSatisfiedby runs the rules through
 * the base Validate.
 */
using FluentValidation;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.Security;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.StorageService;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.TagValidator;
using System.Linq;
using Dalsalix.Zalvalor.Infrastructure;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.Prineria
{
    public class PurchasedFileOfFileTagValidator : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public PurchasedFileOfFileTagValidator(IValidationRepository validationRepository, ISimpleLogger ecapLogger,
            SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            When(model => model.GetType() == typeof(Connection), () =>
            {
                // All three predicates take the whole connection and read the IDs from it, so the
                // property each rule is keyed on mainly sets the property name on the error.
                RuleFor(model => ((Connection)model).ParentEntityID)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(BeAnExistingFile)
                    .WithMessage("File Must exist");

                RuleFor(model => ((Connection)model).ChildEntityID)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(BeAnExistingBusinessFile)
                    .WithMessage("BusinessFile Must exist with tag \"Business-File\"");

                RuleFor(model => ((Connection)model).ParentEntityID)
                  .Cascade(CascadeMode.StopOnFirstFailure)
                  .Must(NotBeConnected)
                  .WithMessage("Connection already exists");
            });
        }

        private bool BeAnExistingFile(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;
            // Only a non-null lookup result matters, and nothing about the file's contents is
            // checked.
            var fileRes = (File)validationRepository.GetFullItemById(connection.ParentEntityID, "File", typeof(File));

            return fileRes != null;
        }
        private bool BeAnExistingBusinessFile(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;
            var bizFileRes = (BusinessFile)validationRepository.GetFullItemById(connection.ChildEntityID, "BusinessFile", typeof(BusinessFile));

            // Accepts either tag: Tags holding just "Purchased-File" passes without
            // "Business-File", while null Tags fails.
            return (bizFileRes != null && bizFileRes.Tags != null && (bizFileRes.Tags.Contains("Business-File") || bizFileRes.Tags.Contains("Purchased-File")));
        }
        private bool NotBeConnected(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;

            // Negates the repository answer, so an existing tagged link between the same pair
            // fails with "Connection already exists".
            return !validationRepository.IsConnectionWithTagsExists(connection.ParentEntityName, connection.ParentEntityID, connection.ChildEntityName, connection.ChildEntityID, new[] { "Purchased-File-Of-File" });
        }

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return base.Validate(entity);
        }
    }
}
