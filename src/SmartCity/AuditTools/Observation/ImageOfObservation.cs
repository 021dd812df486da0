/*
 * Checks that a Connection validly links an Observation as parent to a File as child. There are
 * three independent rules. The caller's security context must carry a user id, ParentEntityID must
 * resolve to an Observation in the validation repository, and ChildEntityID must resolve to a
 * File. IsSatisfiedby evaluates every rule at once and returns the gathered errors.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SmartCity;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.StorageService;
namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.SmartCity.AuditTools.Observation
{
    public class ImageOfObservation : ITagSpecificValidator<Connection>
    {
        private readonly IValidationRepository _validationRepository;
        private readonly ISimpleLogger _zalvalorLogger;
        private readonly SecurityContext _siteToken;
        public ImageOfObservation(IValidationRepository validationRepository, ISimpleLogger zalvalorLogger, SecurityContext siteToken)
        {
            _validationRepository = validationRepository;
            _zalvalorLogger = zalvalorLogger;
            _siteToken = siteToken;


            // ChildEntityID only gives this rule a property name to attach its error to, because
            // IsLoginUser does not look at it. Since every RuleFor is a separate rule, the cascade
            // setting cannot skip the existence rules after this one fails.
            RuleFor(model => ((Connection)model).ChildEntityID)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsLoginUser).WithMessage("You are not LoggedIn user");



            RuleFor(model => (Connection)model)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ParentExist).WithMessage("There is no Site Map for this parent id (ImageOfObservation)");


            RuleFor(model => (Connection)model)
               .Cascade(CascadeMode.StopOnFirstFailure)
               .Must(ChildExist).WithMessage("There is no file for this child id (ImageOfObservation)");
        }

        /// <summary>
        /// Resolves ChildEntityID through GetFullItemById with the "File" type name. The link is
        /// treated as valid whenever anything non-null comes back. A model that is not a Connection
        /// is not handled here.
        /// </summary>
        private bool ChildExist(EntityBase arg1)
        {
            Connection connection = arg1 as Connection;
            File clientsite = (File)_validationRepository.GetFullItemById(connection.ChildEntityID,
                "File",
                typeof(File));
            if (clientsite != null)
                return true;

            return false;
        }

        /// <summary>
        /// Resolves ParentEntityID as an "Observation" item; a null result means the parent is
        /// missing and this rule fails.
        /// </summary>
        private bool ParentExist(EntityBase arg1)
        {
            Connection connection = arg1 as Connection;
            Core.PrimaryEntities.SmartCity.Observation clientsite = (Core.PrimaryEntities.SmartCity.Observation)_validationRepository.GetFullItemById(connection.ParentEntityID,
                "Observation",
                typeof(Core.PrimaryEntities.SmartCity.Observation));
            if (clientsite != null)
                return true;

            return false;
        }

        private bool NotSameId(EntityBase arg1)
        {
            Connection connection = arg1 as Connection;
            return connection.ParentEntityID != connection.ChildEntityID;
        }
        private bool IsNotNullOrEmpty(string arg)
        {
            return !string.IsNullOrEmpty(arg);
        }
        /// <summary>
        /// Both arguments are unused; the only check is that the security context holds a UserId.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return (_siteToken.UserId != null);
        }

        /// <summary>
        /// Validate applies all three rules and gathers one error for each failed rule into the
        /// result.
        /// </summary>
        public override ValidationResult IsSatisfiedby(Connection entity)
        {
            return Validate(entity);
        }

    }
}
