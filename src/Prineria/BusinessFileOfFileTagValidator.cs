/*
 * Validates a Connection meant to link a File (parent) to a BusinessFile (child). The parent only
 * has to exist, the child must exist and carry the "Business-File" tag, and the pair must not
 * already be linked under the "Business-File-Of-File" tag. Rules apply only when the entity's
 * runtime type is exactly Connection, so subclasses and other entities get an empty result. The
 * three rules are independent single-predicate chains: all of them run, and each failure adds its
 * own message.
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
    public class BusinessFileOfFileTagValidator : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;
        public BusinessFileOfFileTagValidator(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;
            When(model => model.GetType() == typeof(Connection), () =>
            {
                RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(BeAnExistingFile).WithMessage("File Must exist");
                RuleFor(model => ((Connection)model).ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(BeAnExistingBusinessFile).WithMessage("BusinessFile Must exist with tag \"Business-File\"");
                RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(NotBeConnected).WithMessage("Connection already exists");
            });
        }

        private bool BeAnExistingFile(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;
            // The parent File is accepted whatever its Tags are, including null. Only a null
            // lookup result fails.
            var item = (File)validationRepository.GetFullItemById(connection.ParentEntityID, "File", typeof(File));
            if (item != null)
                return true;

            return false;
        }

        private bool BeAnExistingBusinessFile(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;
            // The child must both be found as a BusinessFile and list "Business-File" in its Tags.
            // Null Tags count as a failure rather than throwing.
            var item = (BusinessFile)validationRepository.GetFullItemById(connection.ChildEntityID, "BusinessFile", typeof(BusinessFile));
            if (item != null && item.Tags != null && item.Tags.Contains("Business-File"))
                return true;

            return false;
        }

        private bool NotBeConnected(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;
            // A true answer means a tagged link for this parent and child pair is already stored.
            // Negating it makes a duplicate fail the rule.
            var isNotUnique = validationRepository.IsConnectionWithTagsExists(connection.ParentEntityName, connection.ParentEntityID, connection.ChildEntityName, connection.ChildEntityID, new string[] { "Business-File-Of-File" });
            return !isNotUnique;
        }

        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
