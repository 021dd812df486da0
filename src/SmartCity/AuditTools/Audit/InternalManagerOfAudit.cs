/*
 * Validates a Connection that links an Audit, as parent, to a Person, as child. The rules are
 * registered inside a When block and only take effect for an entity whose runtime type is
 * Connection. The three rules are evaluated independently: the security context must have a user
 * id, ParentEntityID must resolve to an Audit and ChildEntityID must resolve to a Person.
 * IsSatisfiedby hands the entity to Validate and returns the combined result.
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
    public class InternalManagerOfAudit : ITagSpecificValidator {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger zalvalorLogger;
        private readonly SecurityContext siteToken;

        public InternalManagerOfAudit(IValidationRepository validationRepository, ISimpleLogger zalvalorLogger,
            SecurityContext siteToken) {
            this.validationRepository = validationRepository;
            this.zalvalorLogger = zalvalorLogger;
            this.siteToken = siteToken;
            // The condition uses GetType() equality rather than an is-check, so a subclass of
            // Connection skips every rule below and Validate returns a result with no errors.
            When(model => model.GetType() == typeof(Connection), () => {
                RuleFor(model => ((Connection)model).ChildEntityID)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsLoginUser)
                .WithMessage("You are not LoggedIn user");

                RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ParentExist).WithMessage("There is no audit for this parent id");

                RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ChildExist).WithMessage("There is no internal manager for this child id");
            });
        }

        private bool ChildExist(EntityBase arg1) {
            var model = arg1 as Connection;
            Person data = (Person)validationRepository.GetFullItemById(model.ChildEntityID, "Person", typeof(Person));
            return data != null;
        }


        private bool ParentExist(EntityBase arg1) {
            var model = arg1 as Connection;
            // ParentEntityID is looked up in the "Audit" set, and a null result means no audit
            // exists, which adds the parent message.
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


        private bool IsLoginUser(EntityBase arg1, string arg2) {
            return siteToken.UserId != null;
        }

        /// <summary>
        /// The result holds the errors of every rule whose When condition held; an empty error list
        /// means the entity is valid.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity) {
            return Validate(entity);
        }
    }
}
