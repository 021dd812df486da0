/*
 * Validates a Connection whose parent must be a Shipment and whose child must be a
 * ShipmentLeanCard, and only for a caller whose SecurityContext has a UserId. The constructor
 * wires three rules. The parent and child rules each do a repository fetch by id and type during
 * Validate, which IsSatisfiedby invokes. All rules run, so the result can report a missing login,
 * a missing parent and a missing child together.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SmartCity;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.SmartCity.CLM
{
    public class ShipmentLeanCardOfShipment : ITagSpecificValidator<Connection>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public ShipmentLeanCardOfShipment(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            // Using ChildEntityID here gives IsLoginUser its two-parameter signature. The property
            // value plays no part in the check.
            RuleFor(model => model.ChildEntityID)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsLoginUser)
                .WithMessage("You are not LoggedIn user");

            RuleFor(model => model)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ParentExist)
                .WithMessage("There is no ShipmentLeanCard for this parent id(ShipmentLeanCard-Of-Shipment)");

            RuleFor(model => model)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ChildExist)
                .WithMessage("There is no Shipment for this child id((ShipmentLeanCard-Of-Shipment)");
        }

        private bool ChildExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            // Looks the child up as "ShipmentLeanCard". The as cast turns both a missing item and
            // a wrongly typed item into null, which fails the rule.
            var childItem = validationRepository.GetFullItemById(connection.ChildEntityID, "ShipmentLeanCard", typeof(ShipmentLeanCard)) as ShipmentLeanCard;
            return childItem != null;
        }

        private bool ParentExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            var parentItem = validationRepository.GetFullItemById(connection.ParentEntityID, "Shipment", typeof(Shipment)) as Shipment;
            return parentItem != null;
        }

        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            // True for any non-null UserId. A null UserId produces the "not LoggedIn" failure.
            return siteToken.UserId != null;
        }

        public override ValidationResult IsSatisfiedby(Connection entity)
        {
            return Validate(entity);
        }
    }
}
