/*
 * Validates a Connection that links a ClientSite, as parent, to a Person, as child. All rules sit
 * in a When block keyed on the exact runtime type Connection, so any other entity passes with no
 * errors. Three independent rules follow: the security context must hold a user id, ParentEntityID
 * must resolve to a ClientSite, and ChildEntityID must resolve to a Person. Each failure adds its
 * own message to the result.
 */
using FluentValidation;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SmartCity;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.Infrastructure.Repository.Contracts;
using Dalsalix.Zalvalor.TagValidator;
using ClientSiteEntity = Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SmartCity.ClientSite;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.SmartCity.AuditTools.ClientSite {
    public class SiteManagerOfClientSite : ITagSpecificValidator {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger zalvalorLogger;
        private readonly SecurityContext siteToken;
        public SiteManagerOfClientSite(IValidationRepository validationRepository, ISimpleLogger zalvalorLogger,
            SecurityContext siteToken) {
            this.validationRepository = validationRepository;
            this.zalvalorLogger = zalvalorLogger;
            this.siteToken = siteToken;
            When(model => model.GetType() == typeof(Connection), () => {
                RuleFor(model => ((Connection)model).ChildEntityID)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsLoginUser)
                .WithMessage("You are not LoggedIn user");

                // This rule runs even when the login rule has failed, because StopOnFirstFailure
                // only stops validators within its own chain; each existence rule makes one
                // repository call.
                RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ParentExist).WithMessage("There is no client site for this parent id");

                RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ChildExist).WithMessage("There is no site manager for this child id");
            });
        }

        private bool ParentExist(EntityBase arg1) {
           var model = arg1 as Connection;
            // The "ClientSite" name is passed together with the CLR type. A returned object is
            // cast to ClientSiteEntity before the check, and a null result fails the rule.
            ClientSiteEntity data = (ClientSiteEntity)validationRepository.GetFullItemById(model.ParentEntityID, "ClientSite", typeof(ClientSiteEntity));
            return data != null;
        }


        private bool ChildExist(EntityBase arg1) {
            var model = arg1 as Connection;
            Person data = (Person) validationRepository.GetFullItemById(model.ChildEntityID, "Person", typeof(Person));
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
            // Both arguments are ignored, and only a null UserId fails, so any non-null value,
            // even an empty one, counts as logged in.
            return siteToken.UserId != null;
        }

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity) {
            return Validate(entity);
        }
    }

}
