/*
 * Checks that a user is logged in before a Connection entity is accepted. The constructor keeps
 * the security context and registers a rule for Connection instances only, and IsSatisfiedby runs
 * it through Validate.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators
{
    public class SupportingDocumentOfWorkflowPathDefined : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public SupportingDocumentOfWorkflowPathDefined(IValidationRepository validationRepository, ISimpleLogger ecapLogger,  SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;
            // GetType() equality matches exactly Connection, not subclasses; any other entity gets
            // no rule and passes.
            When(model => model.GetType() == typeof(Connection), () =>
            {
                RuleFor(model => ((Connection)model).ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user");
            });

        }

        /// <summary>
        /// Ignores both arguments, including the ChildEntityID value; the result depends only on
        /// whether siteToken.UserId is set.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.UserId != null ? true : false;
        }

      
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }

       
    }
}
