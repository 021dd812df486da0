/*
 * Checks a request to attach a BankAccount child to a Person parent. Six rules are registered in
 * the constructor, and each pairs one Must predicate with a failure message. The predicates cast
 * the entity to Connection, then compare its names and ids or query the repository. IsSatisfiedby
 * calls Validate, which returns every failure found.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.OBTADEX;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.OBTADEX
{
    public class BankAccountOfCustomer : ITagSpecificValidator
    {
        /// <summary>
        /// Used for the existing-link check and to fetch the Person and BankAccount records by id.
        /// </summary>
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public BankAccountOfCustomer(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            // This rule is registered first, so its message comes first among the errors when the
            // caller has no user id.
            DefaultValidatorOptions.WithMessage(RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser), "You are not LoggedIn user");
            // This check and the name check are keyed on ParentEntityID, so their errors name that
            // property, while the other four are keyed on the Connection itself.
            DefaultValidatorOptions.WithMessage(RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsConnectionAlreadyExist), "Connection already exists");
            DefaultValidatorOptions.WithMessage(RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsParentChildNameValid), "ParentName or ChildName is invalid for this Tag");
            DefaultValidatorOptions.WithMessage(RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(NotSameId), "Parent and child id are same");
            DefaultValidatorOptions.WithMessage(RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ChildExist), "Child does not exist with given ChildId");
            DefaultValidatorOptions.WithMessage(RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ParentExist), "Parent does not exist with given ParentId");
        }

        private bool IsParentChildNameValid(EntityBase arg1, string arg2)
        {
            Connection conn = arg1 as Connection;
            // The parent must be named Person and the child BankAccount; any other pairing,
            // including the reverse, fails.
            return conn.ParentEntityName == "Person" && conn.ChildEntityName == "BankAccount";
        }

        private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
        {
            Connection conn = arg1 as Connection;
            // This passes only when the repository finds no link with this exact parent name and
            // id and child name and id, so repeating the same request fails.
            return !this.validationRepository.IsConnectionExists(conn.ParentEntityName, conn.ParentEntityID, conn.ChildEntityName, conn.ChildEntityID);
        }

        private bool NotSameId(EntityBase arg1)
        {
            Connection conn = arg1 as Connection;
            return conn.ParentEntityID != conn.ChildEntityID;
        }

        private bool IsLoginUser(EntityBase arg1)
        {
            return this.siteToken.UserId != null;
        }

        private bool ChildExist(EntityBase arg1)
        {
            Connection conn = arg1 as Connection;
            // The child id is looked up as a BankAccount, and null means it is absent.
            BankAccount child = (BankAccount)this.validationRepository.GetFullItemById(conn.ChildEntityID, "BankAccount", typeof(BankAccount));

            return child != null;
        }

        private bool ParentExist(EntityBase arg1)
        {
            Connection conn = arg1 as Connection;
            // The parent id is looked up as a Person; a null result fails with the parent-missing
            // message.
            Person parent = (Person)this.validationRepository.GetFullItemById(conn.ParentEntityID, "Person", typeof(Person));

            return parent != null;
        }

        /// <summary>
        /// This is the entry point for the tag check and returns the collected result of the rules.
        /// </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);

        }
    }
}
