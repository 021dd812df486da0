/*
 * Rejects a Connection whose ChildEntityID is not the current user's id from the security context.
 * IsSatisfiedby runs the rule registered in the constructor through Validate. The rule applies
 * only when the runtime type is exactly Connection, so entities of any other type produce no
 * errors.
 */
namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.SLPP
{
    using FluentValidation.Results;
    using Dalsalix.Zalvalor.Entity;
    using Dalsalix.Zalvalor.TagValidator;
    using Dalsalix.Zalvalor.Infrastructure;

    using FluentValidation;

    public class SAACourseFavourite : ITagSpecificValidator
    {
        private readonly SecurityContext siteToken;
        private readonly ISimpleLogger zalvalorLogger;
        private readonly IValidationRepository validationRepository;

        public SAACourseFavourite(IValidationRepository validationRepository, ISimpleLogger zalvalorLogger, SecurityContext siteToken)
        {
            this.siteToken = siteToken;
            this.zalvalorLogger = zalvalorLogger;
            this.validationRepository = validationRepository;

            When(model => model.GetType() == typeof(Connection), () =>
            {
                RuleFor(model => ((Connection)model).ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(isValidUserRequest)
                    .WithMessage("You are pretending to be a different user.");
            });
        }

        private bool isValidUserRequest(EntityBase arg1, string userId)
        {
            var connection = arg1 as Connection;

            // Reads ChildEntityID from the connection instead of the userId argument, which
            // carries the same value. The comparison is ordinal and case-sensitive, so "Abc" and
            // "abc" do not match and the rule fails.
            return connection.ChildEntityID == siteToken.UserId;
        }


        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
