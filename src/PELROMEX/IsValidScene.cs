/*
 * Rejects a Scene whose Name is null, empty or only whitespace, using a rule registered once in
 * the constructor. IsSatisfiedby runs it against any EntityBase. An entity whose runtime type is
 * not exactly Scene skips the rule and comes back valid with no errors.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PELROMEX;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PELROMEX
{
  public class IsValidScene : ITagSpecificValidator
  {
    private readonly IValidationRepository validationRepository;
    private readonly ISimpleLogger zalvalorLogger;
    private readonly SecurityContext siteToken;

        public IsValidScene(IValidationRepository validationRepository,ISimpleLogger zalvalorLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.zalvalorLogger = zalvalorLogger;
            this.siteToken = siteToken;

            // This compares exact types, so a subclass of Scene does not trigger the rule.
            this.When(model => model.GetType() == typeof(Scene), () =>
            {
                RuleFor(model => ((Scene)model).Name)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(IsNotEmpty)
                    .WithMessage("PELROMEX.SCNENE.INVALID");
            });
        }

    /// <summary>
    /// Example: a Name of "  " is only whitespace, so this returns false and the Name rule reports
    /// its error code.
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
