/*
 * Checks a Connection that links a post to a person as the comment's owner. The parent must be an
 * existing Post carrying the "Comment" tag, and the child an existing Person whose CreatedBy is
 * the current user from the security context. The post's CreatedBy must also equal the person's
 * CreatedBy, and no Comment-Owner link may already exist. The constructor registers the rules, and
 * IsSatisfiedby evaluates them through Validate. The same post and person can be fetched from the
 * repository several times in one validation.
 */
using System.Linq;
using FluentValidation;
using Newtonsoft.Json;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators
{
    public class CommentOwnerTagValidator : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public CommentOwnerTagValidator(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;
            // Rules run only when the entity's runtime type is exactly Connection; anything else
            // validates with no errors.
            When(model => model.GetType() == typeof(Connection), () =>
            {
                // This rule only checks that the post exists. The tag check is done separately by
                // ContainPostOrCommentTag, so a missing post fails both rules and yields two
                // errors.
                RuleFor(model => ((Connection) model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(BeAnExistingPost).WithMessage("Post Must exist with \"Post\" or \"Comment\" tag");
                RuleFor(model => ((Connection)model).ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(BeAnExistingPerson).WithMessage("Person Must exist");
                RuleFor(model => ((Connection)model).ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(BeLoggedIn).WithMessage("Person Must Be logged in");
                RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ContainPostOrCommentTag)
                    .WithMessage("Post is not found or post is not created by the refered person or post doesn't contain \"Comment\" tag");
                RuleFor(model => ((Connection) model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(NotBeConnected).WithMessage("Connection already exists");
            });
        }

        private bool BeAnExistingPerson(string childEntityID)
        {
            Person person = validationRepository.GetFullItemById(childEntityID, "Person", typeof(Person)) as Person;
            return person != null;
        }

        private bool BeAnExistingPost(string parentEntityID)
        {
            Post post = validationRepository.GetFullItemById(parentEntityID, "Post", typeof(Post)) as Post;
            return post != null;
        }

        private bool ContainPostOrCommentTag(EntityBase entity, string arg2)
        {
            var conn = entity as Connection;
            Post post = validationRepository.GetFullItemById(conn.ParentEntityID, "Post", typeof(Post)) as Post;
            Person person = validationRepository.GetFullItemById(conn.ChildEntityID, "Person", typeof(Person)) as Person;
            // Ownership is matched by comparing the CreatedBy of both records, not their ids. For
            // example, a post and a person both created by "u1" pass only if the post also carries
            // "Comment"; a post tagged only "Post" fails.
            return post != null && person != null && post.CreatedBy.Equals(person.CreatedBy) && (post.Tags != null&&post.Tags.Contains("Comment"));
        }

        /// <summary>
        /// The duplicate check looks for an existing Comment-Owner connection between the same
        /// two records.
        /// </summary>
        private bool NotBeConnected(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;
            return !validationRepository.IsConnectionWithTagsExists(connection.ParentEntityName, connection.ParentEntityID,
                connection.ChildEntityName, connection.ChildEntityID, new[] {"Comment-Owner"});
        }

        private bool BeLoggedIn(EntityBase arg1, string arg)
        {
            var connection = arg1 as Connection;
            Person person =
                validationRepository.GetFullItemById(connection.ChildEntityID, "Person", typeof (Person)) as Person;
            // The person counts as the current user when its CreatedBy equals the security
            // context's UserId; a missing person fails.
            return person != null && person.CreatedBy.Equals(siteToken.UserId);
        }

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity); 
        }
    }
}
