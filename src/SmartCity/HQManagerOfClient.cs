/*
 * Validates a Connection from a Client parent to a Person child. The rules apply only when the
 * runtime type is exactly Connection, and IsSatisfiedby returns the outcome of Validate. Each
 * validation makes two repository reads, one per end of the link, even when the login rule has
 * already failed.
 */
using System;
using FluentValidation;
using FluentValidation.Results;
using Newtonsoft.Json;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SmartCity;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.Infrastructure.Repository.Contracts;
using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.SmartCity
{
    public class HQManagerOfClient : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;



        public HQManagerOfClient(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;
            // ApplyRules runs once, here, while the constructor is still executing, so the rules
            // it adds become fixed conditional rules of this validator instance.
            When(model => model.GetType() == typeof(Connection), ApplyRules);
        }

        private bool ChildExist(EntityBase arg1)
        {
            var model = arg1 as Connection;
            // The child is read as a Person type, so an id that belongs to some other entity type
            // returns null and fails.
            var oldItem = (Person)validationRepository.GetFullItemById(model.ChildEntityID, "Person", typeof(Person));
            return oldItem != null;
        }
        private bool ParentExist(EntityBase arg1)
        {
            var model = arg1 as Connection;
            // The parent id must resolve to a stored Client for the connection to pass.
            var oldItem = (Client)validationRepository.GetFullItemById(model.ParentEntityID, "Client", typeof(Client));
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
            // Only null counts as logged out; the arguments supplied by Must are not used.
            return siteToken.UserId != null;
        }


        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
        private void ApplyRules()
        {
            RuleFor(model => ((Connection)model).ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ParentExist).WithMessage("There is no client for this parent id");
            // The lookup checks for a Person, while the message reports a missing general manager.
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ChildExist).WithMessage("There is no general manager for this child id");
        }
    }
}
