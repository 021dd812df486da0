/*
 * Validates a Connection that attaches a FinancialFlow child to a Person parent. The constructor
 * declares the rules, and IsSatisfiedby applies them to one entity. Each predicate returns true
 * when its condition holds, and a false result adds the message given alongside it. The duplicate
 * check and the two existence lookups depend on the validation repository, and the login check
 * depends on the security context.
 */
using System.Net.Http;

using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;

using FluentValidation;
using FluentValidation.Validators;
using FluentValidation.Results;

using TagValidation = Dalsalix.Zalvalor.TagValidator;

using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.OBTADEX;
using PlatformSecurity = Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.Security;
using PlatformDataService = Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PlatformDataService;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.OBTADEX
{
    public class FinancialFlowOfCustomer : TagValidation.ITagSpecificValidator
    {
        private readonly TagValidation.IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public FinancialFlowOfCustomer(TagValidation.IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            // Each rule receives the entity cast to Connection, and that Connection is the single
            // argument the one-parameter predicates get.
            DefaultValidatorOptions.WithMessage(
                RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser),
                "You are not LoggedIn user");

            DefaultValidatorOptions.WithMessage(
                RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsConnectionAlreadyExist),
                "Connection already exists");

            DefaultValidatorOptions.WithMessage(
                RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsParentChildNameValid),
                "ParentName or ChildName is invalid for this Tag");

            DefaultValidatorOptions.WithMessage(
                RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(NotSameId),
                "Parent and child id are same");

            DefaultValidatorOptions.WithMessage(
                RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ChildExist),
                "Child does not exist with given ChildId");

            DefaultValidatorOptions.WithMessage(
                RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ParentExist),
                "Parent does not exist with given ParentId");
        }

        /// <summary>
        /// Only the exact pair ParentEntityName "Person" and ChildEntityName "FinancialFlow"
        /// passes; for example, "Person" with "FinancialBudget" fails with the tag message.
        /// </summary>
        private bool IsParentChildNameValid(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;

            return connection.ParentEntityName == "Person" && connection.ChildEntityName == "FinancialFlow";
        }


        private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;
            return !validationRepository.IsConnectionExists(
                       connection.ParentEntityName,
                       connection.ParentEntityID,
                       connection.ChildEntityName,
                       connection.ChildEntityID);
        }

        private bool NotSameId(EntityBase arg1)
        {
            var connection = arg1 as Connection;

            return connection.ParentEntityID != connection.ChildEntityID;
        }

        /// <summary>
        /// The check depends only on siteToken, so it gives the same answer for every connection
        /// validated within the same context.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1)
        {
            return siteToken.UserId == null ? false : true;
        }

        /// <summary>
        /// Fetches the child by ChildEntityID under the entity name "FinancialFlow"; when nothing
        /// is returned, the child is treated as absent.
        /// </summary>
        private bool ChildExist(EntityBase arg1)
        {

            var connection = arg1 as Connection;

            var childEntity = (FinancialFlow)validationRepository.GetFullItemById(connection.ChildEntityID, "FinancialFlow", typeof(FinancialFlow));

            return childEntity == null ? false : true;
        }

        /// <summary>
        /// The parent side is resolved the same way, as a Person loaded by ParentEntityID.
        /// </summary>
        private bool ParentExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;

            var parentEntity = (PlatformDataService.Person)validationRepository.GetFullItemById(connection.ParentEntityID, "Person", typeof(PlatformDataService.Person));

            return parentEntity == null ? false : true;
        }

        /// <summary>
        /// Delegates to Validate, so the caller gets every rule's outcome in a single result.
        /// </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
