/*
 * Rejects a Connection entity when no user is signed in, while any other entity type passes with
 * no checks at all. The constructor registers this conditional rule, and IsSatisfiedby runs it.
 */
using FluentValidation;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.TagValidator;
using Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SAA;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PRIVALIO
{
    public class ExternalManager : ITagSpecificValidator
    {
        private readonly SecurityContext siteToken;
        private readonly ISimpleLogger ecapLogger;
        private readonly IValidationRepository validationRepository;
        public ExternalManager(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.siteToken = siteToken;
            this.ecapLogger = ecapLogger;
            this.validationRepository = validationRepository;
            // The exact type test excludes subclasses of Connection, so only objects whose runtime
            // type is Connection itself get the login check.
            When(model => model.GetType() == typeof(Connection), () =>
            {
                RuleFor(model => ((Connection)model).ParentEntityID)
                .Cascade(CascadeMode.StopOnFirstFailure)
               .Must(IsLoginUser).WithMessage("You are not LoggedIn user");
            }
        );

        }

        /// <summary>
        /// Ignores both the entity and its ParentEntityID value, and passes only when the security
        /// context carries a non-null UserId.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.UserId != null;
        }


        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
