/*
 * Checks a GdprContent before use by requiring TermAndConditionType and SiteId. The constructor
 * registers both rules, and IsSatisfiedby runs them through Validate. Each rule checks its own
 * field, so both can fail in the same call.
 */
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure.Repository.Contracts;
using Dalsalix.Zalvalor.Infrastructure;
using Newtonsoft.Json;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SmartCity;
using Dalsalix.Zalvalor.TagValidator;
using Dalsalix.Zalvalor.DataDefination.TagValidators;
using FluentValidation;
using FluentValidation.Results;
 
namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.SmartCity.CLM
{
    public class IsValidGdprContent : ITagSpecificValidator<GdprContent>
    {
        private readonly ISimpleLogger _ecapLogger;
        private readonly IValidationRepository _validationRepository;
        private readonly SecurityContext _siteToken;
 
        public IsValidGdprContent(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            _validationRepository = validationRepository;
            _ecapLogger = ecapLogger;
            _siteToken = siteToken;
            // WithMessage is attached only to NotEmpty, so a null value fails NotNull with the
            // default message and stops there. An empty or default value reaches NotEmpty and gets
            // this custom message.
            RuleFor(model => model.TermAndConditionType).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty().WithMessage("TermAndConditionType is required (IsValidGdprContent)");
            // Follows the same two-step pattern as the rule above: null stops at NotNull, and
            // empty values get the custom SiteId message.
            RuleFor(model => model.SiteId).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty().WithMessage("SiteId is required (IsValidGdprContent)");
        }
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return _siteToken.UserId != null;
        }
 
 
        /// <summary>
        /// Returns the combined result of both required-field rules.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(GdprContent entity)
        {
            return this.Validate(entity);
        }
    }
}
