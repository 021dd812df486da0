/*
 * Requires a signed-in user when a WorkflowPathDefined entity is validated. The constructor adds
 * one FluentValidation rule under an exact-type condition, and IsSatisfiedby runs it and returns
 * the collected result.
 */
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;
using FluentValidation;
using FluentValidation.Results;
using System.Linq.Expressions;
using Dalsalix.Zalvalor.DataDefination.Core.Workflow;
namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PRIVALIO
{
    public class IsAWorkflowPathDefined : ITagSpecificValidator
    {
        private readonly SecurityContext siteToken;
        private readonly ISimpleLogger ecapLogger;
        private readonly IValidationRepository validationRepository;
        public IsAWorkflowPathDefined(IValidationRepository validationRepository, ISimpleLogger ecapLogger,SecurityContext siteToken)
        {
            this.siteToken = siteToken;
            this.ecapLogger = ecapLogger;
            this.validationRepository = validationRepository;
            // GetType() equality means only WorkflowPathDefined itself is checked. Derived types
            // and every other entity come back valid.
            this.When(model => model.GetType() == typeof(WorkflowPathDefined), () =>{
                // The rule hangs off CountryName, so a missing login is reported under that
                // property name even though the value is never examined.
                this.RuleFor(model => ((WorkflowPathDefined)model).CountryName).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user");
		
            });
        }
        /// <summary>
        /// Ignores the entity and the CountryName value. It returns true exactly when
        /// siteToken.UserId is non-null.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.UserId != null;
        }
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return this.Validate(entity);
        }
    }
}
