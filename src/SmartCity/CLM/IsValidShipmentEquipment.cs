/*
 * Checks a ShipmentEquipment before it is accepted. The constructor registers a login rule and
 * required-value rules for SiteId and ShipmentId, and IsSatisfiedby runs them all through Validate
 * and returns every failure together.
 */
using FluentValidation;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SmartCity;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;


namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.SmartCity.CLM
{
    public class IsValidShipmentEquipment : TagValidator.ITagSpecificValidator<ShipmentEquipment>
    {
        #region Global Parameter
        private readonly TagValidator.IValidationRepository _validationRepository;
        private readonly ISimpleLogger _zalvalorLogger;

        private readonly SecurityContext _siteToken;
        #endregion

        #region Public Constructor
        public IsValidShipmentEquipment(TagValidator.IValidationRepository validationRepository, ISimpleLogger zalvalorLogger, SecurityContext siteToken)
        {
            _validationRepository = validationRepository;
            _zalvalorLogger = zalvalorLogger;
            _siteToken = siteToken;

            // The rule is attached to ItemId, but IsLoginUser ignores that value and fails only
            // when the security context has no UserId.
            RuleFor(model => model.ItemId).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user (ShipmentEquipment)");
            // For a null SiteId, NotNull fails first and stops the chain, reporting its default
            // message. The custom text belongs to NotEmpty and shows only for an empty string.
            RuleFor(model => model.SiteId).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty().WithMessage("SiteId require (ShipmentEquipment)");
            RuleFor(model => model.ShipmentId).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty().WithMessage("ShipmentId require (ShipmentEquipment)");
        }
        #endregion

        #region Private Methods
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            if (_siteToken.UserId == null)
            {
                return false;
            }

            return true;
        }
        #endregion

        #region Override Methods
        /// <summary>
        /// Makes no repository calls. The result depends only on the entity's fields and the
        /// security context.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(ShipmentEquipment entity)
        {
            return Validate(entity);
        }
        #endregion
    }
}
