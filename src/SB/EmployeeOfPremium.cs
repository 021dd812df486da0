/*
 * Checks a Connection that joins a Premium parent to an Employee child. It registers three rules
 * that apply only when the runtime type is exactly Connection. The parent id must resolve to a
 * Premium through the validation repository, and the child id must resolve to an Employee. The two
 * ids must also differ. The rules run independently, and IsSatisfiedby returns every failure
 * message they produce.
 */
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.TagValidator;
using FluentValidation;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SB;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.SB
{
	public class EmployeeOfPremium : ITagSpecificValidator
    {
		 private readonly SecurityContext siteToken;
        private readonly ISimpleLogger zalvalorLogger;
        private readonly IValidationRepository validationRepository;

        public EmployeeOfPremium(IValidationRepository validationRepository, ISimpleLogger zalvalorLogger, SecurityContext siteToken)
        {
            this.siteToken = siteToken;
            this.zalvalorLogger = zalvalorLogger;
			this.validationRepository = validationRepository;
			
            // The exact type match means a Connection subclass, or any other entity, skips all
            // three rules and comes back valid.
            When(model => model.GetType() == typeof(Connection), () =>
           {
               // StopOnFirstFailure acts only inside this one-validator chain; a failing parent
               // check still lets the child and same-id checks run.
               RuleFor<Connection>(model => (Connection)model)
                        .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(this.IsParentEntityExist).WithMessage("Parent entity does not exist for this id");

               RuleFor<Connection>(model => (Connection)model)
                        .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(this.IsChildEntityExist).WithMessage("Child entity does not exist for this id");

               RuleFor<Connection>(model => (Connection)model)
                        .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(this.NotSameId).WithMessage("Parent and child id are same");
           });
        }
		
		  private bool IsLoginUser(EntityBase arg1,string arg2)
        {
            return this.siteToken.UserId != null;
        }
		
		private bool IsParentEntityExist(EntityBase arg1)
        {
            Connection EntityBase = arg1 as Connection;
			// The lookup uses ParentEntityID with the Premium name and type, and any non-null
			// result counts as existing.
			Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SB.Premium parentEntity = (Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SB.Premium)this.validationRepository.GetFullItemById(EntityBase.ParentEntityID, "Premium", typeof(Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SB.Premium));
            return (parentEntity != null);
        }

        private bool IsChildEntityExist(EntityBase arg1)
        {
            Connection EntityBase = arg1 as Connection;
            // The child side uses ChildEntityID with the Employee name and type.
            Employee childEntity = (Employee)this.validationRepository.GetFullItemById(EntityBase.ChildEntityID, "Employee", typeof(Employee));
            return (childEntity != null);
        }

        private bool NotSameId(EntityBase arg1)
        {
            Connection EntityBase = arg1 as Connection;
            // Example: parent 12 and child 12 fail with the same-id message; parent 12 and child
            // 30 pass.
            return (EntityBase.ParentEntityID != EntityBase.ChildEntityID);
        }
		/// <summary>
		/// Validates the entity against the rules registered in the constructor.
		/// </summary>
		public override FluentValidation.Results.ValidationResult IsSatisfiedby(Dalsalix.Zalvalor.Entity.EntityBase entity)
        {
            return base.Validate(entity);
        }
	}
}
