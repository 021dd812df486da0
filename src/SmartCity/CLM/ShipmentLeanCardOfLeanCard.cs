/*
 * Guards a Connection whose parent id must load as a LeanCard and whose child id must load as a
 * ShipmentLeanCard. The current SecurityContext must also carry a user id. The constructor
 * registers one FluentValidation rule for each condition, in the order login, parent, child.
 * IsSatisfiedby delegates to Validate, which runs all three rules and gathers their messages into
 * one result.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SmartCity;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.SmartCity.CLM
{
    public class ShipmentLeanCardOfLeanCard : ITagSpecificValidator<Connection>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public ShipmentLeanCardOfLeanCard(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            // The login rule reads ChildEntityID only to match the Must overload that passes the
            // property value. IsLoginUser does not use that value.
            RuleFor(model => model.ChildEntityID)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsLoginUser)
                .WithMessage("You are not LoggedIn user");

            RuleFor(model => model)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ParentExist)
                .WithMessage("There is no ShipmentLeanCard for this parent id(ShipmentLeanCard-Of-LeanCard)");

            RuleFor(model => model)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ChildExist)
                .WithMessage("There is no LeanCard for this child id((ShipmentLeanCard-Of-LeanCard)");
        }

        private bool ChildExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            var childItem = validationRepository.GetFullItemById(connection.ChildEntityID, "ShipmentLeanCard", typeof(ShipmentLeanCard)) as ShipmentLeanCard;
            return childItem != null;
        }

        private bool ParentExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            // Loads the parent under the "LeanCard" name. The check succeeds only when the result
            // casts to LeanCard.
            var parentItem = validationRepository.GetFullItemById(connection.ParentEntityID, "LeanCard", typeof(LeanCard)) as LeanCard;
            return parentItem != null;
        }

        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            // The outcome depends solely on the injected context, so it is the same for every
            // connection validated with this instance.
            return siteToken.UserId != null;
        }

        public override ValidationResult IsSatisfiedby(Connection entity)
        {
            return Validate(entity);
        }
    }
}
