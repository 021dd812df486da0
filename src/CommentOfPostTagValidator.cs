/*
 * Checks a Connection that links a parent post to a comment post: the parent must be a Post tagged
 * "Post", and the child must be a Post tagged "Comment" and created by the user id in the security
 * context. No "Comment-Of-Post" connection may already join the two. The constructor registers the
 * rules once, and IsSatisfiedby runs them through FluentValidation's Validate. Each rule reads
 * from the validation repository, so one call can make up to four lookups.
 */
using FluentValidation;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;
using System.Linq;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators
{
    public class CommentOfPostTagValidator : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public CommentOfPostTagValidator(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;
            // Rules apply only when the runtime type is exactly Connection, so a subclass of
            // Connection or any other entity passes with no errors.
            When(model => model.GetType() == typeof(Connection), () =>
            {
                RuleFor(model => ((Connection) model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(BeAnExistingPost).WithMessage("Main Post Must exist with tag \"Post\"");
                RuleFor(model => ((Connection) model).ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(BeAnExistingPostWithCommentTag).WithMessage("Comment Post Must exist with tag \"Comment\"");
                // This rule is keyed on ChildEntityID, so its failure is reported against that
                // property. Its predicate takes the whole entity and compares the child post's
                // CreatedBy with the security context's UserId.
                RuleFor(model => ((Connection) model).ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(BeLoggedIn).WithMessage("Person Must Be logged in");
                RuleFor(model => ((Connection) model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(NotBeConnected).WithMessage("Connection already exists");
            });
        }

        private bool BeAnExistingPost(string parentEntityID)
        {
            var post = validationRepository.GetFullItemById(parentEntityID, "Post", typeof(Post)) as Post;
            // A missing post or null Tags fails the rule. Otherwise the tag must match "Post"
            // exactly, including case.
            return post != null && post.Tags != null && post.Tags.Contains("Post");
        }

        private bool BeAnExistingPostWithCommentTag(string parentEntityID)
        {
            var post = validationRepository.GetFullItemById(parentEntityID, "Post", typeof(Post)) as Post;
            return post != null && post.Tags != null && post.Tags.Contains("Comment");
        }

        private bool NotBeConnected(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;
            return
                !validationRepository.IsConnectionWithTagsExists(connection.ParentEntityName, connection.ParentEntityID,
                    connection.ChildEntityName, connection.ChildEntityID, new string[] {"Comment-Of-Post"});
        }

        private bool BeLoggedIn(EntityBase arg1, string arg)
        {
            var connection = arg1 as Connection;
            var post = validationRepository.GetFullItemById(connection.ChildEntityID, "Post", typeof(Post)) as Post;
            return post != null && post.CreatedBy.Equals(siteToken.UserId);
        }

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
