/*
 * Validates a Connection from a SupportTicket as parent to a ProjectBenifit as child by tying the
 * ticket to the current user's company. A single rule, active only when the runtime type is
 * exactly Connection, runs BeSatisfiedByBusiness, so every cause of failure shares one message.
 * IsSatisfiedby returns that result.
 */
using System;
using FluentValidation;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SAA;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators
{
    public class SupportTicketForBenefitTagValidator : ITagSpecificValidator
    {
        #region Ctors

        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public SupportTicketForBenefitTagValidator(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            When(model => model.GetType() == typeof(Connection), () =>
            {
                RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(BeSatisfiedByBusiness)
                    .WithMessage("SupportTicket not found OR ProjectBenifit not found OR User Company connection not found with tag UserOfNwp OR Company failed to resolve OR NetworkPartnerId in Support-ticket is null/empty or NetworkPartnerId doesn't match with CompanyId");
            });
        }
        #endregion

        #region Methods

        private bool BeSatisfiedByBusiness(EntityBase arg1, string arg2)
        {
            var connectionModel = arg1 as Connection;
            var supportTicket = (SupportTicket)validationRepository.GetFullItemById(connectionModel.ParentEntityID, "SupportTicket", typeof(SupportTicket));
            var benefit = (ProjectBenifit)validationRepository.GetFullItemById(connectionModel.ChildEntityID, "ProjectBenifit", typeof(ProjectBenifit));
            // The company is reached through a parent Company connection of the current user
            // tagged "User-Of-NWP". If there is none, the check fails at once, before the company
            // is loaded.
            var userToCompanyConnection = (Connection)validationRepository.GetParent("User", siteToken.UserId, "Company", new string[] { "User-Of-NWP" }, typeof(Connection));
            if (userToCompanyConnection == null) return false;
            var company = (Company)validationRepository.GetFullItemById(userToCompanyConnection.ParentEntityID, "Company", typeof(Company));
            // Example: a ticket NetworkPartnerId of "C1" and a company ItemId of "C1" pass. "C1"
            // against "c1" fails because string Equals is ordinal and case-sensitive. An empty or
            // null ID fails before any comparison.
            return (supportTicket != null && benefit != null && company != null && !string.IsNullOrEmpty(supportTicket.NetworkPartnerId) && supportTicket.NetworkPartnerId.Equals(company.ItemId));
        }
        #endregion

        #region Inherited Members

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }

        #endregion
    }
}
