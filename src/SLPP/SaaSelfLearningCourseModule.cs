/*
 * Validates a Connection between a user and a course. The ChildEntityID must equal the current
 * user's id from the security context, and the ParentEntityID must name a Course whose category is
 * self-learning. Both rules are registered in the constructor and apply only when the runtime type
 * is exactly Connection. Each rule has its own cascade setting, so both run and one request can
 * report both messages.
 */
namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.SLPP
{

    using FluentValidation.Results;
    using Dalsalix.Zalvalor.Entity;
    using Dalsalix.Zalvalor.TagValidator;
    using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SAA;
    using Dalsalix.Zalvalor.Infrastructure;

    using FluentValidation;

    public class SaaSelfLearningCourseModule : ITagSpecificValidator
    {
        private readonly SecurityContext siteToken;
        private readonly ISimpleLogger zalvalorLogger;
        private readonly IValidationRepository validationRepository;

        public SaaSelfLearningCourseModule(IValidationRepository validationRepository, ISimpleLogger zalvalorLogger, SecurityContext siteToken)
        {
            this.siteToken = siteToken;
            this.zalvalorLogger = zalvalorLogger;
            this.validationRepository = validationRepository;

            When(model => model.GetType() == typeof(Connection), () =>
            {
                RuleFor(model => ((Connection)model).ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(isValidUserRequest)
                    .WithMessage("You are pretending to be a different user.");

                RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(isRequestedCourseSelfLearningCategory)
                    .WithMessage("The course you've requested isn't of a self-learning type.");

            });
        }

        private bool isRequestedCourseSelfLearningCategory(EntityBase arg1, string courseId)
        {
            var course = (Course)validationRepository.GetFullItemById(courseId, "Course", typeof(Course));

            // Fetches the course using the ParentEntityID value passed in as courseId. The
            // category must equal "self-learning" exactly, so "Self-Learning" fails.
            return course.CourseCategory == "self-learning";
        }


        private bool isValidUserRequest(EntityBase arg1, string userId)
        {
            var connection = arg1 as Connection;

            // Compares ChildEntityID ordinally with the caller's UserId and ignores the userId
            // argument, which carries the same value.
            return connection.ChildEntityID == siteToken.UserId;
        }


        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
