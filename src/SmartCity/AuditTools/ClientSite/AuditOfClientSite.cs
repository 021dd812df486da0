/*
 * Checks a Connection that links a ClientSite, as parent, to an Audit, as child. The constructor
 * registers three rules that run independently of one another: a logged-in check on the
 * SecurityContext, a repository lookup of ParentEntityID as a ClientSite, and a lookup of
 * ChildEntityID as an Audit. IsSatisfiedby hands the entity to the inherited Validate, so one call
 * can return up to three failures.
 */
using System;
using FluentValidation;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SmartCity;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.StorageService;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;
using File = Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.StorageService.File;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.SmartCity.AuditTools.ClientSite
{
    public class AuditOfClientSite : ITagSpecificValidator<Connection>
    {
        private readonly IValidationRepository _validationRepository;
        private readonly ISimpleLogger _zalvalorLogger;
        /// <summary>
        /// Only UserId is read from this context; a null UserId makes the login rule fail.
        /// </summary>
        private readonly SecurityContext _siteToken;

        public AuditOfClientSite(
            IValidationRepository validationRepository, 
            ISimpleLogger zalvalorLogger,
            SecurityContext siteToken)
        {
            _validationRepository = validationRepository;
            _zalvalorLogger = zalvalorLogger;
            _siteToken = siteToken;
            
            // The login rule is attached to ChildEntityID only to get a property to hang on; its
            // predicate never looks at that value.
            RuleFor(model => model.ChildEntityID)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsLoginUser).WithMessage("You are not LoggedIn user");

            RuleFor(model => model)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ParentExist).WithMessage("There is no Site Map for this parent id (AuditOfClientSite)");

            RuleFor(model => model)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ChildExist).WithMessage("There is no file for this child id (AuditOfClientSite)");
        }

        /// <summary>
        /// Resolves ChildEntityID under the "Audit" type name; the type string and the Type
        /// argument must name the same entity for the cast to succeed, and a null result means no
        /// Audit exists.
        /// </summary>
        private bool ChildExist(EntityBase arg1)
        {
            Connection map = arg1 as Connection;
            Core.PrimaryEntities.SmartCity.Audit audit = (Core.PrimaryEntities.SmartCity.Audit) _validationRepository.GetFullItemById(map.ChildEntityID, "Audit", typeof(Core.PrimaryEntities.SmartCity.Audit));
            return (audit != null);
        }

        /// <summary>
        /// Same lookup pattern for the parent, with ParentEntityID read as a ClientSite id.
        /// </summary>
        private bool ParentExist(EntityBase arg1)
        {
            Connection map = arg1 as Connection;
            Core.PrimaryEntities.SmartCity.ClientSite  clientSite = (Core.PrimaryEntities.SmartCity.ClientSite) _validationRepository.GetFullItemById(map.ParentEntityID, "ClientSite", typeof(Core.PrimaryEntities.SmartCity.ClientSite));
            return (clientSite != null);
        }

        private bool NotSameId(EntityBase arg1)
        {
            Connection map = arg1 as Connection;
            return (map.ParentEntityID != map.ChildEntityID);
        }

        private bool IsNotNullOrEmpty(string arg)
        {
            return !String.IsNullOrEmpty(arg);
        }
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return _siteToken.UserId != null;
        }
        /// <summary>
        /// Returns the collected failures instead of throwing; callers check IsValid on the result.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(Connection entity)
        {
            return base.Validate(entity);
        }
    }
}
