/*
 * Checks a new Connection that links a SupportTicket (parent) to a MessageThread (child) under the
 * tag "SupportTicket-For-MessageThread". The constructor registers four rules that apply only when
 * the entity's runtime type is exactly Connection, and IsSatisfiedby runs them through
 * FluentValidation and returns every failure together. Two rules load the ticket and the thread
 * and require that the user in the injected security context created both. A third rejects the
 * link if either side is already linked under that tag, and a fourth rejects an identical existing
 * connection.
 */
using System;
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.Alfred;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SAA;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.Security;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators
{
    public class SupportTicketForMessageThreadTagValidator : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;
        public SupportTicketForMessageThreadTagValidator(IValidationRepository validationRepository,
                                                         ISimpleLogger ecapLogger,
                                                         SecurityContext siteToken)
        {

            this.validationRepository = validationRepository;

            this.ecapLogger = ecapLogger;

            this.siteToken = siteToken;

            // GetType equality rather than "is" means a subclass of Connection skips all four
            // rules and gets a result with no errors; the casts inside the rules depend on this
            // guard.
            When(model => model.GetType() == typeof(Entity.Connection), () =>
            {
                // Each Must here uses the two-argument form: the first argument is the whole
                // entity being validated and the second is the selected property value, which the
                // predicates ignore in favour of reading the Connection directly.
                RuleFor(model => ((Connection)model).ParentEntityID)
                    .Cascade(CascadeMode.Continue)
                    .Must(BeAnExistingSupportTicketCreatedByLoggedInUser)
                    .WithMessage("Must Be An Existing SupportTicket CreatedBy LoggedIn User");
                RuleFor(model => ((Connection)model).ChildEntityID)
                    .Cascade(CascadeMode.Continue)
                    .Must(BeAnExistingMessageThreadCreatedByLoggedInUser)
                    .WithMessage("Must Be An Existing MessageThread CreatedBy LoggedIn User");
                // This is a second rule on ChildEntityID, so a thread that fails both checks
                // yields two separate errors for the same property.
                RuleFor(model => ((Connection)model).ChildEntityID)
                    .Cascade(CascadeMode.Continue)
                    .Must(BeOnetoOne).WithMessage("This connection should be one to one");
                RuleFor(model => ((Connection)model).ParentEntityID)
                    .Cascade(CascadeMode.Continue)
                    .Must(NotBeConnected).WithMessage("Connection already exists");
            });
        }

        /// <summary>
        /// Returns true only when the repository reports no SupportTicket parent for the thread and
        /// no MessageThread child for the ticket under the tag. For example, if ticket T1 already
        /// has thread M1 as its child, linking T1 to M2 fails.
        /// </summary>
        private bool BeOnetoOne(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;

            //if MessageThread has a parent what i am going to create
            var MessageThreadHasAParent = this.validationRepository.HasAParent("MessageThread", connection.ChildEntityID,"SupportTicket",
                                                                 new[] { "SupportTicket-For-MessageThread" });

            var SupportTicketHasAChild = this.validationRepository.HasAChild("SupportTicket", connection.ParentEntityID,"MessageThread",
                                                                new[] { "SupportTicket-For-MessageThread" });
            return !MessageThreadHasAParent && !SupportTicketHasAChild;
        }

        private bool BeAnExistingSupportTicketCreatedByLoggedInUser(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;

            var supporrticket = (Core.PrimaryEntities.SAA.SupportTicket)this.validationRepository.GetFullItemById(connection.ParentEntityID,"SupportTicket", typeof(Core.PrimaryEntities.SAA.SupportTicket));

            // A missing ticket fails instead of throwing because null is tested before CreatedBy
            // is read, and the creator must equal the current user's ID.
            return supporrticket != null && supporrticket.CreatedBy.Equals(this.siteToken.UserId);

        }

        private bool BeAnExistingMessageThreadCreatedByLoggedInUser(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;

            var messageThread = (Core.PrimaryEntities.SAA.MessageThread)this.validationRepository.GetFullItemById(connection.ChildEntityID,
                                                                     "MessageThread",
                                                                     typeof(Core.PrimaryEntities.SAA.MessageThread));

            return messageThread != null && messageThread.CreatedBy.Equals(this.siteToken.UserId);
        }

        /// <summary>
        /// Unlike BeOnetoOne, this passes the connection's own entity names through, so it matches
        /// only the exact parent and child pair already joined under the tag.
        /// </summary>
        private bool NotBeConnected(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;
            var exists = this.validationRepository.IsConnectionWithTagsExists(connection.ParentEntityName,
                                                                              connection.ParentEntityID,
                                                                              connection.ChildEntityName,
                                                                              connection.ChildEntityID,
                                                                                new[] { "SupportTicket-For-MessageThread" });
            return !exists;
        }

        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return this.Validate(entity);
        }
    }
}
