/*
 * Validates a request to link an SLNProduct parent to a KeyBenefit child through a Connection
 * entity. The constructor registers six rules over the same Connection, each backed by one private
 * predicate, and IsSatisfiedby runs them all through Validate. The checks are: a user ID in the
 * security context, no stored connection with the same names and IDs, the fixed parent and child
 * names, distinct IDs, and both IDs resolving to stored items in the validation repository.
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
  public class KeyBenefitOfSLNProduct : ITagSpecificValidator
  {
    private readonly IValidationRepository validationRepository;
    private readonly ISimpleLogger ecapLogger;
    private readonly SecurityContext siteToken;

    public KeyBenefitOfSLNProduct(
      IValidationRepository validationRepository,
      ISimpleLogger ecapLogger,
      SecurityContext siteToken)
    {
      this.validationRepository = validationRepository;
      this.ecapLogger = ecapLogger;
      this.siteToken = siteToken;
      // Each rule holds a single Must, so its StopOnFirstFailure setting has no later check in the
      // same chain to skip.
      this.RuleFor<Connection>(model => (Connection) model).Cascade(CascadeMode.StopOnFirstFailure).Must(new Func<Connection, bool>(this.IsLoginUser)).WithMessage("You are not LoggedIn user");
      // This Must overload passes the root entity as the first argument. That is how the predicate
      // reaches all four Connection fields even though the rule targets ParentEntityID.
      this.RuleFor<string>(model => ((Connection) model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(new Func<EntityBase, string, bool>(this.IsConnectionAlreadyExist)).WithMessage("Connection already exists");
      this.RuleFor<string>(model => ((Connection) model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(new Func<EntityBase, string, bool>(this.IsParentChildNameValid)).WithMessage("ParentName or ChildName is invalid for this Tag");
      this.RuleFor<Connection>(model => (Connection) model).Cascade(CascadeMode.StopOnFirstFailure).Must(new Func<Connection, bool>(this.NotSameId)).WithMessage("Parent and child id are same");
      this.RuleFor<Connection>(model => (Connection) model).Cascade(CascadeMode.StopOnFirstFailure).Must(new Func<Connection, bool>(this.ChildExist)).WithMessage("Child does not exist with given ChildId");
      this.RuleFor<Connection>(model => (Connection) model).Cascade(CascadeMode.StopOnFirstFailure).Must(new Func<Connection, bool>(this.ParentExist)).WithMessage("Parent does not exist with given ParentId");
    }

    private bool IsParentChildNameValid(EntityBase arg1, string arg2)
    {
      Connection connection = arg1 as Connection;
      // Names compare case-sensitively, so "SLNProduct" with "keyBenefit" fails.
      return connection.ParentEntityName == "SLNProduct" && connection.ChildEntityName == "KeyBenefit";
    }

    private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
    {
      Connection connection = arg1 as Connection;
      // Returns true only when the repository finds no connection with this parent name and ID and
      // child name and ID. A true result therefore means the link is not a duplicate.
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
      // A null from the repository means no KeyBenefit is stored under ChildEntityID.
      return (KeyBenefit) this.validationRepository.GetFullItemById(connection.ChildEntityID, "KeyBenefit", typeof (KeyBenefit)) != null;
    }

    private bool ParentExist(EntityBase arg1)
    {
      Connection connection = arg1 as Connection;
      return (SLNProduct) this.validationRepository.GetFullItemById(connection.ParentEntityID, "SLNProduct", typeof (SLNProduct)) != null;
    }

    /// <summary>
    /// Returns the failures of every registered rule, each carrying its WithMessage text.
    /// </summary>
    public override ValidationResult IsSatisfiedby(EntityBase entity) => this.Validate(entity);
  }
}
