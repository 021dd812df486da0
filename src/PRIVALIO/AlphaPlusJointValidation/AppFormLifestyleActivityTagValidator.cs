/*
 * Length-checks the lifestyle answers of a joint application. IsSatisfiedby fetches each listed
 * field as a string and skips blank ones. It records a failure named after the field whenever
 * ValidatorHelpers.IsTextLengthValid rejects the value, and all failures are returned in one
 * ValidationResult.
 */
using Dalsalix.Zalvalor.Entity;
using System.Collections.Generic;
using Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow;
using FluentValidation.Results;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PRIVALIO.AlphaPlusJointValidation
{
    public class AppFormLifestyleActivityTagValidator : Dalsalix.Zalvalor.TagValidator.ITagSpecificValidator
    {
        /// <summary>
        /// Holds 24 names: three numbered entries (first, second, third) of four answers each for
        /// the first insured, then the same twelve with a 2ndInsured suffix for the second.
        /// </summary>
        private readonly string[] firstPolicyHolderTextFields =
           {
                "LIfirstAlphaPlusJointLifestyleCity",
                "LIfirstAlphaPlusJointLifestyleReason",
                "LIfirstAlphaPlusJointLifestyleIntended",
                "LIfirstAlphaPlusJointLifestyleFrequency",


                "LIsecondAlphaPlusJointLifestyleCity",
                "LIsecondAlphaPlusJointLifestyleReason",
                "LIsecondAlphaPlusJointLifestyleIntended",
                "LIsecondAlphaPlusJointLifestyleFrequency",


                "LIthirdAlphaPlusJointLifestyleCity",
                "LIthirdAlphaPlusJointLifestyleReason",
                "LIthirdAlphaPlusJointLifestyleIntended",
                "LIthirdAlphaPlusJointLifestyleFrequency",


                "LIfirstAlphaPlusJointLifestyleCity2ndInsured",
                "LIfirstAlphaPlusJointLifestyleReason2ndInsured",
                "LIfirstAlphaPlusJointLifestyleIntended2ndInsured",
                "LIfirstAlphaPlusJointLifestyleFrequency2ndInsured",

                "LIsecondAlphaPlusJointLifestyleCity2ndInsured",
                "LIsecondAlphaPlusJointLifestyleReason2ndInsured",
                "LIsecondAlphaPlusJointLifestyleIntended2ndInsured",
                "LIsecondAlphaPlusJointLifestyleFrequency2ndInsured",

                "LIthirdAlphaPlusJointLifestyleCity2ndInsured",
                "LIthirdAlphaPlusJointLifestyleReason2ndInsured",
                "LIthirdAlphaPlusJointLifestyleIntended2ndInsured",
                "LIthirdAlphaPlusJointLifestyleFrequency2ndInsured"
            };



        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            var validationResults = new List<ValidationFailure>();
            foreach (var item in firstPolicyHolderTextFields)
            {
                var value = JsonHelpers.GetValue<string>(entity, item);
                // Blank answers are skipped, so an unused entry adds no failure; only supplied
                // text is length-checked.
                if (!string.IsNullOrEmpty(value) && !ValidatorHelpers.IsTextLengthValid(value))
                {
                    // At most one failure per field, with the field name as property name.
                    validationResults.Add(new ValidationFailure(item, "Maximum character exceeded."));
                }
            }

            // With no failures the result holds no errors and counts as valid.
            return new ValidationResult(validationResults);
        }

    }
}
