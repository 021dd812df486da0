/*
 * Checks an entity that links a ClientSite, as parent, to a Person, as child. Unlike the generic
 * validators, it accepts any EntityBase. All rules sit inside a When block that runs only when the
 * runtime type is exactly Connection. Inside that block, three independent rules check the login
 * state in the SecurityContext, look up ParentEntityID as a ClientSite and look up ChildEntityID
 * as a Person.
 */
using System;
using FluentValidation;
using FluentValidation.Validators;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SmartCity;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.StorageService;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;
using File = Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.StorageService.File;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.SmartCity.AuditTools.ClientSite
{
    public class AuditorOfClientSite : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger zalvalorLogger;
        private readonly SecurityContext siteToken;

        public AuditorOfClientSite(IValidationRepository validationRepository, ISimpleLogger zalvalorLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.zalvalorLogger = zalvalorLogger;
            this.siteToken = siteToken;
            // GetType equality is exact, so a subclass of Connection, like any other EntityBase,
            // skips all three rules and comes back valid with no errors; the guard is also what
            // keeps the casts to Connection inside the block from throwing.
            When(model => model.GetType() == typeof (Connection), () =>
            {
                this.RuleFor(model => ((Connection)model).ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(this.IsLoginUser).WithMessage("You are not LoggedIn user");
                this.RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(this.ParentExist).WithMessage("There is no client site for this parent id");
                this.RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(this.ChildExist).WithMessage("There is no auditor for this child id");
            });
        }

        private bool ParentExist(EntityBase arg1)
        {
            Connection map = arg1 as Connection;
            Core.PrimaryEntities.SmartCity.ClientSite  clientSite = (Core.PrimaryEntities.SmartCity.ClientSite) this.validationRepository.GetFullItemById(map.ParentEntityID, "ClientSite", typeof(Core.PrimaryEntities.SmartCity.ClientSite));
            return (clientSite != null);
        }

        /// <summary>
        /// Reads the child as a Person; a null result from the repository fails the rule with the
        /// auditor message.
        /// </summary>
        private bool ChildExist(EntityBase arg1)
        {
            Connection map = arg1 as Connection;
            Person person = (Person) this.validationRepository.GetFullItemById(map.ChildEntityID, "Person", typeof(Person));
            return (person != null);
        }

        private bool NotSameId(EntityBase arg1)
        {
            Connection map = arg1 as Connection;
            return (map.ParentEntityID != map.ChildEntityID);
        }

        private bool IsNotNullOrEmpty(string arg)
        {
            return String.IsNullOrEmpty(arg) == false;
        }
        /// <summary>
        /// Ignores both arguments and passes only when the context holds a UserId.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return this.siteToken.UserId != null;
        }
        /// <summary>
        /// Any EntityBase may be passed; for example, an entity that is not a Connection yields a
        /// result with zero failures.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return base.Validate(entity);
        }
    }
}
