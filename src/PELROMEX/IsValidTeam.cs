/*
 * Rejects a GameTeam whose TeamName is null, empty or only whitespace, reporting
 * PELROMEX.TEAM.INVALID. The constructor registers the rule and IsSatisfiedby runs it. An entity
 * whose runtime type is not exactly GameTeam skips the rule and validates with no errors.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PELROMEX;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PELROMEX
{
  public class IsValidTeam : ITagSpecificValidator
  {
    private readonly IValidationRepository validationRepository;
    private readonly ISimpleLogger zalvalorLogger;
    private readonly SecurityContext siteToken;

        public IsValidTeam(IValidationRepository validationRepository, ISimpleLogger zalvalorLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.zalvalorLogger = zalvalorLogger;
            this.siteToken = siteToken;

            // This uses GetType equality rather than an is check, so types derived from GameTeam
            // are not validated here.
            this.When(model => model.GetType() == typeof(GameTeam), () =>
            {
                RuleFor(model => ((GameTeam)model).TeamName)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(IsNotEmpty)
                    .WithMessage("PELROMEX.TEAM.INVALID");
            });
        }

    /// <summary>
    /// Example: a TeamName of "\t" is only whitespace, so this returns false.
    /// </summary>
    private bool IsNotEmpty(string arg)
    {
      return !string.IsNullOrWhiteSpace(arg);
    }

    public override ValidationResult IsSatisfiedby(EntityBase entity)
    {
      return this.Validate(entity);
    }
  }
}
