/*
 * Validates a Project. It requires a signed-in user, a project name and a client name, and caps
 * both names at 50 characters. The rules are registered in the constructor, and IsSatisfiedby runs
 * them through the inherited Validate.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SmartCity;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.SmartCity.CLM
{
    public class IsValidProject : ITagSpecificValidator<Project>
    {
        private readonly IValidationRepository _validationRepository;
        private readonly ISimpleLogger _ecapLogger;
        private readonly SecurityContext _siteToken;

        public IsValidProject(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            _validationRepository = validationRepository;
            _ecapLogger = ecapLogger;
            _siteToken = siteToken;

            // The rule is hung on ProjectName so it is evaluated once. The predicate only checks
            // the security context.
            RuleFor(model => model.ProjectName).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user (IsValidProject)");

            RuleFor(model => model.ProjectName).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty().WithMessage("Project name require (IsValidProject)");
            RuleFor(model => model.ClientName).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty().WithMessage("ClientName name require (IsValidProject)");

            // Null passes here, so absence is reported only by the required rules. A 51-character
            // name fails.
            RuleFor(model => model.ProjectName).Must(name => name == null || name.Length <= 50).WithMessage("Project name length should not be greater than 50");
            RuleFor(model => model.ClientName).Must(name => name == null || name.Length <= 50).WithMessage("Client name length should not be greater than 50");
        }

        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            // Neither argument is read. A missing user id fails the rule.
            return _siteToken.UserId != null;
        }

        public override ValidationResult IsSatisfiedby(Project entity)
        {
            return Validate(entity);
        }
    }
}
