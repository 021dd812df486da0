/*
 * Validates an SnSurvey with FluentValidation rules registered in the constructor, which also
 * keeps the repository, logger and security context those rules use. Every rule is registered
 * inside a block that applies only when the object's runtime type is exactly SnPlanning;
 * IsSatisfiedby runs the rules and returns the result.
 */
using FluentValidation;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SLSN;
using Dalsalix.Zalvalor.DataDefination.TagValidators.ExtensionMethodsForModelEntity;
using Dalsalix.Zalvalor.TagValidator;
using Dalsalix.Zalvalor.Infrastructure;
namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.OBTADEX
{
    public partial class IsASnSurvey : ITagSpecificValidator<SnSurvey>
    {
        private readonly IValidationRepository validationRepository;
        private readonly Dalsalix.Zalvalor.Infrastructure.ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public IsASnSurvey(IValidationRepository validationRepository,
            Dalsalix.Zalvalor.Infrastructure.ISimpleLogger ecapLogger,
            SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;
            // This compares exact runtime types, so a plain SnSurvey or a subclass of SnPlanning
            // gets none of the rules in this block.
            When(model => model.GetType() == typeof(SnPlanning),
                () => {
                                  RuleFor(entity => entity.PlanName).NotEmpty();
                                  RuleFor(entity => entity.PlanName).ExistingPlanName(validationRepository, ecapLogger);
                                  // A null curator skips both curator checks.
                                  RuleFor(entity => entity.Curator).Must(IsLoginUser).When(entity => entity.Curator != null);
                                  RuleFor(entity => entity.Curator).ExistingCurator(validationRepository, ecapLogger).When(entity => entity.Curator != null);
                                  AddSurveyRules();
                                  });
        }
        /// <summary>
        /// Both arguments are ignored: this passes whenever the security context holds a user id,
        /// whatever the curator value is.
        /// </summary>
        private bool IsLoginUser(Entity.EntityBase arg1, string arg2)
        {
            return siteToken.UserId != null;
        }
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(SnSurvey entity)
        {
            return Validate(entity);
        }
        
    }
}
