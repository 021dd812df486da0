/*
 * Checks that a Connection with a course as parent is already recorded. The constructor registers
 * one FluentValidation rule on ParentEntityID. Its predicate requires the parent name to be
 * "Course" and then asks the repository whether that parent and child pair exists. IsSatisfiedby
 * returns a fresh result with no errors and does not call Validate.
 */
namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.SLPP
{
    using FluentValidation.Results;
    using Dalsalix.Zalvalor.Entity;
    using Dalsalix.Zalvalor.TagValidator;
    using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SAA;
    using Dalsalix.Zalvalor.Infrastructure;

    using FluentValidation;

    public class SaaCourseFormConnect : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;

        public SaaCourseFormConnect(IValidationRepository validationRepository)
        {
            this.validationRepository = validationRepository;

            RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsConnectionAlreadyExist)
                .WithMessage("No connection exist between Course and Form");
        }

        private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;
            // The && chain short-circuits, so the repository is queried only when the parent name
            // matches "Course" exactly (case-sensitive).
            return connection.ParentEntityName == "Course" && connection.ParentEntityID == arg2 && validationRepository.IsConnectionExists(connection.ParentEntityName , connection.ParentEntityID, connection.ChildEntityName , connection.ChildEntityID);
        }

        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return new ValidationResult();
        }
    }
}
