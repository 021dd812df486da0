/*
 * Requires a signed-in user before a Connection is accepted under this tag, without looking at the
 * connection's ends or IDs. The constructor adds one conditional rule for entities whose runtime
 * type is exactly Connection, and IsSatisfiedby runs Validate over it.
 */
using Dalsalix.Zalvalor.TagValidator;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using FluentValidation.Results;
using FluentValidation;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PRIVALIO
{
    public class IsAnExternalUser : ITagSpecificValidator
    {

        private readonly SecurityContext siteToken;
        private readonly ISimpleLogger ecapLogger;
        private readonly IValidationRepository validationRepository;
        public IsAnExternalUser(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.siteToken = siteToken;
            this.ecapLogger = ecapLogger;
            this.validationRepository = validationRepository;
            // Entities of other types, or of types derived from Connection, produce an empty
            // result.
            When(model => model.GetType() == typeof(Connection), ConnectionValidations);
        }
        /// <summary>
        /// Passes for any non-null UserId on the security context.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2) {
            return (siteToken.UserId != null);
        }
        public override ValidationResult IsSatisfiedby(EntityBase entity) {
            return Validate(entity);
        }
        void ConnectionValidations() {
            // The error is reported against ParentEntityID, although the check never reads that
            // ID.
            RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user");
        }
    }

}
