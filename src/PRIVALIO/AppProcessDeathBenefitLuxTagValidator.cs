/*
 * Validates the death-benefit section of an entity. It reads four option flags, each with its own
 * text value, plus the several-lives-insured field, and checks each option's value only when that
 * option's flag is set. A failed rule adds a failure named after its field and the checks carry
 * on, so one call reports every problem at once. An empty list gives a passing FluentValidation
 * result.
 */
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow;
using System.Collections.Generic;
using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PRIVALIO
{
    public class AppProcessDeathBenefitLuxTagValidator : ITagSpecificValidator
    {
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            System.Collections.Generic.List<FluentValidation.Results.ValidationFailure> list = new System.Collections.Generic.List<FluentValidation.Results.ValidationFailure>();
        // Every value is read up front, before any rule runs, so the checks below only compare
        // local variables.
        bool r13= JsonHelpers.GetValue<bool>(entity, "DBChangeOfDeathBenefitOptionOne");
        bool r14= JsonHelpers.GetValue<bool>(entity, "DBChangeOfDeathBenefitOptionTwo");
        string r15= JsonHelpers.GetValue<string>(entity, "DBChangeOfDeathBenefitOptionTwoValue");
        bool r16= JsonHelpers.GetValue<bool>(entity, "DBChangeOfDeathBenefitOptionThree");
        string r17= JsonHelpers.GetValue<string>(entity, "DBChangeOfDeathBenefitOptionThreeValue");
        bool r18= JsonHelpers.GetValue<bool>(entity, "DBChangeOfDeathBenefitOptionFour");
        string r19= JsonHelpers.GetValue<string>(entity, "DBChangeOfDeathBenefitOptionFourValue");
        bool r20= JsonHelpers.GetValue<bool>(entity, "DBChangeOfDeathBenefitOptionFive");
        string r21= JsonHelpers.GetValue<string>(entity, "DBChangeOfDeathBenefitOptionFiveValue");
        string r22= JsonHelpers.GetValue<string>(entity, "DBSeveralLivesInsured");
        // Each flag gates its own value. With OptionTwo false, its value is never checked, so an
        // empty string passes. With it true, a null or empty value, or one that IsTextLengthValid
        // rejects, adds one failure.
        if (r14)
            {if (string.IsNullOrEmpty(r15) || !ValidatorHelpers.IsTextLengthValid(r15))
                {
                    // All failures carry the same message, so the property name is the only thing
                    // that tells callers which field failed.
                    list.Add(new FluentValidation.Results.ValidationFailure("DBChangeOfDeathBenefitOptionTwoValue", "Validation failed."));
                }
            }if (r16)
            {if (string.IsNullOrEmpty(r17) || !ValidatorHelpers.IsTextLengthValid(r17))
                {
                    list.Add(new FluentValidation.Results.ValidationFailure("DBChangeOfDeathBenefitOptionThreeValue", "Validation failed."));
                }
            }if (r18)
            {if (string.IsNullOrEmpty(r19) || !ValidatorHelpers.IsTextLengthValid(r19))
                {
                    list.Add(new FluentValidation.Results.ValidationFailure("DBChangeOfDeathBenefitOptionFourValue", "Validation failed."));
                }
            }if (r20)
            {if (string.IsNullOrEmpty(r21) || !ValidatorHelpers.IsTextLengthValid(r21))
                {
                    list.Add(new FluentValidation.Results.ValidationFailure("DBChangeOfDeathBenefitOptionFiveValue", "Validation failed."));
                }
            }if (string.IsNullOrEmpty(r22) || !ValidatorHelpers.IsTextLengthValid(r22))
            {
                // Unlike the option values, this field has no flag in front of it and is checked
                // on every call.
                list.Add(new FluentValidation.Results.ValidationFailure("DBSeveralLivesInsured", "Validation failed."));
            }
            // Example: OptionThree true with an empty value, plus an empty DBSeveralLivesInsured,
            // gives two failures in the order the checks run. With OptionThree false, only the
            // second failure remains.
            return new FluentValidation.Results.ValidationResult(list);

        }

    }
}
