/*
 * Validates a SiteMap entity with two independent rules on ClientSiteId: one requires a UserId in
 * the injected security context, and the other requires a non-null, non-empty value. IsSatisfiedby
 * returns the result of running both through the inherited Validate.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SmartCity;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using ISimpleLogger = Dalsalix.Zalvalor.Infrastructure.ISimpleLogger;
using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.SmartCity.AuditTools.SiteMap
{
    /// <summary>
    /// SiteMap is qualified with Core.PrimaryEntities.SmartCity because, inside this namespace, the
    /// bare name would bind to the enclosing SiteMap namespace rather than to the entity type.
    /// </summary>
    public class IsValidSiteMap : ITagSpecificValidator<Core.PrimaryEntities.SmartCity.SiteMap>
    {
        private readonly IValidationRepository _validationRepository;
        private readonly ISimpleLogger _ecapLogger;
        private readonly SecurityContext _siteToken;
        
        public IsValidSiteMap(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            _validationRepository = validationRepository;
            _ecapLogger = ecapLogger;
            _siteToken = siteToken;
            RuleFor(model => model.ClientSiteId).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser)
                .WithMessage("You are not LoggedIn user");

            // A null id gets the default NotNull message, since this text is attached only to
            // NotEmpty.
            RuleFor(model => model.ClientSiteId).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty().WithMessage("ClientSiteId require");

        }



        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return _siteToken.UserId != null;
        }


        public override ValidationResult IsSatisfiedby(Core.PrimaryEntities.SmartCity.SiteMap entity)
        {
            return Validate(entity);
        }

    }
}
