/*
 * Requires a Connection to point at a stored File before it is accepted. The constructor registers
 * one FluentValidation rule that applies only when the entity's runtime type is Connection.
 * IsSatisfiedby runs that rule through Validate, and the rule calls FileExist, which asks the
 * validation repository for the file. Other entity types pass with no errors.
 */
namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.SLPP
{
    using FluentValidation.Results;
    using Dalsalix.Zalvalor.Entity;
    using Dalsalix.Zalvalor.TagValidator;
    using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.StorageService;
    using Dalsalix.Zalvalor.Infrastructure;

    using FluentValidation;

    public class ProfileImageOfCustomer : ITagSpecificValidator
    {
        private readonly SecurityContext siteToken;
        private readonly ISimpleLogger zalvalorLogger;
        private readonly IValidationRepository validationRepository;

        public ProfileImageOfCustomer(IValidationRepository validationRepository, ISimpleLogger zalvalorLogger, SecurityContext siteToken)
        {
            this.siteToken = siteToken;
            this.zalvalorLogger = zalvalorLogger;
            this.validationRepository = validationRepository;

            // The type comparison is exact, so a subclass of Connection does not trigger the rule.
            When(model => model.GetType() == typeof(Connection), () =>
            {
                RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(FileExist).WithMessage("File Must exist");
            });
        }

        private bool FileExist(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;
            // Looks up the connection's ChildEntityID as an item of type File. A null result makes
            // the method return false, and the rule fails with "File Must exist".
            var item = (File)validationRepository.GetFullItemById(connection.ChildEntityID, "File", typeof(File));

            return item != null;
        }

        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
