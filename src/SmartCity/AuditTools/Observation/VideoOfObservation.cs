/*
 * Checks a Connection that links an Observation, as parent, to a storage File, as child. Three
 * independent rules cover the caller's login state in the SecurityContext and two repository
 * lookups, one per end of the link. IsSatisfiedby runs them through the inherited Validate. A
 * single call can therefore report a login failure together with missing parent or child records.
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
    public class VideoOfObservation : ITagSpecificValidator<Connection>
    {
        private readonly IValidationRepository _validationRepository;
        private readonly ISimpleLogger _zalvalorLogger;
        private readonly SecurityContext _siteToken;

        public VideoOfObservation(IValidationRepository validationRepository, ISimpleLogger zalvalorLogger, SecurityContext siteToken)
        {
            _validationRepository = validationRepository;
            _zalvalorLogger = zalvalorLogger;
            _siteToken = siteToken;
            
            // StopOnFirstFailure on each single-condition chain has no effect across rules, so all
            // three run on every validation.
            RuleFor(model => model.ChildEntityID)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsLoginUser).WithMessage("You are not LoggedIn user");

                RuleFor(model => model)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ParentExist).WithMessage("There is no Site Map for this parent id (VideoOfObservation)");   
            
            RuleFor(model =>model)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ChildExist).WithMessage("There is no file for this child id (VideoOfObservation)");
        }
        
        /// <summary>
        /// File here is the StorageService File chosen by the using alias at the top, looked up
        /// under the "File" type name; null means the child id has no file.
        /// </summary>
        private bool ChildExist(EntityBase arg1)
        {
            Connection map = arg1 as Connection;
            File file = (File)_validationRepository.GetFullItemById(map.ChildEntityID, "File", typeof(File));
            return (file != null);
        }

        /// <summary>
        /// Resolves ParentEntityID as an Observation; a null result fails the parent rule.
        /// </summary>
        private bool ParentExist(EntityBase arg1)
        {
            Connection map = arg1 as Connection;
            Core.PrimaryEntities.SmartCity.Observation  observation = (Core.PrimaryEntities.SmartCity.Observation) _validationRepository.GetFullItemById(map.ParentEntityID, "Observation", typeof(Core.PrimaryEntities.SmartCity.Observation));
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
        /// Only the presence of UserId is checked, whatever the entity or ChildEntityID holds.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return _siteToken.UserId != null;
        }
        /// <summary>
        /// Delegates to the base Validate, so failures come back in the result rather than as
        /// exceptions.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(Connection entity)
        {
            return base.Validate(entity);
        }
    }
}
