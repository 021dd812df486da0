/*
 * Checks that a Connection validly links an Observation as parent to a File as child. The
 * constructor registers three separate FluentValidation rules. The first needs a user id in the
 * security context. The second needs the parent id to resolve to an Observation through the
 * validation repository, and the third needs the child id to resolve to a File. IsSatisfiedby runs
 * all three and returns their combined result.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SmartCity;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.StorageService;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;
namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.SmartCity.AuditTools.Observation
{
    public class AudioOfObservation : ITagSpecificValidator<Connection>
    {
        private readonly IValidationRepository _validationRepository;
        private readonly ISimpleLogger _zalvalorLogger;
        private readonly SecurityContext _siteToken;
        public AudioOfObservation(IValidationRepository validationRepository, ISimpleLogger zalvalorLogger, SecurityContext siteToken)
        {
            _validationRepository = validationRepository;
            _zalvalorLogger = zalvalorLogger;
            _siteToken = siteToken;


            // The login rule is attached to ChildEntityID only so that its message is reported
            // against a property; the predicate never reads the value. Each RuleFor is its own
            // rule, so StopOnFirstFailure stops only within that rule, and the repository lookups
            // below still run when the caller is not logged in.
            RuleFor(model => ((Connection)model).ChildEntityID)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsLoginUser).WithMessage("You are not LoggedIn user");



            RuleFor(model => (Connection)model)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ParentExist).WithMessage("There is no Site Map for this parent id (AudioOfObservation)");


            RuleFor(model => (Connection)model)
               .Cascade(CascadeMode.StopOnFirstFailure)
               .Must(ChildExist).WithMessage("There is no file for this child id (AudioOfObservation)");
        }

        /// <summary>
        /// Fetches the item with ChildEntityID under the "File" type name and counts any non-null
        /// result as existing. The model is assumed to be a Connection, because the result of the
        /// `as` cast is used without a check.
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
        /// Uses the same lookup as ChildExist, but with ParentEntityID and the "Observation" type
        /// name.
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
        /// The result depends only on whether the security context holds a UserId; both parameters
        /// are ignored.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return (_siteToken.UserId != null);
        }

        /// <summary>
        /// Runs every registered rule. The result holds one error per failed rule, so IsValid is
        /// true only when all three pass.
        /// </summary>
        public override ValidationResult IsSatisfiedby(Connection entity)
        {
            return Validate(entity);
        }

    }
}
