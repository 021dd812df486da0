/*
 * Rejects a Tournament whose Name is null, empty or only whitespace, reporting
 * PELROMEX.TOURNAMENT.INVALID. The constructor registers the rule and IsSatisfiedby runs it. For
 * any entity whose runtime type is not exactly Tournament, no rule applies and the result is
 * valid.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PELROMEX;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PELROMEX
{
  public class IsValidTournament : ITagSpecificValidator
  {
    private readonly IValidationRepository validationRepository;
    private readonly ISimpleLogger zalvalorLogger;
    private readonly SecurityContext siteToken;

        public IsValidTournament(IValidationRepository validationRepository, ISimpleLogger zalvalorLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.zalvalorLogger = zalvalorLogger;
            this.siteToken = siteToken;

            this.When(model => model.GetType() == typeof(Tournament), () =>
            {
                // StopOnFirstFailure only matters if more checks are chained after Must. With a
                // single check, the rule yields at most one error.
                RuleFor(model => ((Tournament)model).Name)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(IsNotEmpty)
                    .WithMessage("PELROMEX.TOURNAMENT.INVALID");
            });
        }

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
