/*
 * Validates a Connection from an Audit parent to an Observation child. Three rules run in order:
 * the current user must be known, the parent ID must resolve to an Audit, and the child ID must
 * resolve to an Observation. Both lookups go through the validation repository. IsSatisfiedby
 * takes a Connection directly, so the casts inside the rules leave the type unchanged.
 */
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SmartCity;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;
using FluentValidation;
using FluentValidation.Results;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.SmartCity.AuditTools.Audit
{
    public class ObservationOfAudit : ITagSpecificValidator<Connection>
    {
        private readonly IValidationRepository _validationRepository;
        private readonly ISimpleLogger _zalvalorLogger;
        private readonly SecurityContext _siteToken;

        public ObservationOfAudit(IValidationRepository validationRepository, ISimpleLogger zalvalorLogger, SecurityContext siteToken)
        {
            _validationRepository = validationRepository;
            _zalvalorLogger = zalvalorLogger;
            _siteToken = siteToken;
            
          // ChildEntityID is chosen only to fit the two-argument Must overload; IsLoginUser
          // ignores it and reads the security context captured in the constructor.
          RuleFor(model => ((Connection)model).ChildEntityID)
         .Cascade(CascadeMode.StopOnFirstFailure)
         .Must(IsLoginUser)
         .WithMessage("You are not LoggedIn user");

          RuleFor(model => (Connection)model)
         .Cascade(CascadeMode.StopOnFirstFailure)
         .Must(ParentExist)
         .WithMessage("There is no Site Map for this parent id (ObservationOfAudit)");  

          RuleFor(model => (Connection)model)
         .Cascade(CascadeMode.StopOnFirstFailure)
         .Must(ChildExist)
         .WithMessage("There is no file for this child id (ObservationOfAudit)");
        }

        /// <summary>
        /// Looks up the parent under the entity name Audit. Any non-null result counts as existing,
        /// and its contents are not checked.
        /// </summary>
        private bool ParentExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            var personObj = (Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SmartCity.Audit)_validationRepository.GetFullItemById(connection.ParentEntityID, "Audit", typeof(Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SmartCity.Audit));

            if (personObj == null) return false;
            return true;
        }
        private bool ChildExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            // Observation is passed both as the entity name and as the type of the result, and the
            // result is cast to that type before the null check.
            var personObj = (Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SmartCity.Observation)_validationRepository.GetFullItemById(connection.ChildEntityID,"Observation", typeof(Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SmartCity.Observation));

            if (personObj == null) return false;
            return true;
        }
        /// <summary>
        /// Compares the IDs with ordinal string inequality; two equal strings return false.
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
        /// Returns false for both null and the empty string.
        /// </summary>
        private bool IsNotNullOrEmpty(string arg)
        {
            return !string.IsNullOrEmpty(arg);
        }
        /// <summary>
        /// Passes whenever UserId is non-null, whatever child ID is passed in.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return _siteToken.UserId != null ? true : false;
        }

        /// <summary>
        /// Runs the three rules through Validate and returns every failure message together.
        /// </summary>
        public override ValidationResult IsSatisfiedby(Connection entity)
        {
            return Validate(entity);
        }
    }
}
