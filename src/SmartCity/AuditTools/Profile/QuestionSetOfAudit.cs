/*
 * Checks that a Connection joins an Audit as parent to a ProfileQuestionSet as child. The
 * constructor registers three independent rules that run on every call with no type guard, because
 * the validator is typed to Connection. The caller must have a user id. ParentEntityID must
 * resolve in the validation repository to an Audit, and ChildEntityID must resolve to a
 * ProfileQuestionSet.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SmartCity;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.SmartCity.AuditTools.Profile
{
    public class QuestionSetOfAudit : ITagSpecificValidator<Connection>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger zalvalorLogger;
        private readonly SecurityContext siteToken;
        public QuestionSetOfAudit(IValidationRepository validationRepository, ISimpleLogger zalvalorLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.zalvalorLogger = zalvalorLogger;
            this.siteToken = siteToken;


            // The value of ChildEntityID is never used by IsLoginUser; selecting it only gives the
            // error message a property. The cascade mode affects only this one rule, so the parent
            // and child lookups still run after a login failure.
            RuleFor(model => ((Connection)model).ChildEntityID)
                            .Cascade(CascadeMode.StopOnFirstFailure)
                            .Must(IsLoginUser).WithMessage("You are not LoggedIn user (QuestionSetOfAudit)");

            RuleFor(model => (Connection)model)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ParentExist).WithMessage("There is no client site for this parent id (QuestionSetOfAudit)");


            RuleFor(model => (Connection)model)
               .Cascade(CascadeMode.StopOnFirstFailure)
               .Must(ChildExist).WithMessage("There is no auditor for this child id(QuestionSetOfAudit)");
        }

        /// <summary>
        /// Fetches ParentEntityID under the "Audit" type name and treats a non-null result as proof
        /// that the audit exists.
        /// </summary>
        private bool ParentExist(EntityBase arg1)
        {
            Connection connection = arg1 as Connection;
            Core.PrimaryEntities.SmartCity.Audit clientsite = (Core.PrimaryEntities.SmartCity.Audit)validationRepository.GetFullItemById(connection.ParentEntityID,
                "Audit",
                typeof(Core.PrimaryEntities.SmartCity.Audit));
            if (clientsite != null)

                return true;
            else
                return false;
        }

        /// <summary>
        /// Fetches ChildEntityID under the "ProfileQuestionSet" type name, and a null result fails
        /// the child rule. The `as` cast result is used directly, so the entity must be a
        /// Connection.
        /// </summary>
        private bool ChildExist(EntityBase arg1)
        {
            Connection connection = arg1 as Connection;
            ProfileQuestionSet clientsite = (ProfileQuestionSet)validationRepository.GetFullItemById(connection.ChildEntityID,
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
        /// Reads only the security context: the check passes when UserId is non-null, whatever the
        /// arguments are.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return (siteToken.UserId != null);
        }

        /// <summary>
        /// Runs all three rules through Validate. For example, a logged-in user with an unknown
        /// parent id gets one error and IsValid is false.
        /// </summary>
        public override ValidationResult IsSatisfiedby(Connection entity)
        {
            return Validate(entity);
        }

    }
}
