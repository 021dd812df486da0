/*
 * Checks that a Connection joins a ProfileQuestionSet as parent to a ProfileQuestionSection as
 * child. All rules sit under a When guard because IsSatisfiedby accepts any EntityBase. Once the
 * entity is confirmed to be exactly a Connection, three separate rules run. They require a user id
 * in the security context, a parent id the repository finds as a ProfileQuestionSet, and a child
 * id it finds as a ProfileQuestionSection.
 */
using FluentValidation;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SmartCity;
using Dalsalix.Zalvalor.TagValidator;
using Dalsalix.Zalvalor.Infrastructure;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.SmartCity.AuditTools.Profile
{
    public class ProfileQuestionSectionOfSet : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger zalvalorLogger;
        private readonly SecurityContext siteToken;
        public ProfileQuestionSectionOfSet(IValidationRepository validationRepository, ISimpleLogger zalvalorLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.zalvalorLogger = zalvalorLogger;
            this.siteToken = siteToken;


            // GetType() equality matches only Connection itself, not derived types. For any other
            // entity no rule runs, and the result is valid with an empty error list.
            When(model => model.GetType() == typeof(Connection),
            () =>
            {
                // The predicate ignores ChildEntityID, so the property only labels the error. The
                // rules are separate, so StopOnFirstFailure does not prevent the two repository
                // lookups from running when the user is not logged in.
                RuleFor(model => ((Connection)model).ChildEntityID)
                                            .Cascade(CascadeMode.StopOnFirstFailure)
                                            .Must(IsLoginUser).WithMessage("You are not LoggedIn user");

                RuleFor(model => (Connection)model)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ParentExist).WithMessage("There is no client site for this parent id (ProfileQuestionSectionOfSet)");


                RuleFor(model => (Connection)model)
                   .Cascade(CascadeMode.StopOnFirstFailure)
                   .Must(ChildExist).WithMessage("There is no contact person for this child id (ProfileQuestionSectionOfSet)");
            }
                    );
        }

        /// <summary>
        /// Looks up ChildEntityID with the "ProfileQuestionSection" type name; the check passes if
        /// the lookup returns anything non-null.
        /// </summary>
        private bool ChildExist(EntityBase arg1)
        {
            Connection connection = arg1 as Connection;
            ProfileQuestionSection clientsite = (ProfileQuestionSection)validationRepository.GetFullItemById(connection.ChildEntityID,
                "ProfileQuestionSection",
                typeof(ProfileQuestionSection));
            if (clientsite != null)

                return true;
            else
                return false;
        }

        /// <summary>
        /// Looks up ParentEntityID with the "ProfileQuestionSet" type name, following the same
        /// non-null rule. The `as` cast relies on the When guard having already matched Connection.
        /// </summary>
        private bool ParentExist(EntityBase arg1)
        {
            Connection connection = arg1 as Connection;
            ProfileQuestionSet clientsite = (ProfileQuestionSet)validationRepository.GetFullItemById(connection.ParentEntityID,
                "ProfileQuestionSet",
                typeof(ProfileQuestionSet));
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
        /// Neither parameter matters; the result is true exactly when the security context has a
        /// non-null UserId.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return (siteToken.UserId != null);
        }

        /// <summary>
        /// Accepts any EntityBase and runs all rules that the type guard admits. The returned
        /// result holds one error per failed rule.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(Entity.EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
