/*
 * Checks a Connection whose parent is a ContactPerson and whose child is a File. Four rules run,
 * each on its own chain, and only for entities whose runtime type is exactly Connection. The
 * security context must hold a user id. The ParentEntityID must resolve to a ContactPerson and the
 * ChildEntityID to a File through the validation repository, and the two ids must differ.
 * IsSatisfiedby returns the combined result.
 */
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.TagValidator;
using FluentValidation;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.StorageService;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.SB
{
	public class FileOfDeclaratContactPerson : ITagSpecificValidator
    {
		 private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger zalvalorLogger;
        private readonly SecurityContext siteToken;
        public FileOfDeclaratContactPerson(IValidationRepository validationRepository, ISimpleLogger zalvalorLogger, SecurityContext siteToken)
        {
			this.validationRepository=validationRepository;
            this.zalvalorLogger = zalvalorLogger;
			this.siteToken = siteToken;

			// Other types, including subclasses of Connection, get no rules and a valid result.
			When(model => model.GetType() == typeof(Connection), () => 
			{
				// This rule selects ChildEntityID only to fit Must's two-argument form; the value
				// does not affect the outcome.
				RuleFor(model => ((Connection)model).ChildEntityID)
				         .Cascade(CascadeMode.StopOnFirstFailure)
				         .Must(this.IsLoginUser).WithMessage("You are not LoggedIn user");

				RuleFor(model => (Connection)model)
				         .Cascade(CascadeMode.StopOnFirstFailure)
				         .Must(this.IsParentEntityExist).WithMessage("Parent entity does not exist for this id");
						 
				RuleFor(model => (Connection)model)
				         .Cascade(CascadeMode.StopOnFirstFailure)
				         .Must(this.IsChildEntityExist).WithMessage("Child entity does not exist for this id");

				RuleFor(model => (Connection)model)
				         .Cascade(CascadeMode.StopOnFirstFailure)
				         .Must(this.NotSameId).WithMessage("Parent and child id are same");
			});
        }
		
		/// <summary>
		/// Passes whenever the security context's UserId is non-null, whatever the entity holds.
		/// </summary>
		private bool IsLoginUser(EntityBase arg1,string arg2)
        {
            return this.siteToken.UserId != null;
        }
			
		private bool IsParentEntityExist(EntityBase arg1)
        {
            Connection EntityBase = arg1 as Connection;
            // ContactPerson is written with its full SB namespace because only the StorageService
            // namespace is imported here; a non-null lookup means the parent exists.
            Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SB.ContactPerson parentEntity = (Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SB.ContactPerson)this.validationRepository.GetFullItemById(EntityBase.ParentEntityID, "ContactPerson", typeof(Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SB.ContactPerson));
            return (parentEntity != null);
        }

        private bool IsChildEntityExist(EntityBase arg1)
        {
            Connection EntityBase = arg1 as Connection;
            // File is the StorageService type imported above, looked up by ChildEntityID.
            File childEntity = (File)this.validationRepository.GetFullItemById(EntityBase.ChildEntityID, "File", typeof(File));
            return (childEntity != null);
        }

        private bool NotSameId(EntityBase arg1)
        {
            Connection EntityBase = arg1 as Connection;
            // The rule fails only when both ids are equal, for example 4 and 4.
            return (EntityBase.ParentEntityID != EntityBase.ChildEntityID);
        }
		public override FluentValidation.Results.ValidationResult IsSatisfiedby(Dalsalix.Zalvalor.Entity.EntityBase entity)
        {
            return base.Validate(entity);
        }
	}
}
