/*
 * Validates a Connection that links a post as parent to a person as child, as that post's owner.
 * The rules run only when the entity's runtime type is exactly Connection, so subclasses skip
 * them. Each rule reloads the records it needs through the validation repository and compares them
 * with each other or with the current user in the security context. IsSatisfiedby runs every rule
 * and returns the combined result.
 */
using FluentValidation;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;
using System.Linq;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators
{
    public class PostOwnerTagValidator : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public PostOwnerTagValidator(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            When(model => model.GetType() == typeof(Connection), () =>
            {
                RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(BeAnExistingPost).WithMessage("Post Must exist with tag \"Post\"");
                RuleFor(model => ((Connection)model).ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(BeAnExistingPerson).WithMessage("Person Must exist");
                // BeLoggedIn passes only when the person record was created by the current user,
                // so being signed in is not enough. A person that fails to load makes the rule
                // fail instead of throwing.
                RuleFor(model => ((Connection)model).ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(BeLoggedIn).WithMessage("Person Must Be logged in");

                // Each RuleFor is a separate rule, so a failure here does not stop the others. One
                // bad post ID can therefore produce several messages.
                RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(BeCreatedByPerson).WithMessage("Post is not found or post is not created by the refered person or post doesn't contain \"Post\" tag");
                RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(NotBeConnected).WithMessage("Connection already exists");
            });
        }
        private bool BeAnExistingPerson(string childEntityID)
        {
            return validationRepository.GetFullItemById(childEntityID, "Person", typeof(Person)) != null;
        }

        private bool BeAnExistingPost(string parentEntityID)
        {
            var post = (Post)validationRepository.GetFullItemById(parentEntityID, "Post", typeof(Post));
            return post != null && post.Tags != null && post.Tags.Contains("Post");
        }


        private bool NotBeConnected(EntityBase arg1, string arg2)
        {
            var connectionModel = arg1 as Connection;
            // A duplicate is only an existing connection with the same names and IDs that carries
            // the "Post-Owner" tag. The result is negated, so the rule passes when no such
            // connection is found.
            return !validationRepository.IsConnectionWithTagsExists(connectionModel.ParentEntityName, connectionModel.ParentEntityID, connectionModel.ChildEntityName, connectionModel.ChildEntityID, new string[] { "Post-Owner" });
        }

        private bool BeLoggedIn(EntityBase arg1, string arg)
        {
            var connectionModel = arg1 as Connection;
            var modal = (Person)validationRepository.GetFullItemById(connectionModel.ChildEntityID, "Person", typeof(Person));
            return modal != null && modal.CreatedBy.Equals(siteToken.UserId);
        }

        private bool BeCreatedByPerson(EntityBase entity, string postId)
        {
            var connectionModel = entity as Connection;
            var post = (Post)validationRepository.GetFullItemById(connectionModel.ParentEntityID, "Post", typeof(Post));
            var person = (Person)validationRepository.GetFullItemById(connectionModel.ChildEntityID, "Person", typeof(Person));
            // Ownership is judged by comparing who created the post with who created the person
            // record. Both records must load, and the post must still carry the "Post" tag.
            return post != null && person != null && post.CreatedBy.Equals(person.CreatedBy) && post.Tags != null && post.Tags.Contains("Post");
        }

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
