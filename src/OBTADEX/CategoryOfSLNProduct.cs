/*
 * Checks a proposed Connection from an SLNProduct parent to a Category child before it is
 * accepted. The constructor registers six rules, each holding a single Must predicate.
 * IsSatisfiedby runs them in that order through Validate, and each failing rule adds its message
 * to the result. StopOnFirstFailure acts only within one rule's chain, so one failure does not
 * stop the other rules: a wrong tag name still leads to the repository lookups.
 */
using FluentValidation;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SLSN;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure.Repository.Contracts;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.OBTADEX
{
	public class CategoryOfSLNProduct : ITagSpecificValidator
	{
		#region Constructors

		/// <summary>
		/// Used to look up an existing link and to load the parent and child by id.
		/// </summary>
		private readonly IValidationRepository validationRepository;
		private readonly ISimpleLogger zalvalorLogger;
		/// <summary>
		/// Only UserId is read, to tell whether a user is signed in.
		/// </summary>
		private readonly SecurityContext siteToken;

		public CategoryOfSLNProduct(IValidationRepository validationRepository, ISimpleLogger zalvalorLogger, SecurityContext siteToken)
		{
			this.validationRepository = validationRepository;
			this.zalvalorLogger = zalvalorLogger;
			this.siteToken = siteToken;
			// The cast throws for an entity that is not a Connection, so callers must pass
			// Connection instances.
			RuleFor<Connection>(model => (Connection) model)
				.Cascade(CascadeMode.StopOnFirstFailure)
				.Must(IsLoginUser)
				.WithMessage("You are not LoggedIn user");
			// The rule is keyed on ParentEntityID, but the predicate ignores that value and checks
			// the full four-part link.
			RuleFor<string>(model => ((Connection) model).ParentEntityID)
				.Cascade(CascadeMode.StopOnFirstFailure)
				.Must(IsConnectionAlreadyExist)
				.WithMessage("Connection already exists");
			RuleFor<string>(model => ((Connection) model).ParentEntityID)
				.Cascade(CascadeMode.StopOnFirstFailure)
				.Must(IsParentChildNameValid)
				.WithMessage("ParentName or ChildName is invalid for this Tag");
			RuleFor<Connection>(model => (Connection) model)
				.Cascade(CascadeMode.StopOnFirstFailure)
				.Must(NotSameId)
				.WithMessage("Parent and child id are same");
			RuleFor<Connection>(model => (Connection) model)
				.Cascade(CascadeMode.StopOnFirstFailure)
				.Must(ChildExist)
				.WithMessage("Child does not exist with given ChildId");
			RuleFor<Connection>(model => (Connection) model)
				.Cascade(CascadeMode.StopOnFirstFailure)
				.Must(ParentExist)
				.WithMessage("Parent does not exist with given ParentId");
		}

		#endregion

		#region Validation Rule Methods

		private bool IsParentChildNameValid(EntityBase arg1, string arg2)
		{
			var connection = arg1 as Connection;
			// The comparison is exact and case-sensitive, so "slnproduct" fails.
			return connection.ParentEntityName == "SLNProduct" && connection.ChildEntityName == "Category";
		}

		private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
		{
			var connection = arg1 as Connection;
			// Returns true when the repository finds no matching link, so the rule fails only on a
			// duplicate.
			return !validationRepository.IsConnectionExists(connection.ParentEntityName, connection.ParentEntityID, connection.ChildEntityName, connection.ChildEntityID);
		}

		private bool NotSameId(EntityBase arg1)
		{
			var connection = arg1 as Connection;
			// This compares string values, so two null ids count as equal and fail the rule.
			return connection.ParentEntityID != connection.ChildEntityID;
		}

		private bool IsLoginUser(EntityBase arg1)
		{
			return siteToken.UserId != null;
		}

		private bool ChildExist(EntityBase arg1)
		{
			var connection = arg1 as Connection;
			// A null lookup result casts to null and yields false; a found item of another type
			// makes the cast throw.
			var child = (Category) validationRepository.GetFullItemById(connection.ChildEntityID, "Category", typeof (Category));
			return child != null;
		}

		private bool ParentExist(EntityBase arg1)
		{
			var connection = arg1 as Connection;
			var parent = (SLNProduct) validationRepository.GetFullItemById(connection.ParentEntityID, "SLNProduct", typeof (SLNProduct));
			return parent != null;
		}

		#endregion

		public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
		{
			// Example: ids "a" and "a" with the correct names give "Parent and child id are same",
			// along with any other failures.
			return Validate(entity);
		}
	}
}
