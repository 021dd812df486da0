using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.Security;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;
using FluentValidation;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.ExtensionMethodsForModelEntity
{
    /// <summary>
    /// Rules a survey chains onto its own fields (<c>RuleFor(p => p.PlanName).ExistingPlanName(...)</c>),
    /// answered from the saved records.
    /// </summary>
    public static class SurveyRuleExtensions
    {
        /// <summary>
        /// Fails when another saved record of the validated record's class already holds the plan
        /// name; the record itself (same ItemId) does not count.
        /// </summary>
        public static IRuleBuilderOptions<T, string> ExistingPlanName<T>(this IRuleBuilder<T, string> ruleBuilder,
            IValidationRepository validationRepository, ISimpleLogger logger) where T : EntityBase
        {
            return ruleBuilder.Must((entity, planName) =>
            {
                var existing = validationRepository.GetFullItemByPropertyName(planName, entity.GetType().Name, entity.GetType(), "PlanName");
                if (existing == null || existing.ItemId == entity.ItemId) return true;
                logger.Log("Plan name " + planName + " is already used by " + existing.ItemId);
                return false;
            }).WithMessage("Plan name already exists");
        }

        /// <summary>Fails unless the curator is the id of a saved User.</summary>
        public static IRuleBuilderOptions<T, string> ExistingCurator<T>(this IRuleBuilder<T, string> ruleBuilder,
            IValidationRepository validationRepository, ISimpleLogger logger) where T : EntityBase
        {
            return ruleBuilder.Must(curator =>
            {
                if (validationRepository.GetFullItemById(curator, "User", typeof(User)) != null) return true;
                logger.Log("Curator " + curator + " is not a saved user");
                return false;
            }).WithMessage("Curator does not exist");
        }
    }
}
