/*
 * Validates a Connection that links an Audit, as parent, to a File, as child. The constructor
 * registers three independent FluentValidation rules, and IsSatisfiedby runs them all through
 * Validate. The first rule checks that the injected security context carries a user id, and the
 * other two each make one repository lookup, one per end of the link. Each failing rule adds its
 * own message, so one call can report all three failures.
 */
using FluentValidation;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.ClientMasterDataService;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SmartCity;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.StorageService;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.Infrastructure.Repository.Contracts;
using Dalsalix.Zalvalor.TagValidator;
using AuditEntity = Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SmartCity.Audit;
using File = Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.StorageService.File;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.SmartCity.AuditTools.Audit {
    public class DocumentOfAudit : ITagSpecificValidator<Connection> {
        private readonly IValidationRepository _validationRepository;
        private readonly ISimpleLogger _zalvalorLogger;
        private readonly SecurityContext _siteToken;

        public DocumentOfAudit(IValidationRepository validationRepository, ISimpleLogger zalvalorLogger, SecurityContext siteToken) {
            _validationRepository = validationRepository;
            _zalvalorLogger = zalvalorLogger;
            _siteToken = siteToken;
            // IsLoginUser ignores the ChildEntityID value and looks only at the injected context,
            // so this failure is reported under the ChildEntityID property name.
            RuleFor(model => model.ChildEntityID)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsLoginUser)
                .WithMessage("You are not LoggedIn user");

            // StopOnFirstFailure acts only within one rule chain, and each chain here has a single
            // Must, so a missing audit and a missing file are both reported.
            RuleFor(model => model).Cascade(CascadeMode.StopOnFirstFailure).Must(ParentExist).WithMessage("There is no audit for this parent id (Document-Of-Audit)");

            RuleFor(model => model).Cascade(CascadeMode.StopOnFirstFailure).Must(ChildExist).WithMessage("There is no document for this child id (Document-Of-Audit)");
        }

        private bool ChildExist(EntityBase arg1) {
            var model = arg1 as Connection;
            // A null lookup result means no file exists under ChildEntityID and fails the rule;
            // any other result passes.
            File data = (File)_validationRepository.GetFullItemById(model.ChildEntityID, "File", typeof(File));
            return data != null;
        }


        private bool ParentExist(EntityBase arg1) {
            var model = arg1 as Connection;
            AuditEntity data = (AuditEntity)_validationRepository.GetFullItemById(model.ParentEntityID, "Audit", typeof(AuditEntity));
            return data != null;
        }


        private bool NotSameId(EntityBase arg1) {
            var model = arg1 as Connection;
            return model.ParentEntityID != model.ChildEntityID;
        }


        private bool IsLoginUser(EntityBase arg1, string arg2) {
            return _siteToken.UserId != null;
        }


        public override FluentValidation.Results.ValidationResult IsSatisfiedby(Connection entity) {
            return Validate(entity);
        }
    }
}
