/*
 * Validates a Connection whose child should be a SupportingDocumentConfig. Two rules run, and only
 * when the runtime type is exactly Connection: the user must be logged in, and the child id must
 * resolve through the repository. The parent id, both entity names, duplicate links and equal ids
 * are not examined here.
 */
using FluentValidation;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.Infrastructure.Repository.Contracts;
using Dalsalix.Zalvalor.TagValidator;



using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.DataDefination.Core.Workflow;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.StorageService;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PRIVALIO;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PRIVALIO.FromPritavik
{
    public class SupportingDocumentConfigOfWorkflowPathDefined : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;
        public SupportingDocumentConfigOfWorkflowPathDefined(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            // Entities of any other type, including subclasses of Connection, skip both rules, so
            // no rule registered here applies to them.
            When(model => model.GetType() == typeof(Connection), () =>
            {
                // ChildEntityID is only the rule's target; IsLoginUser ignores it.
                RuleFor(model => ((Connection)model).ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ChildEntityExist).WithMessage("There is no entry for this child id");
            });
        }

        /// <summary>
        /// Any non-null UserId on the SecurityContext passed to the constructor passes.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            if (siteToken.UserId == null)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        /// <summary>
        /// Loads the child id as a "SupportingDocumentConfig" item. A null result fails the rule,
        /// and any returned item passes.
        /// </summary>
        private bool ChildEntityExist(EntityBase arg1)
        {
            var modelObject = arg1 as Connection;
            var supportingDocumentConfig = (SupportingDocumentConfig)validationRepository.GetFullItemById(modelObject.ChildEntityID, "SupportingDocumentConfig",
                typeof(SupportingDocumentConfig));
            if (supportingDocumentConfig == null)
            {
                return false;
            }
            else return true;
        }

        /// <summary>
        /// Runs the two guarded rules through Validate and returns its result.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
