/*
 * Checks a new Connection from a Person parent to a CustomerLegalInfoDenormalized child. The
 * constructor adds six one-predicate rules, and Validate, called from IsSatisfiedby, runs them in
 * the order they were added. Because each chain holds one Must, StopOnFirstFailure stops nothing
 * across rules, so all six are evaluated. The repository is asked about the link and both
 * endpoints, and the security context decides whether a user is present.
 */
using FluentValidation;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SLSN;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure.Repository.Contracts;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.OBTADEX
{
	public class CustomerLegalInfoDenormalizedOfPerson : ITagSpecificValidator
	{
		#region Constructors

		/// <summary>
		/// Used for the duplicate-link check and for both existence lookups.
		/// </summary>
		private readonly IValidationRepository validationRepository;
		private readonly ISimpleLogger zalvalorLogger;
		/// <summary>
		/// Only its UserId property is read.
		/// </summary>
		private readonly SecurityContext siteToken;

		public CustomerLegalInfoDenormalizedOfPerson(IValidationRepository validationRepository, ISimpleLogger zalvalorLogger, SecurityContext siteToken)
		{
			this.validationRepository = validationRepository;
			this.zalvalorLogger = zalvalorLogger;
			this.siteToken = siteToken;
			// Passing any entity other than a Connection makes this cast throw during validation.
			RuleFor<Connection>(model => (Connection) model)
				.Cascade(CascadeMode.StopOnFirstFailure)
				.Must(IsLoginUser)
				.WithMessage("You are not LoggedIn user");
			// The rule is keyed on ParentEntityID for reporting, but the predicate checks the
			// whole link.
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
			// The parent name must be "Person" and the child name must be
			// "CustomerLegalInfoDenormalized", both with exact case.
			return connection.ParentEntityName == "Person" && connection.ChildEntityName == "CustomerLegalInfoDenormalized";
		}

		private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
		{
			var connection = arg1 as Connection;
			// All four values must match for a link to count as existing; a reversed pair is
			// looked up as a different link.
			return !validationRepository.IsConnectionExists(connection.ParentEntityName, connection.ParentEntityID, connection.ChildEntityName, connection.ChildEntityID);
		}

		private bool NotSameId(EntityBase arg1)
		{
			var connection = arg1 as Connection;
			// Two null ids compare equal, so a connection with neither id set fails here.
			return connection.ParentEntityID != connection.ChildEntityID;
		}

		private bool IsLoginUser(EntityBase arg1)
		{
			// A null UserId fails the rule, whatever the entity holds.
			return siteToken.UserId != null;
		}

		private bool ChildExist(EntityBase arg1)
		{
			var connection = arg1 as Connection;
			// The child is looked up by ChildEntityID under the CustomerLegalInfoDenormalized
			// name; a null result fails the rule.
			var child = (CustomerLegalInfoDenormalized) validationRepository.GetFullItemById(connection.ChildEntityID, "CustomerLegalInfoDenormalized", typeof (CustomerLegalInfoDenormalized));
			return child != null;
		}

		private bool ParentExist(EntityBase arg1)
		{
			var connection = arg1 as Connection;
			// The parent id is resolved as a Person; a record of another type makes the cast
			// throw.
			var parent = (Person) validationRepository.GetFullItemById(connection.ParentEntityID, "Person", typeof (Person));
			return parent != null;
		}

		#endregion

		public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
		{
			// Example: names "Person" and "Category" fail the name rule, while the lookups still
			// run and may add more messages.
			return Validate(entity);
		}
	}
}
