/*
 * Checks a TeamMember with two rules that the constructor registers and IsSatisfiedby runs. The
 * injected security context must hold a user id, and Name must be non-null and non-empty. Failures
 * from both rules are gathered into one ValidationResult rather than stopping at the first.
 */
namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.SmartCity.CLM
{
    using Core.PrimaryEntities.SmartCity;
    using Entity;
    using FluentValidation;
    using FluentValidation.Results;
    using Infrastructure;
    using TagValidator;

    public class IsValidTeamMember : ITagSpecificValidator<TeamMember>
    {
        private readonly IValidationRepository _validationRepository;
        private readonly ISimpleLogger _ecapLogger;
        private readonly SecurityContext _siteToken;

        public IsValidTeamMember(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            _validationRepository = validationRepository;
            _ecapLogger = ecapLogger;
            _siteToken = siteToken;

            //Put validation here
            RuleFor(model => model.Name).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user (IsValidTeamMember)");
            RuleFor(model => model.Name).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty().WithMessage("Name required (IsValidTeamMember)");
        }

        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            // Neither argument is read, so a member with a non-empty Name still fails when UserId
            // is null, and a blank Name passes this rule whenever a user is set.
            return _siteToken.UserId != null;
        }

        public override ValidationResult IsSatisfiedby(TeamMember entity)
        {
            return Validate(entity);
        }
    }
}
