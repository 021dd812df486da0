/*
 * Checks that a Connection joins a ProfileQuestionSection as parent to a ProfileQuestion as child.
 * Every rule sits inside a When guard on the entity's runtime type, so the validator accepts any
 * EntityBase. The rules require a logged-in user, a parent id the repository resolves to a
 * ProfileQuestionSection, and a child id it resolves to a ProfileQuestion. IsSatisfiedby runs
 * whichever rules apply and returns the result.
 */
using FluentValidation;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SmartCity;
using Dalsalix.Zalvalor.TagValidator;
using Dalsalix.Zalvalor.Infrastructure;


namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.SmartCity.AuditTools.Profile
{
    public class ProfileQuestionOfSection : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger zalvalorLogger;
        private readonly SecurityContext siteToken;
        public ProfileQuestionOfSection(IValidationRepository validationRepository, ISimpleLogger zalvalorLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.zalvalorLogger = zalvalorLogger;
            this.siteToken = siteToken;


            // The guard compares exact runtime types, so a subclass of Connection, or any other
            // entity, triggers none of the rules and returns a result with no errors.
            When(model => model.GetType() == typeof(Connection),
            () =>
            {
                // IsLoginUser ignores the selected ChildEntityID; the property only gives the
                // error somewhere to be attached. The three rules are independent, so both lookups
                // still run when this check fails.
                RuleFor(model => ((Connection)model).ChildEntityID)
                                            .Cascade(CascadeMode.StopOnFirstFailure)
                                            .Must(IsLoginUser).WithMessage("You are not LoggedIn user");

                RuleFor(model => (Connection)model)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ParentExist).WithMessage("There is no client site for this parent id (ProfileQuestion-Of-Section)");


                RuleFor(model => (Connection)model)
                   .Cascade(CascadeMode.StopOnFirstFailure)
                   .Must(ChildExist).WithMessage("There is no contact person for this child id (ProfileQuestion-Of-Section)");
            }
                    );
        }

        /// <summary>
        /// Fetches ChildEntityID under the "ProfileQuestion" type name and passes when the
        /// repository returns a non-null item. The cast to Connection is safe to use here only
        /// because the When guard has already confirmed the type.
        /// </summary>
        private bool ChildExist(EntityBase arg1)
        {
            Connection connection = arg1 as Connection;
            ProfileQuestion clientsite = (ProfileQuestion)validationRepository.GetFullItemById(connection.ChildEntityID,
                "ProfileQuestion",
                typeof(ProfileQuestion));
            if (clientsite != null)

                return true;
            else
                return false;
        }

        /// <summary>
        /// Passes when ParentEntityID resolves to a non-null "ProfileQuestionSection" item;
        /// otherwise the parent-id error is reported.
        /// </summary>
        private bool ParentExist(EntityBase arg1)
        {
            Connection connection = arg1 as Connection;
            ProfileQuestionSection clientsite = (ProfileQuestionSection)validationRepository.GetFullItemById(connection.ParentEntityID,
                "ProfileQuestionSection",
                typeof(ProfileQuestionSection));
            if (clientsite != null)

                return true;
            else
                return false;
        }

        private bool NotSameId(EntityBase arg1)
        {
            Connection connection = arg1 as Connection;
            return connection.ParentEntityID != connection.ChildEntityID;
        }


        /// <summary>
        /// Only the presence of a UserId in the security context decides the result; neither
        /// parameter is read.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return (siteToken.UserId != null);
        }

        /// <summary>
        /// Takes any EntityBase rather than a Connection, which is why the type guard above is
        /// needed. Validate evaluates each applicable rule and collects the failures.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(Entity.EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
