/*
 * Validates any EntityBase, but applies rules only when the entity's runtime type is exactly
 * Connection; for every other type, Validate finds no active rule and returns a result with no
 * errors. For a Connection, three independent rules require a logged-in user, a parent id that
 * loads as a ProfileQuestionSection, and a child id that loads as a ProfileQuestionsAnswer.
 * IsSatisfiedby returns all their failures together.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SmartCity;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using ISimpleLogger = Dalsalix.Zalvalor.Infrastructure.ISimpleLogger;
using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.SmartCity.AuditTools.Profile
{
    public class ProfileAnswerOfProfileQuestionSection : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public ProfileAnswerOfProfileQuestionSection(IValidationRepository validationRepository,
            ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;
            
            // GetType() compares exact types, so an instance of a class derived from Connection
            // also skips every rule and passes.
            When(
                model => model.GetType() == typeof(Connection),
                () =>
                {
                    // The casts inside these lambdas rely on the When condition above; they run
                    // only after it has confirmed the type.
                    RuleFor(model => ((Connection) model).ChildEntityID)
                        .Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser)
                        .WithMessage("You are not LoggedIn user");
                    RuleFor(model => (Connection) model)
                        .Cascade(CascadeMode.StopOnFirstFailure).Must(ParentExist)
                        .WithMessage("There is no client site for this parent id (ProfileAnswerOfProfileQuestionSection)");

                    RuleFor(model => (Connection) model)
                        .Cascade(CascadeMode.StopOnFirstFailure).Must(ChildExist)
                        .WithMessage("There is no auditor for this child id (ProfileAnswerOfProfileQuestionSection)");
                }
            );
        }

        /// <summary>
        /// Looks up ParentEntityID under the ProfileQuestionSection type name. A null result fails
        /// the rule, while an object of another type would make the cast throw rather than return
        /// false.
        /// </summary>
        private bool ParentExist(EntityBase arg1)
        {
            var newRelation = arg1 as Connection;
            var question =
                (ProfileQuestionSection) validationRepository.GetFullItemById(newRelation.ParentEntityID,
                    "ProfileQuestionSection", typeof(ProfileQuestionSection));

            return question != null;
        }

        private bool ChildExist(EntityBase arg1)
        {
            // The as-cast yields a Connection because the When guard admits only that exact type.
            var newRelation = arg1 as Connection;
            var answer =
                (ProfileQuestionsAnswer) validationRepository.GetFullItemById(newRelation.ChildEntityID,
                    "ProfileQuestionsAnswer", typeof(ProfileQuestionsAnswer));

            return answer != null;
        }


        private bool NotSameId(EntityBase arg1)
        {
            var newRelation = arg1 as Connection;
            return newRelation.ParentEntityID != newRelation.ChildEntityID;
        }

        private bool IsNotNullOrEmpty(string arg)
        {
            return !string.IsNullOrEmpty(arg);
        }

        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.UserId != null;
        }

        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
