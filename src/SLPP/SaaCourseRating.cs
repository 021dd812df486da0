/*
 * Validates course ratings, choosing rules by the exact runtime type of the entity. For a
 * Connection, the first embedded JSON string is parsed and its Rating is recorded in
 * HasUserAlreadyRated, while the rule itself always passes. For a CourseRating, the rating must be
 * 1 to 5, and the user count may rise by at most one over the stored record. IsSatisfiedby runs
 * Validate, so only the block matching the entity's type applies.
 */
namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.SLPP
{
    using FluentValidation.Results;
    using Dalsalix.Zalvalor.Entity;
    using Dalsalix.Zalvalor.TagValidator;
    using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SAA;
    using Dalsalix.Zalvalor.Infrastructure;

    using FluentValidation;
    using Newtonsoft.Json;
    using System;

    public class SaaCourseRating : ITagSpecificValidator
    {
        private readonly SecurityContext siteToken;
        private readonly ISimpleLogger zalvalorLogger;
        private readonly IValidationRepository validationRepository;

        private bool HasUserAlreadyRated { get; set; }

        public SaaCourseRating(IValidationRepository validationRepository, ISimpleLogger zalvalorLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;

            // GetType equality matches Connection itself only, not its subclasses.
            When(model => model.GetType() == typeof(Connection), () =>
            {
                RuleFor(model => ((Connection)model).EmbededInfo).Cascade(CascadeMode.StopOnFirstFailure).Must(hasUserAlreadyRated)
                    .WithMessage("Validation Failed : You've already rated once, so can't increment count");
            });


            When(model => model.GetType() == typeof(CourseRating), () =>
            {
                RuleFor(model => ((CourseRating)model).RatingCount).Cascade(CascadeMode.StopOnFirstFailure).Must(isValidRating)
                .WithMessage("Validation Failed : Rating Must be a valid integer within 0 - 5.");

                RuleFor(model => ((CourseRating)model).UserCount).Cascade(CascadeMode.StopOnFirstFailure).Must(isValidUserCountUpdateRequest)
                .WithMessage("Validation Failed : You must increment the user count by one");
            });
        }

        private bool hasUserAlreadyRated(EntityBase arg1, string[] embededInfo)
        {
            var connection = arg1 as Connection;

            dynamic data = JsonConvert.DeserializeObject(connection.EmbededInfo[0]);

            // Any Rating above 0 sets the flag. The predicate returns true either way, so this
            // rule never fails.
            HasUserAlreadyRated = (int)data["Rating"] > 0;

            return true;
        }

        private bool isValidRating(EntityBase arg1, int rating)
        {
            // Accepts 1 through 5: a rating of 0 fails, 3 passes and 6 fails.
            return !(rating <= 0 || rating > 5);
        }


        //Main Validation : to disallow unauthorized rating bypassing
        private bool isValidUserCountUpdateRequest(EntityBase arg1, string userCount)
        {
            // The count to compare with is the saved rating's; a rating not saved yet counts from 0.
            var courseRating = validationRepository.GetFullItemById(arg1.ItemId, "CourseRating", typeof(CourseRating)) as CourseRating;

            // Convert.ToInt32 turns a null count, as for an unsaved rating, into 0. Non-numeric
            // text throws a FormatException.
            var existingUserCount = Convert.ToInt32(courseRating?.UserCount);
            var requestedUserCount = Convert.ToInt32(userCount);


            // Only a step of 0 or +1 passes. With 4 stored, a request of 5 gives 1 and passes, 6
            // gives 2 and fails, and 3 gives -1 and fails.
            switch (requestedUserCount - existingUserCount)
            {
                case 1: return true;
                case 0: return true;
                default: return false;
            }
        }

        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
