/*
 * Checks an Organization before it is accepted. The caller must have a user id in the security
 * context, and Name, ContactPerson, ContactPersonEmail and ContactPersonDesignation must each be
 * non-empty. The constructor registers these rules inside a guard on the exact runtime type.
 * IsSatisfiedby runs them through Validate and returns every failing message.
 */
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PRIVALIO;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.TagValidator;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Dalsalix.Zalvalor.Infrastructure;
using FluentValidation;


namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.SmartCity
{
    public class IsOrganizaiton : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger zalvalorLogger;
        private readonly SecurityContext siteToken;
        public IsOrganizaiton(IValidationRepository validationRepository, ISimpleLogger zalvalorLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.zalvalorLogger = zalvalorLogger;
            this.siteToken = siteToken;
            // The guard uses exact type equality, so entities of any other type, including
            // subclasses of Organization, are checked by no rule and come back valid.
            When(model => model.GetType() == typeof(Organization), () =>
            {
                // Each rule runs independently, so a missing login and empty fields are all
                // reported together. Name is selected only to attach the login failure to a
                // member, since IsLoginUser never reads it.
                RuleFor(model => ((Organization)model).Name).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser)
                .WithMessage("You are not LoggedIn user");
                // For example, a Name of "" or null fails with the NAME key, while a Name of a
                // single space passes, because only null and empty strings are rejected.
                RuleFor(model => ((Organization)model).Name).Cascade(CascadeMode.StopOnFirstFailure).Must(IsNotNullOrEmpty).WithMessage("ORG.REQUIRED_MSG.NAME");
                RuleFor(model => ((Organization)model).ContactPerson).Cascade(CascadeMode.StopOnFirstFailure).Must(IsNotNullOrEmpty).WithMessage("ORG.REQUIRED_MSG.CONTACTPERSON");
                RuleFor(model => ((Organization)model).ContactPersonEmail).Cascade(CascadeMode.StopOnFirstFailure).Must(IsNotNullOrEmpty).WithMessage("ORG.REQUIRED_MSG.CONTACTPERSONEMAIL");
                RuleFor(model => ((Organization)model).ContactPersonDesignation).Cascade(CascadeMode.StopOnFirstFailure).Must(IsNotNullOrEmpty).WithMessage("ORG.REQUIRED_MSG.CONTACTPERSONDESIGNATION");
            })

            ;
        }
        /// <summary>
        /// Every required-field rule uses this check, so whitespace-only values count as present.
        /// </summary>
        bool IsNotNullOrEmpty(string arg)
        {
            return !string.IsNullOrEmpty(arg);
        }
        bool IsLoginUser(EntityBase arg1, string arg2)
        {
            if (siteToken.UserId != null)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// The result is valid only when neither the login rule nor any field rule failed.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }


    }
}
