/*
 * Validates a request to connect a person to a network partner. Its rules apply only when the
 * model's runtime type is exactly Entity.Connection; any other entity returns a result with no
 * failures. The six rules are independent, so one call can report several messages at once. The
 * checks read the injected SecurityContext for the current user and query the validation
 * repository for existing connections, persons and network partners.
 */
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SAA;
using Dalsalix.Zalvalor.TagValidator;
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Connection = Dalsalix.Zalvalor.Entity.Connection;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PRIVALIO
{
    /// <summary>
    /// 
    ///  PersonId
    ///  NetworkPartnerId
    ///  ParentName == Person
    ///  ChildName == NetworkPartner
    ///  Ids Are not Same
    /// </summary>
    public class NetworkPartnerOfPerson : ITagSpecificValidator
    {
        /// <summary>
        /// Answers whether a connection already exists and loads entities by id and name, for the
        /// duplicate and existence rules.
        /// </summary>
        private readonly IValidationRepository validationRepository;
        /// <summary>
        /// Only its UserId is read, in the login rule.
        /// </summary>
        private readonly SecurityContext siteToken;
        private readonly Infrastructure.ISimpleLogger zalvalorLogger;
        
        public NetworkPartnerOfPerson(IValidationRepository validationRepository, Infrastructure.ISimpleLogger zalvalorLogger, SecurityContext siteToken)
        {
            this.siteToken = siteToken;
            this.zalvalorLogger = zalvalorLogger;
            this.validationRepository = validationRepository;

            // The check uses GetType() == typeof, so a subclass of Connection does not match.
            // Inside the block each model is cast straight to Connection.
            When(model => model.GetType() == typeof (Entity.Connection), () =>
            {
                RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsLoginUser).WithMessage("You are not LoggedIn user");

                // Each rule has a single Must, so StopOnFirstFailure has nothing to cut short; a
                // failure here does not stop the repository lookups in the later rules.
                RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure)
                   .Must(IsConnectionAlreadyExist).WithMessage("Connection already exists");

                RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure)
                  .Must(IsParentChildNameValid).WithMessage("ParentName or ChildName is invalid for this Tag");

                // The whole connection is the validated value here because comparing the two ids
                // needs both of them.
                RuleFor(model => (Entity.Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
                  .Must(NotSameId).WithMessage("Parent and child id are same");

                RuleFor(model => ((Connection)model).ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(IsNetworkPartnerExist).WithMessage("NetworkPartner Must exist");

                RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(IsPersonExist).WithMessage("Person Must exist");
            });
        }

        private bool NotSameId(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            return connection.ParentEntityID != connection.ChildEntityID;
        }

        /// <summary>
        /// The names are matched case-sensitively, so a parent name of "person" fails. The property
        /// value in arg2 is ignored.
        /// </summary>
        private bool IsParentChildNameValid(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;
            return connection.ParentEntityName == "Person" && connection.ChildEntityName == "NetworkPartner";
        }

        /// <summary>
        /// The repository answer is negated, so the rule passes only when no connection with these
        /// names and ids exists yet.
        /// </summary>
        private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;
            return !validationRepository.IsConnectionExists(connection.ParentEntityName, connection.ParentEntityID, connection.ChildEntityName, connection.ChildEntityID);
        }

        /// <summary>
        /// Passes whenever the security context holds a user id; the ParentEntityID given as arg2
        /// is not compared with it.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.UserId != null;
        }

        private bool IsNetworkPartnerExist(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;
            // The network partner is looked up by the child id under the name "NetworkPartner"; a
            // null result counts as missing.
            var networkPartner = (NetworkPartner)validationRepository.GetFullItemById(connection.ChildEntityID, "NetworkPartner", typeof (NetworkPartner));
            return networkPartner != null;
        }

        private bool IsPersonExist(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;
            // The person is looked up by the parent id in the same way; a null result fails the
            // rule with "Person Must exist".
            var person = (Core.PrimaryEntities.PlatformDataService.Person)validationRepository.GetFullItemById(connection.ParentEntityID, "Person", typeof (Core.PrimaryEntities.PlatformDataService.Person));
            return person != null;
        }

        /// <summary>
        /// Runs all the rules against the given entity and returns every failure collected.
        /// </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
