/*
 * Checks a new Connection that links an SLNProduct parent to a CoverageScope child. Six rules are
 * registered in the constructor and run in that order when IsSatisfiedby calls Validate. Each rule
 * holds one predicate, so its StopOnFirstFailure setting never skips the rules after it, and the
 * result can hold several messages. The predicates read the connection, the injected repository
 * and the security context, and they change none of them.
 */
using FluentValidation;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SLSN;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure.Repository.Contracts;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.OBTADEX
{
	public class CoverageScopeOfSLNProduct : ITagSpecificValidator
	{
		#region Constructors

		/// <summary>
		/// Answers whether the link already exists and loads each endpoint by id.
		/// </summary>
		private readonly IValidationRepository validationRepository;
		private readonly ISimpleLogger zalvalorLogger;
		/// <summary>
		/// Login is judged only by whether UserId is null.
		/// </summary>
		private readonly SecurityContext siteToken;

		public CoverageScopeOfSLNProduct(IValidationRepository validationRepository, ISimpleLogger zalvalorLogger, SecurityContext siteToken)
		{
			this.validationRepository = validationRepository;
			this.zalvalorLogger = zalvalorLogger;
			this.siteToken = siteToken;
			// The cast inside the lambda throws if the validated entity is not a Connection.
			RuleFor<Connection>(model => (Connection) model)
				.Cascade(CascadeMode.StopOnFirstFailure)
				.Must(IsLoginUser)
				.WithMessage("You are not LoggedIn user");
			RuleFor<string>(model => ((Connection) model).ParentEntityID)
				.Cascade(CascadeMode.StopOnFirstFailure)
				.Must(IsConnectionAlreadyExist)
				.WithMessage("Connection already exists");
			// The selected ParentEntityID value is ignored; the predicate reads both names from
			// the root entity.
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
			// Both names must match exactly, so a swapped parent and child fails.
			return connection.ParentEntityName == "SLNProduct" && connection.ChildEntityName == "CoverageScope";
		}

		private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
		{
			var connection = arg1 as Connection;
			// The result is negated: the rule passes when the repository reports no such
			// connection.
			return !validationRepository.IsConnectionExists(connection.ParentEntityName, connection.ParentEntityID, connection.ChildEntityName, connection.ChildEntityID);
		}

		private bool NotSameId(EntityBase arg1)
		{
			var connection = arg1 as Connection;
			// Uses ordinal value equality; "x" against "x" fails with "Parent and child id are
			// same".
			return connection.ParentEntityID != connection.ChildEntityID;
		}

		private bool IsLoginUser(EntityBase arg1)
		{
			// The entity is ignored; only the ambient user matters.
			return siteToken.UserId != null;
		}

		private bool ChildExist(EntityBase arg1)
		{
			var connection = arg1 as Connection;
			// A missing record gives null and fails the rule; a record that is not a CoverageScope
			// throws on the cast.
			var child = (CoverageScope) validationRepository.GetFullItemById(connection.ChildEntityID, "CoverageScope", typeof (CoverageScope));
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
			// The result collects every failing rule's message.
			return Validate(entity);
		}
	}
}
