/*
 * Checks a Connection whose parent should be a Client and whose child should be a File. The
 * constructor registers three rules, and they run only when the entity's runtime type is exactly
 * Connection. IsSatisfiedby passes the entity to Validate and returns every failure collected. The
 * rules are independent, so a failed login check still lets both repository lookups run.
 */
using System;
using FluentValidation;
using FluentValidation.Results;
using Newtonsoft.Json;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SmartCity;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.StorageService;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.Infrastructure.Repository.Contracts;
using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.SmartCity
{
    public class FileOfClient : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;



        public FileOfClient(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;
            // The type test is an exact match. A subclass of Connection, or any other entity, gets
            // no rules and comes back valid with no errors.
            When(model => model.GetType() == typeof(Connection), ApplyRules);
        }



        private bool ParentExist(EntityBase arg1)
        {
            var model = arg1 as Connection;
            // The as cast cannot yield null here because the When guard admits only Connection. A
            // null result from the repository means no Client is stored under ParentEntityID.
            var oldItem = (Client)validationRepository.GetFullItemById(model.ParentEntityID, "Client", typeof(Client));
            return oldItem != null;
        }
        private bool ChildFileExist(EntityBase arg1)
        {
            var model = arg1 as Connection;
            var oldItem = (File)validationRepository.GetFullItemById(model.ChildEntityID, "File", typeof(File));
            return oldItem != null;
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
            // Both arguments are ignored, and any non-null UserId passes, even an empty string.
            return siteToken.UserId != null;
        }


        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }

        private void ApplyRules()
        {
            // The login check is attached to ChildEntityID, so its failure is reported under that
            // property name even though it reads only the security context.
            RuleFor(model => ((Connection)model).ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ParentExist).WithMessage("There is no client for this parent id");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ChildFileExist).WithMessage("There is no file for this child id");
        }
    }
}
