/*
 * Validates a Connection that grants a tune right, as child, to a user, as parent, by requiring
 * both to exist in the validation repository. The two rules are registered in the constructor
 * under an exact-type Connection guard. IsSatisfiedby evaluates them independently, so both
 * messages can appear together.
 */
using FluentValidation;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PrineRia;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.Security;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.Prineria
{
    public class UserTuneRight : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public UserTuneRight(IValidationRepository validationRepository, ISimpleLogger ecapLogger,
            SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            When(model => model.GetType() == typeof(Connection), () =>
            {
                // Only existence is checked; unlike the cart and wishlist validators, the user
                // need not match the current security context.
                RuleFor(model => ((Connection)model).ParentEntityID)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(BeAnExistingUser)
                    .WithMessage("User does not exist");

                RuleFor(model => ((Connection)model).ChildEntityID)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(BeAnExistingTuneRight)
                    .WithMessage("TuneRight does not exist");
            });
        }

        private bool BeAnExistingTuneRight(EntityBase connection, string tuneRightId)
        {
            var conn = connection as Connection;
            // Uses the connection's ChildEntityID rather than the tuneRightId argument, which
            // receives the same value because the rule is keyed on ChildEntityID.
            var tuneRight = validationRepository.GetFullItemById(conn.ChildEntityID, "TuneRight", typeof(TuneRight));

            return (tuneRight != null);
        }

        private bool BeAnExistingUser(EntityBase connection, string userId)
        {
            var conn = connection as Connection;
            // A non-null "User" lookup on the parent ID is the whole test.
            var user = validationRepository.GetFullItemById(conn.ParentEntityID, "User", typeof(User));

            return (user != null);
        }

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return base.Validate(entity);
        }
    }
}
