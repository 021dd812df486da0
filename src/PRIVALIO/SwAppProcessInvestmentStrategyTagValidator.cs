/*
 * Checks the investment-strategy part of an entity against fixed form rules and reports every
 * broken rule in one pass. IsSatisfiedby reads each field through JsonHelpers and then runs the
 * checks in order. Choice fields must hold one of a few exact codes, and some choices make a
 * follow-up text field required. At least one asset class must be ticked, and each ticked class
 * needs whole-number minimum and maximum percentages from 0 to 100, with the minimum not above the
 * maximum. ParsePercentage feeds those checks, and every failure goes into one list returned as a
 * single ValidationResult.
 */
using FluentValidation.Results;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.TagValidator;
using System;
using System.Collections.Generic;
using System.Linq;
using Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PRIVALIO
{
    /// <summary>
    /// Holds no state, so each call to IsSatisfiedby works only on the entity it is given.
    /// </summary>
    public class SwAppProcessInvestmentStrategyTagValidator : ITagSpecificValidator
    {
        /// <summary>
        /// Overrides the tag validator entry point and never stops early: every rule is checked,
        /// and each broken one adds its own failure, so a caller can report all problems together.
        /// </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            // Each failure's property name is the field key, or several keys joined with hyphens
            // for a rule that spans fields; only the two allowed-value rules for wishes and
            // objective add an "AllowedValues" suffix.
            var failures = new List<ValidationFailure>();

            // Each key string is used both to read the entity and, below, as the failure name, so
            // renaming a key means changing it in both places.
            string InvestmentStrategyPolicyholderWishes = JsonHelpers.GetValue<string>(entity, "InvestmentStrategyPolicyholderWishes");
            string InvestmentStrategyInvestmentOBjective = JsonHelpers.GetValue<string>(entity, "InvestmentStrategyInvestmentOBjective");
            // The four asset flags are read as bool and only decide which percentage blocks run;
            // their percentages are read as strings and parsed later.
            bool IsInvestmentStrategyAssetCash = JsonHelpers.GetValue<bool>(entity, "IsInvestmentStrategyAssetCash");
            string InvestmentStrategyAssetCashMinPercentage = JsonHelpers.GetValue<string>(entity, "InvestmentStrategyAssetCashMinPercentage");
            string InvestmentStrategyAssetCashMaxPercentage = JsonHelpers.GetValue<string>(entity, "InvestmentStrategyAssetCashMaxPercentage");
            bool IsInvestmentStrategyAssetShare = JsonHelpers.GetValue<bool>(entity, "IsInvestmentStrategyAssetShare");
            string InvestmentStrategyAssetShareMinPercentage = JsonHelpers.GetValue<string>(entity, "InvestmentStrategyAssetShareMinPercentage");
            string InvestmentStrategyAssetShareMaxPercentage = JsonHelpers.GetValue<string>(entity, "InvestmentStrategyAssetShareMaxPercentage");
            bool IsInvestmentStrategyAssetBond = JsonHelpers.GetValue<bool>(entity, "IsInvestmentStrategyAssetBond");
            string InvestmentStrategyAssetBondMinPercentage = JsonHelpers.GetValue<string>(entity, "InvestmentStrategyAssetBondMinPercentage");
            string InvestmentStrategyAssetBondMaxPercentage = JsonHelpers.GetValue<string>(entity, "InvestmentStrategyAssetBondMaxPercentage");
            bool IsInvestmentStrategyAssetOther = JsonHelpers.GetValue<bool>(entity, "IsInvestmentStrategyAssetOther");
            // Despite its Is prefix this is a string, the free-text name of the other asset class,
            // and its failure key at the Other block keeps the same name.
            string IsInvestmentStrategyAssetOtherValue = JsonHelpers.GetValue<string>(entity, "IsInvestmentStrategyAssetOtherValue");
            string InvestmentStrategyAssetOtherMinPercentage = JsonHelpers.GetValue<string>(entity, "InvestmentStrategyAssetOtherMinPercentage");
            string InvestmentStrategyAssetOtherMaxPercentage = JsonHelpers.GetValue<string>(entity, "InvestmentStrategyAssetOtherMaxPercentage");
            string InvestmentStrategyRestrictions = JsonHelpers.GetValue<string>(entity, "InvestmentStrategyRestrictions");
            string InvestmentStrategyRestrictionsValue = JsonHelpers.GetValue<string>(entity, "InvestmentStrategyRestrictionsValue");
            string InvestmentStrategyFurtherInstructions = JsonHelpers.GetValue<string>(entity, "InvestmentStrategyFurtherInstructions");
            string InvestmentStrategyFurtherInstructionsValue = JsonHelpers.GetValue<string>(entity, "InvestmentStrategyFurtherInstructionsValue");
            string InvestmentStrategyPolicyholderRiskProfile = JsonHelpers.GetValue<string>(entity, "InvestmentStrategyPolicyholderRiskProfile");
            string InvestmentStrategyPolicyholderFit = JsonHelpers.GetValue<string>(entity, "InvestmentStrategyPolicyholderFit");

            // List.Contains compares strings exactly and case-sensitively and finds no match for
            // null, so a missing wishes value or "following" in lower case both fail.
            List<string> list1 = new List<string>()
            {
                "DENIED",
                "FOLLOWING"
            };

            if (!list1.Contains(InvestmentStrategyPolicyholderWishes))
            {
                failures.Add(new ValidationFailure("InvestmentStrategyPolicyholderWishesAllowedValues", "Validation failed."));
            }
            // The objective is only checked when the wishes are FOLLOWING; with DENIED, or with an
            // invalid wishes value, any objective is accepted without a failure of its own.
            if (InvestmentStrategyPolicyholderWishes == "FOLLOWING")
            {
                List<string> list2 = new List<string>()
                {
                    "CONSERVATIVE",
                    "BALANCED",
                    "DYNAMIC"
                };
                if (!list2.Contains(InvestmentStrategyInvestmentOBjective))
                {
                    failures.Add(new ValidationFailure("InvestmentStrategyInvestmentOBjectiveAllowedValues", "Validation failed."));
                }
            }

            // Requires at least one asset class to be ticked; with none ticked, one combined
            // failure is added, and no percentage block below runs.
            if (!IsInvestmentStrategyAssetCash && !IsInvestmentStrategyAssetShare && !IsInvestmentStrategyAssetBond && !IsInvestmentStrategyAssetOther)
            {
                failures.Add(new ValidationFailure("IsInvestmentStrategyAssetCash-IsInvestmentStrategyAssetShare-IsInvestmentStrategyAssetBond-IsInvestmentStrategyAssetOther", "Validation failed."));
            }
            if (IsInvestmentStrategyAssetCash)
            {
                // A null, empty or non-numeric percentage of a ticked asset class is read as -1, so
                // it fails the range check and adds a failure entry instead of ending validation.
                // The same holds for every asset class below.
                if (ParsePercentage(InvestmentStrategyAssetCashMinPercentage) > 100 || ParsePercentage(InvestmentStrategyAssetCashMinPercentage) < 0)
                {
                    failures.Add(new ValidationFailure("InvestmentStrategyAssetCashMinPercentage", "Validation failed."));
                }
                // Because unparsable text becomes -1, a bad value fails here as out of range, e.g.
                // max "abc" gives -1, which is below 0.
                if (ParsePercentage(InvestmentStrategyAssetCashMaxPercentage) > 100 || ParsePercentage(InvestmentStrategyAssetCashMaxPercentage) < 0)
                {
                    failures.Add(new ValidationFailure("InvestmentStrategyAssetCashMaxPercentage", "Validation failed."));
                }
                // Example: min "20" and max "10" give 20 > 10 and add the combined failure. With
                // min "30" and max "x", max parses to -1, so the rule above and this one both
                // fire, giving two failures for one bad field.
                if (ParsePercentage(InvestmentStrategyAssetCashMinPercentage) > ParsePercentage(InvestmentStrategyAssetCashMaxPercentage))
                {
                    failures.Add(new ValidationFailure("InvestmentStrategyAssetCashMinPercentage-InvestmentStrategyAssetCashMaxPercentage", "Validation failed."));
                }
            }
            // Same three checks as cash, applied to the share percentages with share-specific
            // failure names.
            if (IsInvestmentStrategyAssetShare)
            {
                if (ParsePercentage(InvestmentStrategyAssetShareMinPercentage) > 100 || ParsePercentage(InvestmentStrategyAssetShareMinPercentage) < 0)
                {
                    failures.Add(new ValidationFailure("InvestmentStrategyAssetShareMinPercentage", "Validation failed."));
                }
                if (ParsePercentage(InvestmentStrategyAssetShareMaxPercentage) > 100 || ParsePercentage(InvestmentStrategyAssetShareMaxPercentage) < 0)
                {
                    failures.Add(new ValidationFailure("InvestmentStrategyAssetShareMaxPercentage", "Validation failed."));
                }
                if (ParsePercentage(InvestmentStrategyAssetShareMinPercentage) > ParsePercentage(InvestmentStrategyAssetShareMaxPercentage))
                {
                    failures.Add(new ValidationFailure("InvestmentStrategyAssetShareMinPercentage-InvestmentStrategyAssetShareMaxPercentage", "Validation failed."));
                }
            }
            // Same three checks again for bonds; the min and max of each class are checked on
            // their own, and percentages of different classes are not added up or compared.
            if (IsInvestmentStrategyAssetBond)
            {
                if (ParsePercentage(InvestmentStrategyAssetBondMinPercentage) > 100 || ParsePercentage(InvestmentStrategyAssetBondMinPercentage) < 0)
                {
                    failures.Add(new ValidationFailure("InvestmentStrategyAssetBondMinPercentage", "Validation failed."));
                }
                if (ParsePercentage(InvestmentStrategyAssetBondMaxPercentage) > 100 || ParsePercentage(InvestmentStrategyAssetBondMaxPercentage) < 0)
                {
                    failures.Add(new ValidationFailure("InvestmentStrategyAssetBondMaxPercentage", "Validation failed."));
                }
                if (ParsePercentage(InvestmentStrategyAssetBondMinPercentage) > ParsePercentage(InvestmentStrategyAssetBondMaxPercentage))
                {
                    failures.Add(new ValidationFailure("InvestmentStrategyAssetBondMinPercentage-InvestmentStrategyAssetBondMaxPercentage", "Validation failed."));
                }
            }
            // Other is the only asset class that also needs descriptive text, checked before its
            // percentages.
            if (IsInvestmentStrategyAssetOther)
            {
                // Text must be non-empty and must pass IsTextLengthValid; either problem adds the
                // same single failure.
                if (String.IsNullOrEmpty(IsInvestmentStrategyAssetOtherValue) || !ValidatorHelpers.IsTextLengthValid(IsInvestmentStrategyAssetOtherValue))
                {
                    failures.Add(new ValidationFailure("IsInvestmentStrategyAssetOtherValue", "Validation failed."));
                }
                if (ParsePercentage(InvestmentStrategyAssetOtherMinPercentage) > 100 || ParsePercentage(InvestmentStrategyAssetOtherMinPercentage) < 0)
                {
                    failures.Add(new ValidationFailure("InvestmentStrategyAssetOtherMinPercentage", "Validation failed."));
                }
                if (ParsePercentage(InvestmentStrategyAssetOtherMaxPercentage) > 100 || ParsePercentage(InvestmentStrategyAssetOtherMaxPercentage) < 0)
                {
                    failures.Add(new ValidationFailure("InvestmentStrategyAssetOtherMaxPercentage", "Validation failed."));
                }
                if (ParsePercentage(InvestmentStrategyAssetOtherMinPercentage) > ParsePercentage(InvestmentStrategyAssetOtherMaxPercentage))
                {
                    failures.Add(new ValidationFailure("InvestmentStrategyAssetOtherMinPercentage-InvestmentStrategyAssetOtherMaxPercentage", "Validation failed."));
                }
            }

            // Restrictions must be exactly YES or NO; as with the earlier lists, null or other
            // casing fails.
            List<string> list3 = new List<string>()
            {
                "YES",
                "NO"
            };

            if (!list3.Contains(InvestmentStrategyRestrictions))
            {
                failures.Add(new ValidationFailure("InvestmentStrategyRestrictions", "Validation failed."));
            }
            // Only YES makes the restrictions text required; with NO or an invalid value the text
            // is not checked.
            if (InvestmentStrategyRestrictions == "YES")
            {
                if (String.IsNullOrEmpty(InvestmentStrategyRestrictionsValue) || !ValidatorHelpers.IsTextLengthValid(InvestmentStrategyRestrictionsValue))
                {
                    failures.Add(new ValidationFailure("InvestmentStrategyRestrictionsValue", "Validation failed."));
                }
            }

            // Further instructions follow the same YES/NO pattern as restrictions, with the text
            // required only for YES.
            List<string> list4 = new List<string>()
            {
                "YES",
                "NO"
            };

            if (!list4.Contains(InvestmentStrategyFurtherInstructions))
            {
                failures.Add(new ValidationFailure("InvestmentStrategyFurtherInstructions", "Validation failed."));
            }
            if (InvestmentStrategyFurtherInstructions == "YES")
            {
                if (String.IsNullOrEmpty(InvestmentStrategyFurtherInstructionsValue) || !ValidatorHelpers.IsTextLengthValid(InvestmentStrategyFurtherInstructionsValue))
                {
                    failures.Add(new ValidationFailure("InvestmentStrategyFurtherInstructionsValue", "Validation failed."));
                }
            }
            // The risk profile is required in every case as free text, with no list of allowed
            // values.
            if (String.IsNullOrEmpty(InvestmentStrategyPolicyholderRiskProfile) || !ValidatorHelpers.IsTextLengthValid(InvestmentStrategyPolicyholderRiskProfile))
            {
                failures.Add(new ValidationFailure("InvestmentStrategyPolicyholderRiskProfile", "Validation failed."));
            }

            List<string> list5 = new List<string>()
            {
                "YES",
                "NO"
            };

            // The fit answer must be YES or NO, and no follow-up field depends on it.
            if (!list5.Contains(InvestmentStrategyPolicyholderFit))
            {
                failures.Add(new ValidationFailure("InvestmentStrategyPolicyholderFit", "Validation failed."));
            }
            // With FluentValidation, an empty failures list gives a result whose IsValid is true;
            // otherwise the result carries every failure in the order the checks ran.
            return new ValidationResult(failures);
        }

        // Returns -1 for a value that is not a whole number, so it falls outside the 0-100 range.
        private static int ParsePercentage(string value)
        {
            int result;
            // int.TryParse accepts signs and surrounding whitespace, so " 50 " gives 50, but
            // "12.5", "50%", null and values beyond int range all give -1.
            return int.TryParse(value, out result) ? result : -1;
        }
    }
}
