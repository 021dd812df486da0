using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.Entity;
using FluentValidation;
using Newtonsoft.Json;
using Dalsalix.Zalvalor.TagValidator;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SmartCity;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.SmartCity
{
    /// <summary>
    /// Validates a Connection whose parent must be a ReportInformation and whose child must be a
    /// PRIVALIO Organization, with the two ids different.
    /// </summary>
    public class ReportOfOrganizaiton : ITagSpecificValidator
    {
        /// <summary>
        /// _validationRepository
        /// </summary>
        private readonly IValidationRepository validationRepository;

        /// <summary>
        /// _ecapLogger
        /// </summary>
        private readonly ISimpleLogger ecapLogger;

        /// <summary>
        /// _siteToken
        /// </summary>
        private readonly Dalsalix.Zalvalor.Infrastructure.SecurityContext siteToken;

        /// <summary>
        /// _Custom .ctor method
        /// </summary>
        /// <param name="validationRepository"></param>
        /// <param name="ecapLogger"></param>
        /// <param name="siteToken"></param>
        public ReportOfOrganizaiton(IValidationRepository validationRepository, ISimpleLogger ecapLogger, Dalsalix.Zalvalor.Infrastructure.SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            // Only an exact Connection runtime type is checked. Other entities pass with an empty
            // result.
            When(model => model.GetType() == typeof(Connection), () =>
            {
                // The login test ignores the ChildEntityID it is attached to. The property only
                // labels the failure.
                RuleFor(model => (model as Connection).ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user");
                RuleFor(model => model as Connection).Cascade(CascadeMode.StopOnFirstFailure).Must(ParentReportInformationExist).WithMessage("There is no report information for this parent id");
                RuleFor(model => model as Connection).Cascade(CascadeMode.StopOnFirstFailure).Must(ChildOrganizationExist).WithMessage("There is no organization for this child id");
                // Each of these rules runs on its own, so a signed-out request still queries the
                // repository twice and can also fail here.
                RuleFor(model => model as Connection).Cascade(CascadeMode.StopOnFirstFailure).Must(NotSameId).WithMessage("Parent and child id are same");
            });
        }

        /// <summary>
        /// Parent Entity ID is exists or not
        /// </summary>
        /// <param name="arg1"></param>
        /// <returns></returns>
        private bool ParentReportInformationExist(EntityBase arg1)
        {
            Connection _Connection = arg1 as Connection;

            // The lookup uses the parent id with kind "ReportInformation". A record of another
            // type under that id throws at the cast.
            Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SmartCity.ReportInformation reportInformation = (Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SmartCity.ReportInformation)this.validationRepository.GetFullItemById(_Connection.ParentEntityID, "ReportInformation", typeof(Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SmartCity.ReportInformation));
            return reportInformation != null ? true : false;
        }

        /// <summary>
        /// Child Entity ID is exists or not
        /// </summary>
        /// <param name="arg1"></param>
        /// <returns></returns>
        private bool ChildOrganizationExist(EntityBase arg1)
        {
            Connection _Connection = arg1 as Connection;         

            // This is the same Organization lookup as in PersonOfOrganization, against the child
            // id.
            Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PRIVALIO.Organization organization = (Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PRIVALIO.Organization)this.validationRepository.GetFullItemById(_Connection.ChildEntityID, "Organization", typeof(Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PRIVALIO.Organization));
            return organization != null ? true : false;
        }

        /// <summary>
        /// Parent Entity ID and Child Entity ID are same
        /// </summary>
        /// <param name="arg1"></param>
        /// <returns></returns>
        private bool NotSameId(EntityBase arg1)
        {
            Connection _Connection = arg1 as Connection;

            // Two null ids are treated as equal and the rule fails.
            return _Connection.ParentEntityID == _Connection.ChildEntityID ? false : true;
        }

        /// <summary>
        /// IsNotNullOrEmpty
        /// </summary>
        /// <param name="arg"></param>
        /// <returns></returns>
        private bool IsNotNullOrEmpty(string arg)
        {
            return !string.IsNullOrEmpty(arg);
        }

        /// <summary>
        /// IsLoginUser
        /// </summary>
        /// <param name="arg1"></param>
        /// <param name="arg2"></param>
        /// <returns></returns>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            // Presence of any user id counts as signed in. Its value is not checked.
            return siteToken.UserId != null;
        }



        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return base.Validate(entity);
        }

    }
}
