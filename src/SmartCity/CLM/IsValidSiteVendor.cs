/*
 * Checks a SiteVendor with two rules that the constructor registers and IsSatisfiedby runs. The
 * injected security context must hold a user id, and OrganizationName must be non-null and
 * non-empty. For a vendor with a blank OrganizationName sent without a user, the result carries
 * both messages.
 */
namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.SmartCity.CLM
{
    using Core.PrimaryEntities.SmartCity;
    using Entity;
    using FluentValidation;
    using FluentValidation.Results;
    using Infrastructure;
    using TagValidator;

    public class IsValidSiteVendor : ITagSpecificValidator<SiteVendor>
    {
        private readonly IValidationRepository _validationRepository;
        private readonly ISimpleLogger _ecapLogger;
        private readonly SecurityContext _siteToken;

        public IsValidSiteVendor(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            _validationRepository = validationRepository;
            _ecapLogger = ecapLogger;
            _siteToken = siteToken;

            //Put validation here
            RuleFor(model => model.OrganizationName).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user (IsValidSiteVendor)");
            // An empty string passes NotNull but fails NotEmpty, so "" still gets this message.
            RuleFor(model => model.OrganizationName).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty().WithMessage("SiteVendor name require (IsValidSiteVendor)");
        }

        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            // Only the context's UserId decides the outcome; neither argument is read.
            return _siteToken.UserId != null;
        }

        public override ValidationResult IsSatisfiedby(SiteVendor entity)
        {
            return Validate(entity);
        }
    }
}
