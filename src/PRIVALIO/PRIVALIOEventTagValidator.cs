/*
 * IsSatisfiedby runs one rule, registered in the constructor, through the base class's Validate.
 * Its error is reported against ItemId, although ItemId's value is never read.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PRIVALIO;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PRIVALIO
{
    /// <summary>
    /// Checks only that a user is logged in. No field of the PRIVALIOEvent itself is checked.
    /// </summary>
    public class PRIVALIOEventTagValidator : ITagSpecificValidator<PRIVALIOEvent>
    {
        private readonly SecurityContext securityContext;

        public PRIVALIOEventTagValidator(SecurityContext securityContext)
        {
            this.securityContext = securityContext;

            RuleFor(p => p.ItemId).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsLoginUser).WithMessage("You are not LoggedIn user");
        }

        /// <summary>
        /// Passes for any non-null UserId, whatever the entity or its ItemId holds.
        /// </summary>
        private bool IsLoginUser(PRIVALIOEvent arg1, string arg2)
        {
            return securityContext.UserId != null;
        }

        public override ValidationResult IsSatisfiedby(PRIVALIOEvent entity)
        {
            return Validate(entity);
        }

    }
}
