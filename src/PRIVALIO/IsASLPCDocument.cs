/*
 * Fails validation of a Connection when the security context has no signed-in user. The
 * constructor sets up one conditional FluentValidation rule, and IsSatisfiedby runs it on the
 * given entity and returns the collected result.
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
    public class IsASLPCDocument : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;
        public IsASLPCDocument(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository= validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;
            // Only entities whose runtime type is exactly Connection get the rule. Everything else
            // produces an empty, valid result.
            this.When(model => model.GetType() == typeof(Connection), () =>{
                this.RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user");
		
            });
        }
        /// <summary>
        /// Neither argument is read, so the ParentEntityID value plays no part. The outcome depends
        /// solely on siteToken.UserId being non-null.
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
