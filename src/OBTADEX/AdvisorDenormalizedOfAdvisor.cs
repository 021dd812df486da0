/*
 * Validates a Connection that links a Person parent to an AdvisorDenormalized child. The
 * constructor registers six FluentValidation rules, and IsSatisfiedby runs them through Validate,
 * which collects a failure message for each check that returns false. The checks read the current
 * user from the security context, and they ask the validation repository about an existing link
 * and about both endpoint records.
 */
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.OBTADEX;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PlatformDataService;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.OBTADEX
{
    public class AdvisorDenormalizedOfAdvisor : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger zalvalorLogger;
        /// <summary>
        /// Captured once in the constructor, so every validation run through this instance checks
        /// the same user.
        /// </summary>
        private readonly SecurityContext siteToken;

        public AdvisorDenormalizedOfAdvisor(IValidationRepository validationRepository, ISimpleLogger zalvalorLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.zalvalorLogger = zalvalorLogger;
            this.siteToken = siteToken;
            // Each rule holds a single check, so its StopOnFirstFailure cascade has nothing
            // further to skip; the rules are registered in this order, and their messages follow
            // it.
            RuleFor(model => (Connection)model)
           .Cascade(CascadeMode.StopOnFirstFailure)
           .Must(IsLoginUser)
           .WithMessage("You are not LoggedIn user");

          // This Must overload receives the whole model and the ParentEntityID value. The check
          // ignores the value and passes only when the repository reports no link with the same
          // four names and IDs, so a second identical link fails.
          RuleFor(model => ((Connection)model).ParentEntityID)
         .Cascade(CascadeMode.StopOnFirstFailure)
         .Must(IsConnectionAlreadyExist)
         .WithMessage("Connection already exists");

            RuleFor(model => ((Connection)model).ParentEntityID)
                   .Cascade(CascadeMode.StopOnFirstFailure)
                   .Must(IsParentChildNameValid)
                   .WithMessage("ParentName or ChildName is invalid for this Tag");

          RuleFor(model => (Connection)model)
          .Cascade(CascadeMode.StopOnFirstFailure)
          .Must(NotSameId)
          .WithMessage("Parent and child id are same");

          RuleFor(model => (Connection)model)
         .Cascade(CascadeMode.StopOnFirstFailure)
         .Must(ChildExist)
         .WithMessage("Child does not exist with given ChildId");

          RuleFor(model => (Connection)model)
         .Cascade(CascadeMode.StopOnFirstFailure)
         .Must(ParentExist)
         .WithMessage("Parent does not exist with given ParentId");  
        }

        /// <summary>
        /// Passes only for the exact, case-sensitive pair Person to AdvisorDenormalized; a parent
        /// named person, or a child named Advisor, fails with the tag message.
        /// </summary>
        private bool IsParentChildNameValid(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;

            return connection.ParentEntityName == "Person" && connection.ChildEntityName == "AdvisorDenormalized";
        }
        private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;
           return !validationRepository.IsConnectionExists(connection.ParentEntityName,connection.ParentEntityID, connection.ChildEntityName, connection.ChildEntityID);
        }
        /// <summary>
        /// Uses ordinal string inequality, so IDs such as abc and ABC count as different and pass.
        /// </summary>
        private bool NotSameId(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            if (connection.ParentEntityID != connection.ChildEntityID)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Only a null UserId fails; an empty string still counts as logged in.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1)
        {
            return siteToken.UserId != null ? true : false;
        }
        private bool ChildExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            // The child is looked up under the entity name AdvisorDenormalized. A null result
            // means no record exists, and the cast leaves null unchanged.
            var personObj = (Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.OBTADEX.AdvisorDenormalized)validationRepository.GetFullItemById(connection.ChildEntityID, "AdvisorDenormalized", typeof(Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.OBTADEX.AdvisorDenormalized));

            if (personObj == null) return false;
            return true;
        }
        private bool ParentExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            var personObj = (Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PlatformDataService.Person)validationRepository.GetFullItemById(connection.ParentEntityID, "Person", typeof(Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PlatformDataService.Person));

            if (personObj == null) return false;
            return true;
        }
        /// <summary>
        /// Returns the collected failures instead of throwing; an empty error list means the
        /// connection passed every rule.
        /// </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
