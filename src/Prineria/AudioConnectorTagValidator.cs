/*
 * Checks that a proposed Connection links an audio-tagged File (parent) to a BusinessFile tagged
 * "Business-File" (child), that the connection itself carries one of two link tags, and that no
 * equivalent tagged link is already stored. The constructor registers four rules inside a When
 * block keyed on the entity's exact runtime type, so any other entity type gets no errors. Each
 * rule has a single Must, so StopOnFirstFailure never skips a later rule, and several messages can
 * come back together.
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
    public class AudioConnectorTagValidator : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;
        public AudioConnectorTagValidator(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;
            When(model => model.GetType() == typeof(Connection), () =>
            {
                // Must hands each predicate the whole entity plus the selected ID. The predicates
                // below ignore the ID argument and reread the IDs from the Connection.
                RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(BeAnExistingFile).WithMessage("File Must exist with \"Audio\" Tag");
                RuleFor(model => ((Connection)model).ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(BeAnExistingBusinessFile).WithMessage("BusinessFile Must exist with tag \"Business-File\"");
                RuleFor(model => ((Connection)model).ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(HaveCorrespondingTags).WithMessage("Connection should contain \"Business-File\" or \"Purchased-File-Of-File\" Tag");
                RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(NotBeConnected).WithMessage("Connection already exists");
            });
        }

        /// <summary>
        /// Only inspects the Connection's own Tags, not the stored file. For example, Tags holding
        /// just "Purchased-File-Of-File" passes, while null Tags fail.
        /// </summary>
        private bool HaveCorrespondingTags(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;
            if (connection != null && connection.Tags != null
                && (connection.Tags.Contains("Business-File-Of-File") || connection.Tags.Contains("Purchased-File-Of-File")))
                return true;

            return false;
        }

        private bool BeAnExistingFile(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;
            // The repository result is cast to File. A missing item yields null and the rule
            // fails, as does a File whose Tags lack "Is-An-Audio".
            var item = (File)validationRepository.GetFullItemById(connection.ParentEntityID, "File", typeof(File));
            if (item != null && item.Tags != null && item.Tags.Contains("Is-An-Audio"))
                return true;

            return false;
        }

        private bool BeAnExistingBusinessFile(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;
            var item = (BusinessFile)validationRepository.GetFullItemById(connection.ChildEntityID, "BusinessFile", typeof(BusinessFile));
            if (item != null && item.Tags != null && item.Tags.Contains("Business-File"))
                return true;

            return false;
        }

        private bool NotBeConnected(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;
            // The repository answers true when a link between this exact parent and child with the
            // given tag is stored. The result is negated, so an existing link makes the rule fail.
            var isNotUnique = validationRepository.IsConnectionWithTagsExists(connection.ParentEntityName, connection.ParentEntityID, connection.ChildEntityName, connection.ChildEntityID, new string[] { "Business-File-Of-File" });
            return !isNotUnique;
        }

        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
