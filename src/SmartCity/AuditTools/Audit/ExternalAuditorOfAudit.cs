/*
 * Validates a Connection that links an Audit, as parent, to a Person, as child. Because the class
 * accepts any EntityBase, all rules sit in a When block that applies only when the runtime type is
 * exactly Connection. Any other entity, including a subclass of Connection, gets no rules and
 * validates with no errors. Inside the block, three independent rules run in order: a logged-in
 * check on the security context, then a repository lookup for each end of the link, each adding
 * its own message on failure.
 */
using FluentValidation;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SmartCity;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.Infrastructure.Repository.Contracts;
using Dalsalix.Zalvalor.TagValidator;
using AuditEntity = Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SmartCity.Audit;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.SmartCity.AuditTools.Audit {
    public class ExternalAuditorOfAudit : ITagSpecificValidator {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger zalvalorLogger;
        private readonly SecurityContext siteToken;

        public ExternalAuditorOfAudit(IValidationRepository validationRepository, ISimpleLogger zalvalorLogger,
            SecurityContext siteToken) {
            this.validationRepository = validationRepository;
            this.zalvalorLogger = zalvalorLogger;
            this.siteToken = siteToken;
            When(model => model.GetType() == typeof(Connection), () => {
                // The casts to Connection rely on the When guard above, which admits only exact
                // Connection instances.
                RuleFor(model => ((Connection)model).ChildEntityID)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsLoginUser)
                .WithMessage("You are not LoggedIn user");

                RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ParentExist).WithMessage("There is no audit for this parent id");

                RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ChildExist).WithMessage("There is no auditor for this child id");
            });
        }

        private bool ChildExist(EntityBase arg1) {
            var model = arg1 as Connection;
            // The rule only checks that ChildEntityID names a Person in the repository; it does
            // not look at any role on that Person.
            Person data = (Person)validationRepository.GetFullItemById(model.ChildEntityID, "Person", typeof(Person));
            return data != null;
        }


        private bool ParentExist(EntityBase arg1) {
            var model = arg1 as Connection;
            AuditEntity data = (AuditEntity)validationRepository.GetFullItemById(model.ParentEntityID, "Audit", typeof(AuditEntity));
            return data != null;
        }


        private bool NotSameId(EntityBase arg1) {
            var model = arg1 as Connection;
            return model.ParentEntityID != model.ChildEntityID;
        }


        private bool IsNotNullOrEmpty(string arg) {
            return !string.IsNullOrEmpty(arg);
        }


        /// <summary>
        /// Both parameters are ignored, and only a null UserId fails, so an empty-string UserId
        /// still counts as logged in.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2) {
            return siteToken.UserId != null;
        }

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity) {
            return Validate(entity);
        }
    }
}
