/*
 * Checks a Connection before it links a ProfileQuestionsAnswer to a ProfileQuestion. The
 * constructor registers three independent rules: a logged-in user, a parent id that loads as a
 * ProfileQuestion, and a child id that loads as a ProfileQuestionsAnswer. IsSatisfiedby runs them
 * all via Validate, so each failing rule adds its own error. The repository lookups happen even
 * when the login check fails.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SmartCity;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.SmartCity.AuditTools.Profile
{
    public class ProfileAnswerOfProfileQuestion : TagValidator.ITagSpecificValidator<Connection>
    {
        private readonly TagValidator.IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public ProfileAnswerOfProfileQuestion(TagValidator.IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;
            RuleFor(model => model.ChildEntityID)
                .Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser)
                .WithMessage("You are not LoggedIn user");
            
            // Applied to the whole Connection so that ParentExist can read ParentEntityID. A
            // missing parent with an existing child yields just this one error.
            RuleFor(model => model)
                .Cascade(CascadeMode.StopOnFirstFailure).Must(ParentExist)
                .WithMessage("There is no ProfileQuestionsAnswer for this parent id(ProfileAnswer-Of-ProfileQuestion)");

            RuleFor(model => model)
                .Cascade(CascadeMode.StopOnFirstFailure).Must(ChildExist)
                .WithMessage("There is no ProfileQuestion for this child id(ProfileAnswer-Of-ProfileQuestion)");
        }

        private bool ChildExist(EntityBase arg1)
        {
            var newRelation = arg1 as Connection;
            // The repository is asked by id and type name. A null result makes the rule fail,
            // while a returned object of another type makes the explicit cast throw
            // InvalidCastException instead of failing the rule.
            var answer =
                (ProfileQuestionsAnswer) validationRepository.GetFullItemById(newRelation.ChildEntityID,
                    "ProfileQuestionsAnswer", typeof(ProfileQuestionsAnswer));

            return answer != null;
        }

        private bool ParentExist(EntityBase arg1)
        {
            var newRelation = arg1 as Connection;
            // Mirrors ChildExist, but looks up ParentEntityID under the ProfileQuestion type name
            // and casts the result to ProfileQuestion.
            var question =
                (ProfileQuestion) validationRepository.GetFullItemById(newRelation.ParentEntityID, "ProfileQuestion",
                    typeof(ProfileQuestion));

            return question != null;
        }

        private bool NotSameId(EntityBase arg1)
        {
            var newRelation = arg1 as Connection;
            return newRelation.ParentEntityID != newRelation.ChildEntityID;
        }

        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.UserId != null;
        }


        public override ValidationResult IsSatisfiedby(Connection entity)
        {
            return Validate(entity);
        }
    }
}
