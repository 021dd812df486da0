/*
 * Validates a Connection that places a business file, by child ID, in a user's wishlist, with the
 * user as parent. Rules are declared in the constructor and evaluated by IsSatisfiedby: the user
 * and the tagged business file must exist, the caller in the security context must be that user,
 * and the file must pass a HasAParent check. No wishlist connection may already join the two.
 */
using System;
using System.Linq;
using FluentValidation;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.Security;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.Prineria
{
    public class FileInUserWishlistTagValidator : ITagSpecificValidator
    {
        /// <summary>
        /// Shared by the existence, parent and duplicate rules, and each rule makes its own
        /// repository call.
        /// </summary>
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        /// <summary>
        /// Read only by BeLoggedIn, to identify the current caller.
        /// </summary>
        private readonly SecurityContext siteToken;

        public FileInUserWishlistTagValidator(IValidationRepository validationRepository, ISimpleLogger ecapLogger,
            SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            // Any entity whose runtime type is not exactly Connection skips all five rules and
            // validates with no errors.
            When(model => model.GetType() == typeof(Connection), () =>
            {
                RuleFor(model => ((Connection)model).ParentEntityID)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(BeAnExistingUser)
                    .WithMessage("User should be an existing one");

                RuleFor(model => ((Connection)model).ChildEntityID)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(BeAnExistingBusinessFile)
                    .WithMessage("BusinessFile Must exist with tag \"Business-File\"");

                RuleFor(model => ((Connection)model).ChildEntityID)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(BeLoggedIn)
                    .WithMessage("User Must Be logged in");

                // The rule is keyed on ParentEntityID, but HaveACorresPondingFile reads only the
                // connection's ChildEntityID.
                RuleFor(model => ((Connection)model).ParentEntityID)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(HaveACorresPondingFile)
                    .WithMessage("Business file does not have a corresponding file with tag \"Business-File-Of-File\"");

                RuleFor(model => ((Connection)model).ParentEntityID)
                  .Cascade(CascadeMode.StopOnFirstFailure)
                  .Must(NotBeConnected)
                  .WithMessage("Connection already exists");
            });
        }

        private bool BeAnExistingBusinessFile(string childEntityID)
        {
            var businessFile = (BusinessFile)validationRepository.GetFullItemById(childEntityID, "BusinessFile", typeof(BusinessFile));
            return (businessFile != null && businessFile.Tags != null && businessFile.Tags.Contains("Business-File"));
        }

        private bool BeAnExistingUser(string parentEntityID)
        {
            var user = validationRepository.GetFullItemById(parentEntityID, "User", typeof(User));
            return (user != null);
        }
        private bool NotBeConnected(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;

            // Only a connection tagged "File-In-User-Wishlist" between the same parent and child
            // makes this rule fail, because a true answer from the repository is negated.
            return !validationRepository.IsConnectionWithTagsExists(connection.ParentEntityName,
                connection.ParentEntityID, connection.ChildEntityName, connection.ChildEntityID, new[] { "File-In-User-Wishlist" });
        }

        private bool BeLoggedIn(EntityBase arg1, string arg)
        {
            var connection = arg1 as Connection;

            // connection is non-null here because the When guard admits only Connection, so the
            // result rests on ParentEntityID equalling siteToken.UserId.
            return connection != null && connection.ParentEntityID.Equals(siteToken.UserId);
        }

        private bool HaveACorresPondingFile(EntityBase entity, string postId)
        {
            var connection = entity as Connection;

            return validationRepository.HasAParent("BusinessFile", connection.ChildEntityID, "File", new[] { "Business-File-Of-File" });
        }

        /// <summary>
        /// Returns the base Validate result, and callers read its errors for the messages set
        /// above.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return base.Validate(entity);
        }
    }
}
