/*
 * Accepts any entity without checking it: the validator keeps the repository, logger and security
 * context it is given, and IsSatisfiedby returns a new FluentValidation result with no errors, so
 * its IsValid is true.
 */
using FluentValidation.Results;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.Alfred;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;
namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators
{
    public class DebugModeValidator:ITagSpecificValidator
    {
        #region DI
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;
        private readonly IValidationRepository validationRepository;

        public DebugModeValidator(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;
        }
        #endregion

        /// <summary>
        /// No rules are defined and the argument is never read, so any entity passes, including a
        /// Connection or even null.
        /// </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return new ValidationResult();
        }
    }
}
