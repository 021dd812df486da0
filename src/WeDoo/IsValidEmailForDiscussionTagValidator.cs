/*
 * Checks a Connection from a Discussion (parent) to a Comment (child) by requiring the comment's
 * email address to appear among the discussion's subscribers. The single rule applies only when
 * the runtime type is exactly Connection. It passes the whole Connection to IsEmailValid and
 * reports a failure with the message "COMMENT.INVALID_EMAIL".
 */
using System;
using System.Linq;
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.Alfred;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.WeDoo
{
    public class IsValidEmailForDiscussionTagValidator : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;
        public IsValidEmailForDiscussionTagValidator(IValidationRepository validationRepository,
                                                     ISimpleLogger ecapLogger,
                                                     SecurityContext siteToken)
        {

            this.validationRepository = validationRepository;

            this.ecapLogger = ecapLogger;

            this.siteToken = siteToken;

            When(model => model.GetType() == typeof(Entity.Connection), () =>
            {
                // The rule selects the entity itself rather than one property, so the predicate
                // can read both IDs at once.
                RuleFor(model => (Connection)model)
                    .Cascade(CascadeMode.Continue)
                    .Must(IsEmailValid).WithMessage("COMMENT.INVALID_EMAIL");
            });
        }
        private bool IsEmailValid(Connection arg)
        {
            var relatedDiscussion = (Discussion)this.validationRepository.GetFullItemById(arg.ParentEntityID,
                                                                                   "Discussion",
                                                                                   typeof(Discussion));
            var relatedComment = (Comment)this.validationRepository.GetFullItemById(arg.ChildEntityID,
                                                                               "Comment",
                                                                               typeof(Comment));

            // If either item is missing, the rule fails before the subscriber lookup is reached.
            if (relatedDiscussion == null || relatedComment == null)
            {
                return false;
            }
            // Contains on Subscribers decides membership, so the comment's Email must equal one of
            // the entries.
            return relatedDiscussion.Subscribers.Contains(relatedComment.Email);
        }
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return this.Validate(entity);
        }
    }
}
