/*
 * Checks a Connection that links a User (parent) to a BusinessFile (child) against existing
 * connections tagged "File-In-User-Wishlist". Five rules apply only to entities whose runtime type
 * is exactly Connection. The user must exist and be the logged-in user, and the business file must
 * exist and carry the "Business-File" tag. The file must also have a File parent under
 * "Business-File-Of-File", and the same pair must not already be connected with the wishlist tag.
 * IsSatisfiedby returns all failures from one Validate call.
 */
using System.Linq;
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.Security;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.Template
{
    public class TBVTemplate : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;
        public TBVTemplate(IValidationRepository validationRepository, 
                                 ISimpleLogger ecapLogger,
                                 SecurityContext siteToken)
        {

            this.validationRepository = validationRepository;

            this.ecapLogger = ecapLogger;

            this.siteToken = siteToken;

            When(model => model.GetType() == typeof(Entity.Connection), () =>
            {
                // Single-argument Must predicates receive only the property value, which here is
                // the parent ID.
                RuleFor(model => ((Connection)model).ParentEntityID)
                    .Cascade(CascadeMode.Continue)
                    .Must(BeAnExistingUser).WithMessage("User should be an existing one");

                RuleFor(model => ((Connection)model).ChildEntityID)
                    .Cascade(CascadeMode.Continue)
                    .Must(BeAnExistingBusinessFile).WithMessage("BusinessFile Must exist with tag \"Business-File\"");

                // This rule is registered on ChildEntityID, so its failure is reported against
                // that property, while BeLoggedIn compares the ParentEntityID.
                RuleFor(model => ((Connection)model).ChildEntityID)
                    .Cascade(CascadeMode.Continue)
                    .Must(BeLoggedIn).WithMessage("User Must Be logged in");

                RuleFor(model => ((Connection)model).ParentEntityID)
                    .Cascade(CascadeMode.Continue)
                    .Must(HaveACorresPondingFile).WithMessage("Business file does not have a corresponding file with tag \"Business-File-Of-File\"");

                RuleFor(model => ((Connection)model).ParentEntityID)
                    .Cascade(CascadeMode.Continue)
                    .Must(NotBeConnected).WithMessage("Connection already exists");
            });
        }

        private bool BeAnExistingBusinessFile(string childEntityID)
        {
            var businessFile = (BusinessFile) this.validationRepository.GetFullItemById(childEntityID,
                                                                                        "BusinessFile",
                                                                                typeof (BusinessFile));
            // A file that exists but has null Tags, or has tags without an exact "Business-File"
            // entry, fails the rule.
            return businessFile != null
                   && businessFile.Tags!=null
                   && businessFile.Tags.Contains("Business-File");
        }

        private bool BeAnExistingUser(string parentEntityID)
        {
            // Only existence matters here, so the loaded item is not cast to User.
            var user = this.validationRepository.GetFullItemById(parentEntityID,
                                                                               "User",
                                                                       typeof(User));
            return user != null;
        }

        private bool NotBeConnected(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;

            // The result is negated, so an existing wishlist connection for this exact pair makes
            // the rule fail.
            return !this.validationRepository.IsConnectionWithTagsExists(connection.ParentEntityName,
                                                                            connection.ParentEntityID,
                                                                            connection.ChildEntityName,
                                                                            connection.ChildEntityID,
                                                                            new[] { "File-In-User-Wishlist" });
        }

        private bool BeLoggedIn(EntityBase arg1, string arg)
        {
            var connection = arg1 as Connection;

            // The parent must be the current user; a null connection returns false instead of
            // throwing.
            return connection != null && connection.ParentEntityID.Equals(this.siteToken.UserId);
        }

        private bool HaveACorresPondingFile(EntityBase entity, string postId)
        {
            var connection = entity as Connection;

            // Asks the repository whether the business file named by ChildEntityID has a File
            // parent under the "Business-File-Of-File" tag.
            return this.validationRepository.HasAParent("BusinessFile",connection.ChildEntityID,"File",new[] { "Business-File-Of-File" });
        }
 


        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return this.Validate(entity);
        }
    }
}
