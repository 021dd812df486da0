/*
 * Accepts a Connection only when it joins a Person parent to a Loan child, both exist, and the
 * link is new. Six rules set up in the constructor each wrap one private predicate, and
 * IsSatisfiedby returns the ValidationResult that Validate builds from them. Shared state is
 * limited to the repository and security context handed in at construction. The predicates read
 * these on every validation.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SLSN;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;
using System;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.OBTADEX
{
  public class LoanOfCustomer : ITagSpecificValidator
  {
    private readonly IValidationRepository validationRepository;
    private readonly ISimpleLogger ecapLogger;
    private readonly SecurityContext siteToken;

    public LoanOfCustomer(
      IValidationRepository validationRepository,
      ISimpleLogger ecapLogger,
      SecurityContext siteToken)
    {
      this.validationRepository = validationRepository;
      this.ecapLogger = ecapLogger;
      this.siteToken = siteToken;
      // Passes whenever siteToken.UserId is non-null, whatever Connection is being checked.
      this.RuleFor<Connection>(model => (Connection) model).Cascade(CascadeMode.StopOnFirstFailure).Must(new Func<Connection, bool>(this.IsLoginUser)).WithMessage("You are not LoggedIn user");
      this.RuleFor<string>(model => ((Connection) model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(new Func<EntityBase, string, bool>(this.IsConnectionAlreadyExist)).WithMessage("Connection already exists");
      // The selector targets ParentEntityID only to attach the rule. The predicate reads both
      // entity names from the root entity.
      this.RuleFor<string>(model => ((Connection) model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(new Func<EntityBase, string, bool>(this.IsParentChildNameValid)).WithMessage("ParentName or ChildName is invalid for this Tag");
      this.RuleFor<Connection>(model => (Connection) model).Cascade(CascadeMode.StopOnFirstFailure).Must(new Func<Connection, bool>(this.NotSameId)).WithMessage("Parent and child id are same");
      this.RuleFor<Connection>(model => (Connection) model).Cascade(CascadeMode.StopOnFirstFailure).Must(new Func<Connection, bool>(this.ChildExist)).WithMessage("Child does not exist with given ChildId");
      this.RuleFor<Connection>(model => (Connection) model).Cascade(CascadeMode.StopOnFirstFailure).Must(new Func<Connection, bool>(this.ParentExist)).WithMessage("Parent does not exist with given ParentId");
    }

    private bool IsParentChildNameValid(EntityBase arg1, string arg2)
    {
      Connection connection = arg1 as Connection;
      // Example: ParentEntityName "Person" with ChildEntityName "Loan" passes, while "Person" with
      // "Loans" fails.
      return connection.ParentEntityName == "Person" && connection.ChildEntityName == "Loan";
    }

    private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
    {
      Connection connection = arg1 as Connection;
      // Fails when the repository already holds a Person–Loan connection with these exact IDs,
      // which blocks duplicate links.
      return !this.validationRepository.IsConnectionExists(connection.ParentEntityName, connection.ParentEntityID, connection.ChildEntityName, connection.ChildEntityID);
    }

    private bool NotSameId(EntityBase arg1)
    {
      Connection connection = arg1 as Connection;
      return connection.ParentEntityID != connection.ChildEntityID;
    }

    private bool IsLoginUser(EntityBase arg1) => this.siteToken.UserId != null;

    private bool ChildExist(EntityBase arg1)
    {
      Connection connection = arg1 as Connection;
      // The lookup passes the entity name "Loan" and its type, and only a non-null item counts as
      // an existing child.
      return (Loan) this.validationRepository.GetFullItemById(connection.ChildEntityID, "Loan", typeof (Loan)) != null;
    }

    private bool ParentExist(EntityBase arg1)
    {
      Connection connection = arg1 as Connection;
      return (Person) this.validationRepository.GetFullItemById(connection.ParentEntityID, "Person", typeof (Person)) != null;
    }

    /// <summary>
    /// Expects a Connection: the rule selectors cast the entity directly, so any other EntityBase
    /// throws instead of yielding a result.
    /// </summary>
    public override ValidationResult IsSatisfiedby(EntityBase entity) => this.Validate(entity);
  }
}
