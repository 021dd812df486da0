/*
 * Validates SLNProduct models: the constructor stores the repository, logger and security context,
 * then registers BuildRules as a conditional rule set, while IsLoginUser reports whether the
 * security context holds a user id.
 */
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SLSN;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.OBTADEX
{
    public partial class IsASLNProduct : ITagSpecificValidator<SLNProduct>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public IsASLNProduct(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;
            // The condition matches only the exact SLNProduct type, so derived types skip the
            // rules that BuildRules registers.
            When(model => model.GetType() == typeof(SLNProduct), BuildRules);
        }

        /// <summary>
        /// Both arguments are ignored; the result depends only on the injected security context
        /// having a non-null UserId, so it is the same for every entity checked.
        /// </summary>
        private bool IsLoginUser(Entity.EntityBase arg1, string arg2)
        {
            return siteToken.UserId != null;
        }
    }
}
