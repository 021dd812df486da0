/*
 * Validates a Connection whose parent should be a site-map ClientPlace and whose child should be a
 * File. The constructor registers three FluentValidation rules and IsSatisfiedby runs them. One
 * rule needs a logged-in user from the injected SecurityContext. The other two ask the validation
 * repository to resolve each end of the link. Each failing rule adds its own message to the
 * returned ValidationResult.
 */
using System;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SmartCity;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.StorageService;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.Infrastructure.Repository.Contracts;
using Dalsalix.Zalvalor.TagValidator;
using FluentValidation;
using FluentValidation.Results;
using IValidator = Dalsalix.Zalvalor.TagValidator.ITagSpecificValidator<Dalsalix.Zalvalor.Entity.Connection>;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.SmartCity.Veldedor
{
    public class FileOfSite : IValidator
    {
        private readonly IValidationRepository _validationRepository;
        private readonly ISimpleLogger _ecapLogger;
        /// <summary>
        /// Only UserId is read from this context, as the login test.
        /// </summary>
        private readonly SecurityContext _siteToken;

        public FileOfSite(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            _validationRepository = validationRepository;
            _ecapLogger = ecapLogger;
            _siteToken = siteToken;
            // The rule is keyed to ChildEntityID only so that a login failure is reported under
            // that property; the ID value itself is ignored by IsLoginUser.
            RuleFor(model => model.ChildEntityID)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsLoginUser)
                .WithMessage("You are not LoggedIn user");
            RuleFor(model => (Connection)model)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ParentExist)
                .WithMessage("There is no Site Map for this parent id (FileOfSite)");
            RuleFor(model => (Connection)model)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ChildExist)
                .WithMessage("There is no file for this child id (FileOfSite)");
        }

        /// <summary>
        /// Looks up ChildEntityID as a "File" item and passes only if the result casts to File, so
        /// a missing item or one of another type fails.
        /// </summary>
        private bool ChildExist(EntityBase arg1)
        {
            var model = arg1 as Connection;
            var file = _validationRepository.GetFullItemById(model.ChildEntityID, "File", typeof(File)) as File;
            return file != null;
        }

        /// <summary>
        /// Does the same lookup as ChildExist, but resolves ParentEntityID as a "ClientPlace".
        /// </summary>
        private bool ParentExist(EntityBase arg1)
        {
            var model = arg1 as Connection;
            var clientPlace = _validationRepository.GetFullItemById(model.ParentEntityID, "ClientPlace", typeof(ClientPlace)) as ClientPlace;
            return clientPlace != null;
        }

        private bool NotSameId(EntityBase arg1)
        {
            var model = arg1 as Connection;
            return model.ParentEntityID != model.ChildEntityID;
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
        /// Runs every rule registered in the constructor and returns their combined failures.
        /// </summary>
        public override ValidationResult IsSatisfiedby(Connection entity)
        {
            return Validate(entity);
        }
    }
}
