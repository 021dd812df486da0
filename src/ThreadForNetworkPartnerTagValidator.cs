/*
 * Checks a Connection from a message thread (parent) to a person (child), for an entity of exactly
 * the Connection type. It uses one rule whose single check follows several repository links. The
 * check ties the thread to its support ticket and the logged-in user to their company. It passes
 * only when the ticket's NetworkPartnerId matches that company and the logged-in user created the
 * person. IsSatisfiedby runs the rule through Validate, and every failure path gives the same
 * message.
 */
using Dalsalix.Zalvalor.Infrastructure.Repository.Contracts;
using Dalsalix.Zalvalor.TagValidator;
using System;
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SAA;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.Security;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators
{
    public class ThreadForNetworkPartnerTagValidator : ITagSpecificValidator
    {

        //Add the dependency through "Constructor Injection" to use Repository or any dependency defined in Host.Configuration
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger zalvalorLogger;
        private readonly SecurityContext siteToken;

        public ThreadForNetworkPartnerTagValidator(IValidationRepository validationRepository, ISimpleLogger zalvalorLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.zalvalorLogger = zalvalorLogger;
            this.siteToken = siteToken;

            When(model => model.GetType() == typeof(Dalsalix.Zalvalor.Entity.Connection),
                () =>
                {
                    RuleFor(model => ((Connection)model).ParentEntityID)
                        .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(BeSatisfiedByBusiness)
                        .WithMessage("Refered person doesn't exist/is not created by the loggedin User OR Corresponding company failed to resolve OR Corresponding support-ticket failed to resolve OR networkpartnerId is empty in supportTicket OR networkpartnerId doesn't match with companyId");

                });

        }

        private bool BeSatisfiedByBusiness(EntityBase arg1, string arg2)
        {
            var messageThreadConnection = arg1 as Connection;
            var childPersonId = messageThreadConnection.ChildEntityID;

            // Finds the SupportTicket that is the parent of the thread through a
            // "SupportTicket-For-MessageThread" connection. If there is none, the check fails at
            // once and the later lookups are skipped.
            var supportTicketForMessageThreadConnection = (Connection)validationRepository.GetParent("MessageThread", messageThreadConnection.ParentEntityID, "SupportTicket", new[] { "SupportTicket-For-MessageThread" }, typeof(Connection));
            if (supportTicketForMessageThreadConnection == null)             
                return false;

            var supportTicket = (SupportTicket)validationRepository.GetFullItemById(supportTicketForMessageThreadConnection.ParentEntityID, "SupportTicket", typeof(SupportTicket));
            var person = (Person)validationRepository.GetFullItemById(childPersonId, "Person", typeof(Person));

            // Looks up the Company that is the parent of the logged-in user through a
            // "User-Of-NWP" connection, so the match below is made against the caller's own
            // company and not one named in the entity.
            var userOfNWPConnection = (Connection)validationRepository.GetParent("User", siteToken.UserId, "Company", new[] { "User-Of-NWP" }, typeof(Connection));
            if (userOfNWPConnection == null) return false;

            var company = (Company)validationRepository.GetFullItemById(userOfNWPConnection.ParentEntityID, "Company", typeof(Company));

            // Example: a ticket with NetworkPartnerId "c1" and a company with ItemId "c1" pass if
            // the current user created the person. A NetworkPartnerId of "c2", or an empty one,
            // fails.
            return (person != null && person.CreatedBy.Equals(siteToken.UserId) && company != null && supportTicket != null && supportTicket.NetworkPartnerId != null && !string.IsNullOrEmpty(supportTicket.NetworkPartnerId) && supportTicket.NetworkPartnerId.Equals(company.ItemId));

        }
        
        //Any External call of Validator instance by Client code will execute this function
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
