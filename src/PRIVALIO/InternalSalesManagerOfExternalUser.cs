/*
 * Checks a Connection between two Person records before it is accepted under this tag, and reports
 * every failed rule in a FluentValidation result. The constructor registers a rule group that
 * applies only when the entity's runtime type is exactly Connection. IsSatisfiedby then calls
 * Validate, which runs the six rules in the order they are declared. The rules require a signed-in
 * user, no existing link for the same pair, "Person" at both ends, two different IDs, and both IDs
 * resolving to a stored Person through the repository.
 */
using Dalsalix.Zalvalor.TagValidator;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using FluentValidation.Results;
using FluentValidation;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PRIVALIO
{
    public class InternalSalesManagerOfExternalUser : ITagSpecificValidator
    {

        /// <summary>
        /// Read only by IsLoginUser. A non-null UserId is the only thing that counts as a signed-in
        /// caller.
        /// </summary>
        private readonly SecurityContext siteToken;
        private readonly ISimpleLogger ecapLogger;
        /// <summary>
        /// Answers the duplicate-link query and the two Person lookups, so one Validate call can
        /// reach it three times.
        /// </summary>
        private readonly IValidationRepository validationRepository;
        public InternalSalesManagerOfExternalUser(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.siteToken = siteToken;
            this.ecapLogger = ecapLogger;
            this.validationRepository = validationRepository;
            // The match is on the exact type, so an entity whose type derives from Connection gets
            // no rules and passes. Inside the rules the cast to Connection therefore always
            // succeeds.
            When(model => model.GetType() == typeof(Connection), ConnectionValidations);
        }
        /// <summary>
        /// Receives the Connection itself, because its rule selects the whole model. The IDs are
        /// compared as strings, so "p1" and "p1" fail while "p1" and "P1" pass.
        /// </summary>
        private bool NotSameId(EntityBase arg1) {
            var target = arg1 as Connection;
            return target.ParentEntityID != target.ChildEntityID;
        }
        /// <summary>
        /// Case-sensitive on both ends: "Person" and "Person" pass, while "person" and "Person", or
        /// "Organization" and "Person", fail.
        /// </summary>
        private bool IsParentChildNameValid(EntityBase arg1, string arg2) {
            var target = arg1 as Connection;
            return target.ParentEntityName == "Person" && target.ChildEntityName == "Person";
        }
        /// <summary>
        /// Passes only when the repository reports no link with the same parent name, parent ID,
        /// child name and child ID. A true from IsConnectionExists turns into the "already exists"
        /// error.
        /// </summary>
        private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2) {
            var target = arg1 as Connection;
            return !validationRepository.IsConnectionExists(target.ParentEntityName, target.ParentEntityID, target.ChildEntityName, target.ChildEntityID);
        }
        /// <summary>
        /// Ignores both arguments, so every Connection validated under the same security context
        /// gets the same outcome.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2) {
            return (siteToken.UserId != null);
        }
        /// <summary>
        /// Looks up the child ID as a Person, and a null result fails the rule.
        /// </summary>
        private bool ChildExist(EntityBase arg1, string arg2) {
            var target = arg1 as Connection;
            var person = (Person)validationRepository.GetFullItemById(target.ChildEntityID, "Person", typeof(Person));
            return (person != null);
        }
        private bool ParentExist(EntityBase arg1, string arg2) {
            var target = arg1 as Connection;
            var person = (Person)validationRepository.GetFullItemById(target.ParentEntityID, "Person", typeof(Person));
            return (person != null);
        }
        /// <summary>
        /// Collects the errors of every rule that applies. An entity of any other type gets a
        /// result with no errors.
        /// </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity) {
            return Validate(entity);
        }
        void ConnectionValidations() {
            // StopOnFirstFailure only stops later validators in the same chain, and each chain
            // here has a single Must. A caller who is not signed in therefore still gets the
            // repository checks and their messages.
            RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user");
            RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsConnectionAlreadyExist).WithMessage("Connection already exists");
            RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsParentChildNameValid).WithMessage("ParentName or ChildName is invalid for this Tag");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(NotSameId).WithMessage("Parent and child id are same");
            RuleFor(model => ((Connection)model).ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(ChildExist).WithMessage("External User Must exist");
            RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(ParentExist).WithMessage("Internal Sales Manager Must exist");
        }
    }

}
