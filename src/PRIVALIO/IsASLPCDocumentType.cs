/*
 * Requires a signed-in user for any Connection being validated. The constructor registers one
 * FluentValidation rule behind an exact-type condition, and IsSatisfiedby runs the validator and
 * returns its ValidationResult.
 */
using System.Linq.Expressions;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Dalsalix.Zalvalor.DataDefination.Core.Workflow;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;
using FluentValidation;
using FluentValidation.Results;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PRIVALIO
{
    public class IsASLPCDocumentType : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;
        public IsASLPCDocumentType(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository= validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;
            // Only an entity whose runtime type equals Connection is checked. Subclasses and other
            // entities pass with an empty error list.
            this.When(model => model.GetType() == typeof(Connection), () =>{
                this.RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user");
		
            });
        }
        /// <summary>
        /// Passes when siteToken.UserId is non-null, regardless of the entity or the ParentEntityID
        /// value it is given. A failure is reported under ParentEntityID.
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
