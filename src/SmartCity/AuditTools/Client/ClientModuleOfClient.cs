/*
 * Checks a Connection that links a Client, as parent, to a ClientModule, as child, before the link
 * is accepted. The constructor registers three rules. The caller must have a user id in the
 * injected SecurityContext. ParentEntityID must resolve to a Client through the validation
 * repository, and ChildEntityID must resolve to a ClientModule. IsSatisfiedby runs these rules
 * through the inherited Validate and returns whatever failures they collect.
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

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.SmartCity.AuditTools.Client
{
    internal class ClientModuleOfClient : ITagSpecificValidator<Connection>
    {
        private readonly IValidationRepository _validationRepository;
        private readonly ISimpleLogger _zalvalorLogger;
        /// <summary>
        /// Context for the current caller; only its UserId is read, to decide whether the caller
        /// counts as logged in.
        /// </summary>
        private readonly SecurityContext _siteToken;

        public ClientModuleOfClient(
            IValidationRepository validationRepository, 
            ISimpleLogger zalvalorLogger,
            SecurityContext siteToken)
        {
            _validationRepository = validationRepository;
            _zalvalorLogger = zalvalorLogger;
            _siteToken = siteToken;

            // Each RuleFor is a separate rule, so StopOnFirstFailure only ends its own chain; a
            // failed login check does not stop the two repository lookups below, and one call can
            // report up to three errors.
            RuleFor(model => model.ChildEntityID)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsLoginUser).WithMessage("You are not LoggedIn user");

            RuleFor(model => model)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ParentExist).WithMessage("There is no Client for this parent id (ClientModuleOfClient)");

            RuleFor(model => model)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ChildExist).WithMessage("There is no Client Module for this child id (ClientModuleOfClient)");
        }

        /// <summary>
        /// Fetches ChildEntityID under the "ClientModule" type name; a null result fails the rule,
        /// and the explicit cast throws if the repository returns an object of another type.
        /// </summary>
        private bool ChildExist(EntityBase arg1)
        {
            Connection map = arg1 as Connection;
            Core.PrimaryEntities.SmartCity.ClientModule clientModule = (Core.PrimaryEntities.SmartCity.ClientModule) _validationRepository.GetFullItemById(map.ChildEntityID, "ClientModule", typeof(Core.PrimaryEntities.SmartCity.ClientModule));
            return (clientModule != null);
        }

        private bool ParentExist(EntityBase arg1)
        {
            Connection map = arg1 as Connection;
            Core.PrimaryEntities.SmartCity.Client  client = (Core.PrimaryEntities.SmartCity.Client) _validationRepository.GetFullItemById(map.ParentEntityID, "Client", typeof(Core.PrimaryEntities.SmartCity.Client));
            return (client != null);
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
        /// Both arguments, the Connection and its ChildEntityID, are ignored; the rule passes
        /// whenever UserId is set.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return _siteToken.UserId != null;
        }
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(Connection entity)
        {
            return base.Validate(entity);
        }
    }
}
