/*
 * Checks a Connection whose parent is a post and whose child is a person. For an entity of exactly
 * the Connection type, the constructor registers five rules, and IsSatisfiedby runs them through
 * Validate. Each rule loads what it needs through the validation repository by itself, so the post
 * and the person may be read several times in one call. All rules run even after one of them
 * fails.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.Infrastructure.Repository.Contracts;
using Dalsalix.Zalvalor.TagValidator;
using System;
using System.Linq;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators
{
    public class LikeOwnerTagValidator : ITagSpecificValidator
    {
        //Add the dependency through "Constructor Injection" to use Repository or any dependency defined in Host.Configuration
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger zalvalorLogger;
        private readonly SecurityContext siteToken;

        public LikeOwnerTagValidator(IValidationRepository validationRepository, ISimpleLogger zalvalorLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.zalvalorLogger = zalvalorLogger;
            this.siteToken = siteToken;
            //A specific model type LikeOwnerTagValidator is Designed, Among multiple simillar-type components
            When(model => model.GetType() == typeof(Dalsalix.Zalvalor.Entity.Connection),
                () =>
                {
                    // A missing post fails both this rule and the tag rule below, so the caller
                    // gets two messages for one cause. The same holds for a missing person in the
                    // two ChildEntityID rules.
                    RuleFor(model => ((Connection)model).ParentEntityID)
                        .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(BeAnExistingPost)
                        .WithMessage("Post Must exist with \"Post\" or \"Comment\" tag");

                    RuleFor(model => ((Connection)model).ChildEntityID)
                        .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(BeAnExistingPerson)
                        .WithMessage("Person Must exist");

                    RuleFor(model => ((Connection)model).ChildEntityID)
                        .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(BeLoggedIn)
                        .WithMessage("Person Must Be logged in");

                    RuleFor(model => ((Connection)model).ParentEntityID)
                        .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(ContainPostOrCommentTag)
                        .WithMessage("Post is not found or post doesn't contain \"Post\" tag or post doesn't contain \"Comment\" tag");

                    RuleFor(model => ((Connection)model).ParentEntityID)
                        .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(NotBeConnected)
                        .WithMessage("Connection already exists");
                });
        }
        /// <summary>
        /// Uses the single-argument Must form: it receives only the ChildEntityID value and passes
        /// when a Person item with that id can be loaded.
        /// </summary>
        private bool BeAnExistingPerson(string childEntityID)
        {
            var person = (Person)validationRepository.GetFullItemById(childEntityID, "Person", typeof(Person));
            return person != null;
        }

        private bool BeAnExistingPost(string parentEntityID)
        {
            var person = validationRepository.GetFullItemById(parentEntityID, "Post", typeof(Post));
            return person != null;
        }

        /// <summary>
        /// Passes only when the post loads, its Tags value is not null, and Tags contains "Post" or
        /// "Comment". A post whose Tags hold neither value fails.
        /// </summary>
        private bool ContainPostOrCommentTag(EntityBase entity, string arg2)
        {
            var connection = entity as Connection;
            var post = (Post)validationRepository.GetFullItemById(connection.ParentEntityID, "Post", typeof(Post));
            var person = (Person)validationRepository.GetFullItemById(connection.ChildEntityID, "Person", typeof(Person));
            return (post != null && post.Tags!=null &&  (post.Tags.Contains("Post") || post.Tags.Contains("Comment")));
        }

        /// <summary>
        /// Passes when the repository finds no connection that carries the "Like-Owner" tag between
        /// the same parent and child names and ids, so repeating the same connection fails.
        /// </summary>
        private bool NotBeConnected(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;
            return !validationRepository.IsConnectionWithTagsExists(connection.ParentEntityName, connection.ParentEntityID, connection.ChildEntityName, connection.ChildEntityID, new[] { "Like-Owner" });
        }

        private bool BeLoggedIn(EntityBase arg1, string arg)
        {
            
            var connection = arg1 as Connection;
            var person = (Person)validationRepository.GetFullItemById(connection.ChildEntityID, "Person", typeof(Person));

            // The person must exist, and its CreatedBy must equal the security context's user id.
            // Example: CreatedBy "u1" with UserId "u1" passes, and with UserId "u2" it fails.
            return (person != null && person.CreatedBy.Equals(siteToken.UserId));
        }

        //Any External call of Validator instance by Client code will execute this function
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
