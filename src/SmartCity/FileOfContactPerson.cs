/*
 * Validates a Connection that links a Person parent to a File child. The rules are registered
 * once, in the constructor, inside a When block that admits only entities whose runtime type is
 * exactly Connection. IsSatisfiedby runs them through Validate. Each rule stands alone: a user id
 * must be present in the security context, the parent id must resolve to a stored Person, and the
 * child id must resolve to a stored File.
 */
using System;
using FluentValidation;
using FluentValidation.Results;
using Newtonsoft.Json;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SmartCity;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.StorageService;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.Infrastructure.Repository.Contracts;
using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.SmartCity
{
    public class FileOfContactPerson : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;



        public FileOfContactPerson(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;
            When(model => model.GetType() == typeof(Connection), ApplyRules);
        }



        private bool ParentExist(EntityBase arg1)
        {
            var model = arg1 as Connection;
            // The parent is looked up as a Person, while the error text for this rule speaks of a
            // contact person. Any non-null result passes.
            var oldItem = (Person)validationRepository.GetFullItemById(model.ParentEntityID, "Person", typeof(Person));
            return oldItem != null;
        }
        private bool ChildExist(EntityBase arg1)
        {
            var model = arg1 as Connection;
            // A missing File gives null, so the rule fails and reports "There is no file for this
            // child id".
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
            // This ignores the entity and property it is given and tests only whether the injected
            // SecurityContext carries a user id.
            return siteToken.UserId != null;
        }


        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }

        private void ApplyRules()
        {
            // StopOnFirstFailure has little effect here, since each chain holds one validator.
            // Separate RuleFor calls are still all evaluated.
            RuleFor(model => ((Connection)model).ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ParentExist).WithMessage("There is no contact person for this parent id");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ChildExist).WithMessage("There is no file for this child id");
        }
    }
}
