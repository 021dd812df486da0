/*
 * Validates a Connection between a Shipment and a Person: the parent id must resolve to a Shipment
 * and the child id to a Person through the validation repository, and a further rule requires a
 * logged-in caller. IsSatisfiedby runs the rules registered in the constructor through the base
 * Validate and returns their combined failures.
 */
#region

using FluentValidation;

using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SmartCity;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.TagValidator;

using Dalsalix.Zalvalor.Infrastructure;
using Connection = Dalsalix.Zalvalor.Entity.Connection;

#endregion

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.SmartCity.CLM
{
    public class PersonOfShipment : ITagSpecificValidator<Connection>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger zalvalorLogger;
        private readonly SecurityContext siteToken;

        public PersonOfShipment(IValidationRepository validationRepository, ISimpleLogger zalvalorLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.zalvalorLogger = zalvalorLogger;
            this.siteToken = siteToken;
            // ChildEntityID only hosts the login check, and its value is not read.
            RuleFor(model => model.ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user");
            // The whole Connection is passed so that ParentExist can read ParentEntityID after its
            // as-cast.
            RuleFor(model => model).Cascade(CascadeMode.StopOnFirstFailure).Must(ParentExist).WithMessage("There is no Person for this parent id(Person-Of-Shipment)");
            RuleFor(model => model).Cascade(CascadeMode.StopOnFirstFailure).Must(ChildExist)
                .WithMessage("There is no Shipment for this child id(Person-Of-Shipment)");
        }

        private bool ParentExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            // The parent is fetched as a Shipment; a null result means there is no Shipment under
            // that id, and the rule fails with the parent message.
            var parentShipment = (Shipment)validationRepository.GetFullItemById(connection.ParentEntityID, "Shipment", typeof(Shipment));
            return parentShipment != null;
        }

        private bool ChildExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            // The child id is fetched as a Person, and the rule passes on any non-null result.
            var childPerson = (Person)validationRepository.GetFullItemById(connection.ChildEntityID, "Person", typeof(Person));
            return childPerson != null;
        }

        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.UserId != null;
        }

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(Connection entity)
        {
            return base.Validate(entity);
        }
    }
}
