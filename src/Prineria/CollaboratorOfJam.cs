/*
 * Checks a Connection between a Person (parent) and a Jam (child) so that only the Jam's creator
 * can add collaborators to it. Both rules are keyed on ParentEntityID and registered under a When
 * block that matches only the exact Connection type. Each rule runs regardless of the other's
 * result.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PrineRia;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.StorageService;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.Prineria
{
    public class CollaboratorOfJam : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;
        public CollaboratorOfJam(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;
            When(model => model.GetType() == typeof(Connection), () =>
            {
                // Although this rule is selected on ParentEntityID, it looks up the Jam through
                // ChildEntityID. The selected value, passed as the second argument, is not used.
                RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(JamIsCreatedByLoginUser).WithMessage("Jam is not created by you");
                RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(Personexist).WithMessage("Person is not exist");
            });
        }

        private bool JamIsCreatedByLoginUser(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;
            var jam = (Jam)validationRepository.GetFullItemById(connection.ChildEntityID, "Jam", typeof(Jam));
            // Passes only when the Jam is found and its CreatedBy equals the UserId from the
            // SecurityContext given to the constructor. A missing Jam fails the same way as one
            // created by someone else.
            if (jam != null && jam.CreatedBy == siteToken.UserId)
            {
                return true;
            }
            return false;
        }
        private bool Personexist(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;
            var person = (Person)validationRepository.GetFullItemById(connection.ParentEntityID, "Person", typeof(Person));
            if (person != null)
            {
                return true;
            }
            return false;
        }
        
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
