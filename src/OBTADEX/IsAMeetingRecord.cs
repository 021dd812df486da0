/*
 * Checks that a CustomerResource comes from a signed-in user and is flagged as a meeting record,
 * and returns the FluentValidation result from IsSatisfiedby.
 */
using FluentValidation;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.OBTADEX;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.OBTADEX
{
    public class IsAMeetingRecord : ITagSpecificValidator<CustomerResource>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;
        public IsAMeetingRecord(IValidationRepository validationRepository, ISimpleLogger ecapLogger,SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;
            // The exact type comparison means instances of a derived type skip both rules and
            // pass.
            When(model => model.GetType() == typeof(CustomerResource), () =>
            {
                // The rule is attached to Name, but its outcome depends only on the security
                // context.
                RuleFor(model => model.Name).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not logged in user");
                RuleFor(p => p.IsMeetingRecord).Cascade(CascadeMode.StopOnFirstFailure).Must(x => x == true).WithMessage("MUST_BE_TRUE");
            });

        }


        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            // Both arguments are ignored, and a null UserId fails with the login message.
            return siteToken.UserId != null;
        }
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(CustomerResource entity)
        {
            // Runs both rules and returns their failures together.
            return Validate(entity);
        }
    }
}
