/*
 * Checks a Connection whose ParentEntityID must resolve to an Observation and whose ChildEntityID
 * must resolve to a SiteMap, after a logged-in check on the SecurityContext. Each lookup goes
 * through IValidationRepository.GetFullItemById with a type name and matching Type, and a null
 * result fails its rule. The three rules are independent, and IsSatisfiedby gathers their failures
 * through the inherited Validate.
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

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.SmartCity.AuditTools.Observation
{
    public class MapOfObservation : ITagSpecificValidator<Connection>
    {
        private readonly IValidationRepository _validationRepository;
        private readonly ISimpleLogger _zalvalorLogger;
        private readonly SecurityContext _siteToken;

        public MapOfObservation(IValidationRepository validationRepository, ISimpleLogger zalvalorLogger, SecurityContext siteToken)
        {
            _validationRepository = validationRepository;
            _zalvalorLogger = zalvalorLogger;
            _siteToken = siteToken;
            
            // Because each RuleFor stands alone, an anonymous caller still triggers both
            // repository lookups and may receive all three messages at once.
            RuleFor(model => model.ChildEntityID)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsLoginUser).WithMessage("You are not LoggedIn user");

                RuleFor(model => model)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ParentExist).WithMessage("There is no Site Map for this parent id (MapOfObservation)");   
            
            RuleFor(model =>model)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ChildExist).WithMessage("There is no file for this child id (MapOfObservation)");
        }
        
        /// <summary>
        /// Resolves the child as a SiteMap under the "SiteMap" type name; any non-null object
        /// counts as existing.
        /// </summary>
        private bool ChildExist(EntityBase arg1)
        {
            Connection map = arg1 as Connection;
            Core.PrimaryEntities.SmartCity.SiteMap site = (Core.PrimaryEntities.SmartCity.SiteMap) _validationRepository.GetFullItemById(map.ChildEntityID, "SiteMap", typeof(Core.PrimaryEntities.SmartCity.SiteMap));
            return (site != null);
        }

        /// <summary>
        /// Resolves the parent as an Observation; the explicit cast throws if the repository
        /// returns some other type for this id.
        /// </summary>
        private bool ParentExist(EntityBase arg1)
        {
            Connection map = arg1 as Connection;
            Core.PrimaryEntities.SmartCity.Observation observation = (Core.PrimaryEntities.SmartCity.Observation) _validationRepository.GetFullItemById(map.ParentEntityID, "Observation", typeof(Core.PrimaryEntities.SmartCity.Observation));
            return (observation != null);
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
        /// <summary>
        /// Passes whenever UserId is non-null; the Connection and its ChildEntityID are not
        /// consulted.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return _siteToken.UserId != null;
        }
        /// <summary>
        /// Runs every registered rule and returns the combined result without throwing.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(Connection entity)
        {
            return base.Validate(entity);
        }
    }
}
