/*
 * Validates a Connection meant to link a PRIVALIOWorkflow parent to a SignatoryInformation child.
 * IsSatisfiedby passes the entity to Validate, which runs the six rules registered in the
 * constructor: login, no existing link, the exact name pair, distinct ids, and repository lookups
 * of both ends by id. Every predicate reads the Connection back from the root entity. The
 * duplicate check and both lookups go through the IValidationRepository held in a field.
 */
using FluentValidation;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.Infrastructure.Repository.Contracts;
using Dalsalix.Zalvalor.TagValidator;



using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.DataDefination.Core.Workflow;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.StorageService;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PRIVALIO;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PRIVALIO.FromPritavik
{
    /// <summary>
    /// Link checks for an PRIVALIOWorkflow (parent) to SignatoryInformation (child), plus a login
    /// check.
    /// </summary>
    public class SignatoryInformationOfPRIVALIOWorkflow : ISignatoryInformationOfPRIVALIOWorkflow
    {
        /// <summary>
        /// Repository used by the duplicate check and by both existence lookups.
        /// </summary>
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        /// <summary>
        /// Read by IsLoginUser each time the rules are evaluated, not when the validator is built.
        /// </summary>
        private readonly SecurityContext siteToken;
        public SignatoryInformationOfPRIVALIOWorkflow(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;
            // Every rule in this block is registered only when the runtime type is exactly
            // Connection. Other types return no errors.
            When(model => model.GetType() == typeof(Connection), () =>
            {
                // Attached to ParentEntityID only as a target; the login predicate ignores its
                // value.
                RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user");
                RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsConnectionAlreadyExist).WithMessage("Connection already exists");
                RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsParentChildNameValid).WithMessage("ParentName or ChildName is invalid for this Tag");
                // Targets the whole Connection rather than one property, because the predicate
                // needs both ids.
                RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(NotSameId).WithMessage("Parent and child id are same");
                // The child must exist as a SignatoryInformation and the parent as an
                // PRIVALIOWorkflow. Each lookup is a separate rule, so both run.
                RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ChildEntityExist).WithMessage("There is no entry for this child id");
                RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ParentEntityExist).WithMessage("There is no entry for this parent id");
            });
        }
        /// <summary>
        /// Only the exact pair "PRIVALIOWorkflow" to "SignatoryInformation" is accepted. Comparison is
        /// ordinal and case-sensitive.
        /// </summary>
        private bool IsParentChildNameValid(EntityBase arg1, string arg2)
        {
            var modelObject = arg1 as Connection;

            if (modelObject.ParentEntityName == "PRIVALIOWorkflow" && modelObject.ChildEntityName == "SignatoryInformation")
                return true;

            return false;
        }
        /// <summary>
        /// Negates IsConnectionExists over all four values. A link that differs in any one of them,
        /// such as the same ids under other names, passes.
        /// </summary>
        private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
        {
            var modelObject = arg1 as Connection;

            return !validationRepository.IsConnectionExists(modelObject.ParentEntityName, modelObject.ParentEntityID, modelObject.ChildEntityName, modelObject.ChildEntityID);

        }
        /// <summary>
        /// Fails when the parent and child ids compare equal, for example both "7", which would
        /// link an entry to itself.
        /// </summary>
        private bool NotSameId(EntityBase arg1)
        {
            var modelObject = arg1 as Connection;

            return (modelObject.ParentEntityID != modelObject.ChildEntityID);
        }
        /// <summary>
        /// Only a null UserId on the SecurityContext captured at construction fails, and both
        /// arguments are ignored.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            if (siteToken.UserId == null)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        /// <summary>
        /// Loads the child id as a "SignatoryInformation" item. A null result fails the rule, and
        /// any returned item passes.
        /// </summary>
        private bool ChildEntityExist(EntityBase arg1)
        {
            var modelObject = arg1 as Connection;
            var signatoryInformation = (SignatoryInformation)validationRepository.GetFullItemById(modelObject.ChildEntityID, "SignatoryInformation",
                typeof(SignatoryInformation));
            if (signatoryInformation == null)
            {
                return false;
            }
            else return true;
        }

        /// <summary>
        /// Looks up the parent id as an PRIVALIOWorkflow. A null result fails the rule.
        /// </summary>
        private bool ParentEntityExist(EntityBase arg1)
        {
            var modelObject = arg1 as Connection;
            var privalioWorkflow = (PRIVALIOWorkflow)validationRepository.GetFullItemById(modelObject.ParentEntityID, "PRIVALIOWorkflow",
                typeof(PRIVALIOWorkflow));
            if (privalioWorkflow == null)
            {
                return false;
            }
            else return true;
        }



        /// <summary>
        /// Returns the FluentValidation result of running the registered rules against the entity.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
