/*
 * Accepts a Connection only when the SecurityContext has a UserId, ParentEntityID loads as a
 * Shipment and ChildEntityID loads as a ShipmentMaterial. The rules are declared once in the
 * constructor, and they read the repository and the context each time IsSatisfiedby calls
 * Validate. Every rule is checked independently, so a connection with both ends missing comes back
 * with two errors, plus a third if the user id is null.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SmartCity;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.SmartCity.CLM
{
    public class ShipmentMaterialOfShipment : ITagSpecificValidator<Connection>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public ShipmentMaterialOfShipment(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            // Bound to ChildEntityID so that Must can pass the whole Connection together with that
            // value. Only the context is actually checked.
            RuleFor(model => model.ChildEntityID)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsLoginUser)
                .WithMessage("You are not LoggedIn user");

            RuleFor(model => model)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ParentExist)
                .WithMessage("There is no ShipmentMaterial for this parent id(ShipmentMaterial-Of-Shipment)");

            RuleFor(model => model)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ChildExist)
                .WithMessage("There is no Shipment for this child id(ShipmentMaterial-Of-Shipment)");
        }


        private bool ParentExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            // The parent is fetched as "Shipment" with its type. A null result, or a result that
            // is not a Shipment, fails this rule.
            var parentItem = validationRepository.GetFullItemById(connection.ParentEntityID, "Shipment", typeof(Shipment)) as Shipment;
            return parentItem != null;
        }


        private bool ChildExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            var childItem = validationRepository.GetFullItemById(connection.ChildEntityID, "ShipmentMaterial", typeof(ShipmentMaterial)) as ShipmentMaterial;
            return childItem != null;
        }

        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            // A non-null UserId in the injected context is the only condition. The connection's
            // contents are not consulted.
            return siteToken.UserId != null;
        }

        public override ValidationResult IsSatisfiedby(Connection entity)
        {
            return Validate(entity);
        }
    }
}
