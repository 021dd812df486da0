/*
 * Checks that a Connection links a Person parent to a Liabilities child before it is accepted.
 * Rules registered in the constructor each call one private predicate on the Connection, and
 * IsSatisfiedby hands the entity to Validate and returns the collected failures. The predicates
 * consult the injected security context for a user ID. They consult the validation repository for
 * existing connections and for the stored Person and Liabilities items.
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
  public class LiabilitiesOfCustomer : ITagSpecificValidator
  {
    private readonly IValidationRepository validationRepository;
    private readonly ISimpleLogger ecapLogger;
    private readonly SecurityContext siteToken;

    public LiabilitiesOfCustomer(
      IValidationRepository validationRepository,
      ISimpleLogger ecapLogger,
      SecurityContext siteToken)
    {
      this.validationRepository = validationRepository;
      this.ecapLogger = ecapLogger;
      this.siteToken = siteToken;
      // IsLoginUser ignores the Connection and reads siteToken when validation runs, so the
      // outcome depends on the context given to the constructor.
      this.RuleFor<Connection>(model => (Connection) model).Cascade(CascadeMode.StopOnFirstFailure).Must(new Func<Connection, bool>(this.IsLoginUser)).WithMessage("You are not LoggedIn user");
      this.RuleFor<string>(model => ((Connection) model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(new Func<EntityBase, string, bool>(this.IsConnectionAlreadyExist)).WithMessage("Connection already exists");
      this.RuleFor<string>(model => ((Connection) model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(new Func<EntityBase, string, bool>(this.IsParentChildNameValid)).WithMessage("ParentName or ChildName is invalid for this Tag");
      this.RuleFor<Connection>(model => (Connection) model).Cascade(CascadeMode.StopOnFirstFailure).Must(new Func<Connection, bool>(this.NotSameId)).WithMessage("Parent and child id are same");
      this.RuleFor<Connection>(model => (Connection) model).Cascade(CascadeMode.StopOnFirstFailure).Must(new Func<Connection, bool>(this.ChildExist)).WithMessage("Child does not exist with given ChildId");
      this.RuleFor<Connection>(model => (Connection) model).Cascade(CascadeMode.StopOnFirstFailure).Must(new Func<Connection, bool>(this.ParentExist)).WithMessage("Parent does not exist with given ParentId");
    }

    private bool IsParentChildNameValid(EntityBase arg1, string arg2)
    {
      Connection connection = arg1 as Connection;
      // Both names must match exactly, so a Connection naming "Person" and "Liability" fails this
      // rule.
      return connection.ParentEntityName == "Person" && connection.ChildEntityName == "Liabilities";
    }

    private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
    {
      Connection connection = arg1 as Connection;
      // Negates the repository lookup. An existing link with the same parent and child names and
      // IDs makes the rule fail with "Connection already exists".
      return !this.validationRepository.IsConnectionExists(connection.ParentEntityName, connection.ParentEntityID, connection.ChildEntityName, connection.ChildEntityID);
    }

    private bool NotSameId(EntityBase arg1)
    {
      Connection connection = arg1 as Connection;
      // Example: ParentEntityID "7" with ChildEntityID "7" fails, while "7" with "8" passes.
      return connection.ParentEntityID != connection.ChildEntityID;
    }

    private bool IsLoginUser(EntityBase arg1) => this.siteToken.UserId != null;

    private bool ChildExist(EntityBase arg1)
    {
      Connection connection = arg1 as Connection;
      return (Liabilities) this.validationRepository.GetFullItemById(connection.ChildEntityID, "Liabilities", typeof (Liabilities)) != null;
    }

    private bool ParentExist(EntityBase arg1)
    {
      Connection connection = arg1 as Connection;
      // The parent is looked up as a Person, and a null result means no Person exists under
      // ParentEntityID.
      return (Person) this.validationRepository.GetFullItemById(connection.ParentEntityID, "Person", typeof (Person)) != null;
    }

    public override ValidationResult IsSatisfiedby(EntityBase entity) => this.Validate(entity);
  }
}
