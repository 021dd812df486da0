/*
 * Checks a ReportInformation record before it is accepted. The caller must have a user id in the
 * security context, and ReportName, ReportType, Legend and QueryInfo must each be non-empty. The
 * constructor registers these rules inside a guard on the exact runtime type. IsSatisfiedby runs
 * them through Validate, collecting the messages from every rule that fails.
 */
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PRIVALIO;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.TagValidator;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SmartCity;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Dalsalix.Zalvalor.Infrastructure;
using FluentValidation;



namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.SmartCity
{
    public class IsReportInformation : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger zalvalorLogger;
        private readonly SecurityContext siteToken;
        public IsReportInformation(IValidationRepository validationRepository, ISimpleLogger zalvalorLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.zalvalorLogger = zalvalorLogger;
            this.siteToken = siteToken;
            // Only an object whose runtime type is exactly ReportInformation is checked; any other
            // entity, including a derived type, passes with no errors.
            When(model => model.GetType() == typeof(ReportInformation), () =>
            {
                // Independent rules mean a missing login does not stop the field checks, so every
                // failure is reported. ReportName is only the member the login failure is attached
                // to.
                RuleFor(model => ((ReportInformation)model).ReportName).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser)
                .WithMessage("You are not LoggedIn user");
                RuleFor(model => ((ReportInformation)model).ReportName).Cascade(CascadeMode.StopOnFirstFailure).Must(IsNotNullOrEmpty).WithMessage("ORG.REQUIRED_MSG.REPORTNAME");
                // For example, a null ReportType fails with the REPORTTYPE key, while a value of a
                // single space passes, since only null and empty strings are rejected.
                RuleFor(model => ((ReportInformation)model).ReportType).Cascade(CascadeMode.StopOnFirstFailure).Must(IsNotNullOrEmpty).WithMessage("ORG.REQUIRED_MSG.REPORTTYPE");
                RuleFor(model => ((ReportInformation)model).Legend).Cascade(CascadeMode.StopOnFirstFailure).Must(IsNotNullOrEmpty).WithMessage("ORG.REQUIRED_MSG.LEGEND");
                RuleFor(model => ((ReportInformation)model).QueryInfo).Cascade(CascadeMode.StopOnFirstFailure).Must(IsNotNullOrEmpty).WithMessage("ORG.REQUIRED_MSG.QUERYINFO");
            })

            ;
        }
        bool IsNotNullOrEmpty(string arg)
        {
            return !string.IsNullOrEmpty(arg);
        }
        /// <summary>
        /// The entity and the property value supplied by the rule are ignored, so only the site
        /// token's user id decides the result.
        /// </summary>
        bool IsLoginUser(EntityBase arg1, string arg2)
        {
            if (siteToken.UserId != null)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Validate applies every registered rule and returns a result that is valid only when none
        /// failed.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }


    }
}
