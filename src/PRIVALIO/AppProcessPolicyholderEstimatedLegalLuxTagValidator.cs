/*
 * Checks one entity's KYC and estimated-wealth answers and returns every field that is missing or
 * fails the shared text or date checks. All values are read from the entity by key first, and then
 * a flat run of independent checks uses them. A field is checked either always, or only when a
 * yes/no flag or an exact string value on another field calls for it. No check stops the others,
 * so one call reports every failing field in the order the checks appear. Each failure is keyed by
 * the same name used to read the value, so callers can map it back to the input field.
 */
using System;
using System.Collections.Generic;

using FluentValidation.Results;

using Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.TagValidator;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PRIVALIO
{
    /// <summary>
    /// A tag-specific validator with no fields and no state of its own, so one instance can be
    /// reused across entities. All of its behaviour is in the single override below.
    /// </summary>
    public class AppProcessPolicyholderEstimatedLegalLuxTagValidator : ITagSpecificValidator
    {
        /// <summary>
        /// Builds one list of failures and never returns early, so the result reflects every rule
        /// at once. An empty list gives a FluentValidation result whose IsValid is true, and any
        /// added failure makes it false. The entity is only read here, never changed.
        /// </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            // Collects the failures in check order. The checks below only add to it, so the same
            // field name is never added twice.
            var _errors = new List<ValidationFailure>();

            #region variable declarations

            // Every value is read once, up front, so later checks can use one field's value as the
            // condition for another without reading it again. Bool and DateTime reads give value
            // types, so they have no null state to test. Only the string reads are tested with
            // IsNullOrEmpty below.
            var _KYCInformationPolicyholder = JsonHelpers.GetValue<bool>(entity, "KYCInformationPolicyholder");
            var _KYCInformationBeneficialOwner = JsonHelpers.GetValue<bool>(entity, "KYCInformationBeneficialOwner");
            var _CompanyActivityActivity = JsonHelpers.GetValue<string>(entity, "CompanyActivityActivity");
            var _CompanyActivityTurnover = JsonHelpers.GetValue<string>(entity, "CompanyActivityTurnover");
            var _CompanyActivityNumberOfEmployees = JsonHelpers.GetValue<string>(entity, "CompanyActivityNumberOfEmployees");
            var _CompanyActivityPrincipalShareholders = JsonHelpers.GetValue<string>(entity, "CompanyActivityPrincipalShareholders");
            var _PEEstimatedTotalPropertyAssets = JsonHelpers.GetValue<string>(entity, "PEEstimatedTotalPropertyAssets");
            // Each Is-prefixed flag from here down pairs with the string read on the next line.
            // The flag decides whether that string is required.
            var _IsPERealStatePercentage = JsonHelpers.GetValue<bool>(entity, "IsPERealStatePercentage");
            var _PERealStatePercentage = JsonHelpers.GetValue<string>(entity, "PERealStatePercentage");
            var _IsPEFixedAssetsPercentage = JsonHelpers.GetValue<bool>(entity, "IsPEFixedAssetsPercentage");
            var _PEFixedAssetsPercentage = JsonHelpers.GetValue<string>(entity, "PEFixedAssetsPercentage");
            var _IsPEFinancialAssetsPercentage = JsonHelpers.GetValue<bool>(entity, "IsPEFinancialAssetsPercentage");
            var _PEFinancialAssetsPercentage = JsonHelpers.GetValue<string>(entity, "PEFinancialAssetsPercentage");
            var _IsPELiquiditiesPercentage = JsonHelpers.GetValue<bool>(entity, "IsPELiquiditiesPercentage");
            var _PELiquiditiesPercentage = JsonHelpers.GetValue<string>(entity, "PELiquiditiesPercentage");
            // This one flag is later used to require two strings, both PEOthersPercentageValue and
            // PEOthersPercentage.
            var _IsPEOthersPercentageValue = JsonHelpers.GetValue<bool>(entity, "IsPEOthersPercentageValue");
            var _PEOthersPercentageValue = JsonHelpers.GetValue<string>(entity, "PEOthersPercentageValue");
            var _PEOthersPercentage = JsonHelpers.GetValue<string>(entity, "PEOthersPercentage");
            var _PEApproximateNetAnnualGlobalIncome = JsonHelpers.GetValue<string>(entity, "PEApproximateNetAnnualGlobalIncome");
            var _PEApproximateNetAnnualGlobalIncomeAmount = JsonHelpers.GetValue<string>(entity, "PEApproximateNetAnnualGlobalIncomeAmount");
            var _PECountryOfFundOrigin = JsonHelpers.GetValue<string>(entity, "PECountryOfFundOrigin");
            var _PEOperationalActivities = JsonHelpers.GetValue<bool>(entity, "PEOperationalActivities");
            var _PEOperationalActivitiesValue = JsonHelpers.GetValue<string>(entity, "PEOperationalActivitiesValue");
            var _PECapitalContributions = JsonHelpers.GetValue<bool>(entity, "PECapitalContributions");
            var _PECapitalContributionsValue = JsonHelpers.GetValue<string>(entity, "PECapitalContributionsValue");
            var _PEPassiveActivities = JsonHelpers.GetValue<bool>(entity, "PEPassiveActivities");
            var _PEPassiveActivitiesValue = JsonHelpers.GetValue<string>(entity, "PEPassiveActivitiesValue");
            var _PEEconomicFundOther = JsonHelpers.GetValue<bool>(entity, "PEEconomicFundOther");
            var _PEEconomicFundOtherValue = JsonHelpers.GetValue<string>(entity, "PEEconomicFundOtherValue");
            var _PEbankTransfer = JsonHelpers.GetValue<bool>(entity, "PEbankTransfer");
            var _PENameAndCountryOfEstablishmentOfBank = JsonHelpers.GetValue<string>(entity, "PENameAndCountryOfEstablishmentOfBank");
            var _PENameAndCountryOfEstablishmentForBankTransfer = JsonHelpers.GetValue<string>(entity, "PENameAndCountryOfEstablishmentForBankTransfer");
            var _PEAccountHolderType = JsonHelpers.GetValue<string>(entity, "PEAccountHolderType");
            var _PEsurnamesCorporateNameOther = JsonHelpers.GetValue<string>(entity, "PEsurnamesCorporateNameOther");
            var _PEfirstNameOther = JsonHelpers.GetValue<string>(entity, "PEfirstNameOther");
            // Read as DateTime rather than string, so its checks below go through IsValidDate
            // instead of IsNullOrEmpty.
            var _PEDateOfBirthOrIncorporationOther = JsonHelpers.GetValue<DateTime>(entity, "PEDateOfBirthOrIncorporationOther");
            var _PEStreetNameOrNumberOther = JsonHelpers.GetValue<string>(entity, "PEStreetNameOrNumberOther");
            var _PEPostCodeAndTownOther = JsonHelpers.GetValue<string>(entity, "PEPostCodeAndTownOther");
            var _PEcountryOther = JsonHelpers.GetValue<string>(entity, "PEcountryOther");
            var _PERelationshipToThePolicyholder = JsonHelpers.GetValue<string>(entity, "PERelationshipToThePolicyholder");
            var _KYCPoliticallyExposedPerson = JsonHelpers.GetValue<string>(entity, "KYCPoliticallyExposedPerson");
            var _KYCPoliticallyExposedPersonDuration = JsonHelpers.GetValue<string>(entity, "KYCPoliticallyExposedPersonDuration");
            var _KYCPoliticallyExposedPersonCountry = JsonHelpers.GetValue<string>(entity, "KYCPoliticallyExposedPersonCountry");
            var _KYCPoliticallyExposedPersonOrganisation = JsonHelpers.GetValue<string>(entity, "KYCPoliticallyExposedPersonOrganisation");
            var _KYCPoliticallyExposedPersonFirstName = JsonHelpers.GetValue<string>(entity, "KYCPoliticallyExposedPersonFirstName");
            var _KYCPoliticallyExposedPersondateOfBirth = JsonHelpers.GetValue<DateTime>(entity, "KYCPoliticallyExposedPersondateOfBirth");
            var _KYCPoliticallyExposedPersonNationality = JsonHelpers.GetValue<string>(entity, "KYCPoliticallyExposedPersonNationality");
            var _KYCPoliticallyExposedPersonRelationship = JsonHelpers.GetValue<string>(entity, "KYCPoliticallyExposedPersonRelationship");

            #endregion

            // The four company-activity fields are required if either KYC flag is set. With the
            // policyholder flag false and the beneficial-owner flag true, all four are still
            // checked. With both false, none are checked and none can fail.
            if (_KYCInformationPolicyholder || _KYCInformationBeneficialOwner)
            {
                // Same two-part test as most checks below: a null or empty string fails at once,
                // and a non-empty one must also pass the shared length check. Either outcome adds
                // one failure under the field's key.
                if (string.IsNullOrEmpty(_CompanyActivityActivity) || !ValidatorHelpers.IsTextLengthValid(_CompanyActivityActivity))
                {
                    _errors.Add(new ValidationFailure("CompanyActivityActivity", "Validation failed."));
                }
            }
            // The KYC condition is tested again for each field. Each field's check stands alone,
            // so adding or removing one does not affect the others.
            if (_KYCInformationPolicyholder || _KYCInformationBeneficialOwner)
            {
                if (string.IsNullOrEmpty(_CompanyActivityTurnover) || !ValidatorHelpers.IsTextLengthValid(_CompanyActivityTurnover))
                {
                    _errors.Add(new ValidationFailure("CompanyActivityTurnover", "Validation failed."));
                }
            }
            if (_KYCInformationPolicyholder || _KYCInformationBeneficialOwner)
            {
                if (string.IsNullOrEmpty(_CompanyActivityNumberOfEmployees) || !ValidatorHelpers.IsTextLengthValid(_CompanyActivityNumberOfEmployees))
                {
                    _errors.Add(new ValidationFailure("CompanyActivityNumberOfEmployees", "Validation failed."));
                }
            }
            if (_KYCInformationPolicyholder || _KYCInformationBeneficialOwner)
            {
                if (string.IsNullOrEmpty(_CompanyActivityPrincipalShareholders) || !ValidatorHelpers.IsTextLengthValid(_CompanyActivityPrincipalShareholders))
                {
                    _errors.Add(new ValidationFailure("CompanyActivityPrincipalShareholders", "Validation failed."));
                }
            }

            // Always required, with no condition. An entity with no estimated assets answer always
            // gets this failure.
            if (string.IsNullOrEmpty(_PEEstimatedTotalPropertyAssets) || !ValidatorHelpers.IsTextLengthValid(_PEEstimatedTotalPropertyAssets))
            {
                _errors.Add(new ValidationFailure("PEEstimatedTotalPropertyAssets", "Validation failed."));
            }
            // Each of the four asset-type flags gates its own percentage string. If a flag is
            // false, that percentage is not checked at all, even if it holds a value.
            if ((_IsPERealStatePercentage))
            {
                if (string.IsNullOrEmpty(_PERealStatePercentage) || !ValidatorHelpers.IsTextLengthValid(_PERealStatePercentage))
                {
                    _errors.Add(new ValidationFailure("PERealStatePercentage", "Validation failed."));
                }
            }
            if ((_IsPEFixedAssetsPercentage))
            {
                if (string.IsNullOrEmpty(_PEFixedAssetsPercentage) || !ValidatorHelpers.IsTextLengthValid(_PEFixedAssetsPercentage))
                {
                    _errors.Add(new ValidationFailure("PEFixedAssetsPercentage", "Validation failed."));
                }
            }
            if ((_IsPEFinancialAssetsPercentage))
            {
                if (string.IsNullOrEmpty(_PEFinancialAssetsPercentage) || !ValidatorHelpers.IsTextLengthValid(_PEFinancialAssetsPercentage))
                {
                    _errors.Add(new ValidationFailure("PEFinancialAssetsPercentage", "Validation failed."));
                }
            }
            if ((_IsPELiquiditiesPercentage))
            {
                if (string.IsNullOrEmpty(_PELiquiditiesPercentage) || !ValidatorHelpers.IsTextLengthValid(_PELiquiditiesPercentage))
                {
                    _errors.Add(new ValidationFailure("PELiquiditiesPercentage", "Validation failed."));
                }
            }
            // This check and the next are both gated by IsPEOthersPercentageValue. Setting that
            // flag with neither string filled in gives two failures.
            if ((_IsPEOthersPercentageValue))
            {
                if (string.IsNullOrEmpty(_PEOthersPercentageValue) || !ValidatorHelpers.IsTextLengthValid(_PEOthersPercentageValue))
                {
                    _errors.Add(new ValidationFailure("PEOthersPercentageValue", "Validation failed."));
                }
            }
            if ((_IsPEOthersPercentageValue))
            {
                if (string.IsNullOrEmpty(_PEOthersPercentage) || !ValidatorHelpers.IsTextLengthValid(_PEOthersPercentage))
                {
                    _errors.Add(new ValidationFailure("PEOthersPercentage", "Validation failed."));
                }
            }

            // The income bracket is always required. It also drives the next check, so it must be
            // read before that check can use it.
            if (string.IsNullOrEmpty(_PEApproximateNetAnnualGlobalIncome) || !ValidatorHelpers.IsTextLengthValid(_PEApproximateNetAnnualGlobalIncome))
            {
                _errors.Add(new ValidationFailure("PEApproximateNetAnnualGlobalIncome", "Validation failed."));
            }

            // Exact, case-sensitive comparison. Only that bracket value makes the amount required.
            // When the bracket is null or empty, this comparison is false, so the earlier failure
            // is the only one reported for income and the amount is not checked.
            if (_PEApproximateNetAnnualGlobalIncome == "EUR_GREATER_THAN_150000")
            {
                if (string.IsNullOrEmpty(_PEApproximateNetAnnualGlobalIncomeAmount) || !ValidatorHelpers.IsTextLengthValid(_PEApproximateNetAnnualGlobalIncomeAmount))
                {
                    _errors.Add(new ValidationFailure("PEApproximateNetAnnualGlobalIncomeAmount", "Validation failed."));
                }
            }

            // The country of fund origin is always required, whatever the fund-source flags say.
            if (string.IsNullOrEmpty(_PECountryOfFundOrigin) || !ValidatorHelpers.IsTextLengthValid(_PECountryOfFundOrigin))
            {
                _errors.Add(new ValidationFailure("PECountryOfFundOrigin", "Validation failed."));
            }
            // The four fund-source flags each gate only their own value string. Any number of them
            // can be set at once, and each set flag is checked on its own.
            if ((_PEOperationalActivities))
            {
                if (string.IsNullOrEmpty(_PEOperationalActivitiesValue) || !ValidatorHelpers.IsTextLengthValid(_PEOperationalActivitiesValue))
                {
                    _errors.Add(new ValidationFailure("PEOperationalActivitiesValue", "Validation failed."));
                }
            }
            if ((_PECapitalContributions))
            {
                if (string.IsNullOrEmpty(_PECapitalContributionsValue) || !ValidatorHelpers.IsTextLengthValid(_PECapitalContributionsValue))
                {
                    _errors.Add(new ValidationFailure("PECapitalContributionsValue", "Validation failed."));
                }
            }
            if ((_PEPassiveActivities))
            {
                if (string.IsNullOrEmpty(_PEPassiveActivitiesValue) || !ValidatorHelpers.IsTextLengthValid(_PEPassiveActivitiesValue))
                {
                    _errors.Add(new ValidationFailure("PEPassiveActivitiesValue", "Validation failed."));
                }
            }
            if ((_PEEconomicFundOther))
            {
                if (string.IsNullOrEmpty(_PEEconomicFundOtherValue) || !ValidatorHelpers.IsTextLengthValid(_PEEconomicFundOtherValue))
                {
                    _errors.Add(new ValidationFailure("PEEconomicFundOtherValue", "Validation failed."));
                }
            }
            // A bank transfer makes three fields required: the bank's name and country, the
            // transfer's name and country, and the account holder type.
            if ((_PEbankTransfer))
            {
                if (string.IsNullOrEmpty(_PENameAndCountryOfEstablishmentOfBank) || !ValidatorHelpers.IsTextLengthValid(_PENameAndCountryOfEstablishmentOfBank))
                {
                    _errors.Add(new ValidationFailure("PENameAndCountryOfEstablishmentOfBank", "Validation failed."));
                }
            }
            if ((_PEbankTransfer))
            {
                if (string.IsNullOrEmpty(_PENameAndCountryOfEstablishmentForBankTransfer) || !ValidatorHelpers.IsTextLengthValid(_PENameAndCountryOfEstablishmentForBankTransfer))
                {
                    _errors.Add(new ValidationFailure("PENameAndCountryOfEstablishmentForBankTransfer", "Validation failed."));
                }
            }
            // If the bank-transfer flag is set but the account holder type is empty, this check
            // fails. The seven mutual-account checks below are then skipped, because an empty
            // value never equals the literal they compare against.
            if ((_PEbankTransfer))
            {
                if (string.IsNullOrEmpty(_PEAccountHolderType) || !ValidatorHelpers.IsTextLengthValid(_PEAccountHolderType))
                {
                    _errors.Add(new ValidationFailure("PEAccountHolderType", "Validation failed."));
                }
            }
            // The repeated flag test makes no difference: the condition holds only when bank
            // transfer is set and the account holder type is exactly MutualAccount. With both
            // true, up to ten failures can come from the bank-transfer section, three above and
            // seven here. A value such as mutualaccount in other letter case does not match, so
            // none of the seven run.
            if ((_PEbankTransfer && (_PEbankTransfer && _PEAccountHolderType == "MutualAccount")))
            {
                if (string.IsNullOrEmpty(_PEsurnamesCorporateNameOther) || !ValidatorHelpers.IsTextLengthValid(_PEsurnamesCorporateNameOther))
                {
                    _errors.Add(new ValidationFailure("PEsurnamesCorporateNameOther", "Validation failed."));
                }
            }
            if ((_PEbankTransfer && (_PEbankTransfer && _PEAccountHolderType == "MutualAccount")))
            {
                if (string.IsNullOrEmpty(_PEfirstNameOther) || !ValidatorHelpers.IsTextLengthValid(_PEfirstNameOther))
                {
                    _errors.Add(new ValidationFailure("PEfirstNameOther", "Validation failed."));
                }
            }
            // This other-holder date is a DateTime, so whether it counts as present depends only
            // on what IsValidDate decides for the value read.
            if ((_PEbankTransfer && (_PEbankTransfer && _PEAccountHolderType == "MutualAccount")))
            {
                if (!ValidatorHelpers.IsValidDate(_PEDateOfBirthOrIncorporationOther))
                {
                    _errors.Add(new ValidationFailure("PEDateOfBirthOrIncorporationOther", "Validation failed."));
                }
            }
            if ((_PEbankTransfer && (_PEbankTransfer && _PEAccountHolderType == "MutualAccount")))
            {
                if (string.IsNullOrEmpty(_PEStreetNameOrNumberOther) || !ValidatorHelpers.IsTextLengthValid(_PEStreetNameOrNumberOther))
                {
                    _errors.Add(new ValidationFailure("PEStreetNameOrNumberOther", "Validation failed."));
                }
            }
            if ((_PEbankTransfer && (_PEbankTransfer && _PEAccountHolderType == "MutualAccount")))
            {
                if (string.IsNullOrEmpty(_PEPostCodeAndTownOther) || !ValidatorHelpers.IsTextLengthValid(_PEPostCodeAndTownOther))
                {
                    _errors.Add(new ValidationFailure("PEPostCodeAndTownOther", "Validation failed."));
                }
            }
            if ((_PEbankTransfer && (_PEbankTransfer && _PEAccountHolderType == "MutualAccount")))
            {
                if (string.IsNullOrEmpty(_PEcountryOther) || !ValidatorHelpers.IsTextLengthValid(_PEcountryOther))
                {
                    _errors.Add(new ValidationFailure("PEcountryOther", "Validation failed."));
                }
            }
            // This is the last of the seven mutual-account checks. All seven use the same
            // condition, so changing the mutual-account rule means changing it in each of them.
            if ((_PEbankTransfer && (_PEbankTransfer && _PEAccountHolderType == "MutualAccount")))
            {
                if (string.IsNullOrEmpty(_PERelationshipToThePolicyholder) || !ValidatorHelpers.IsTextLengthValid(_PERelationshipToThePolicyholder))
                {
                    _errors.Add(new ValidationFailure("PERelationshipToThePolicyholder", "Validation failed."));
                }
            }

            // The politically-exposed-person answer is always required. It also gates the seven
            // detail checks that follow.
            if (string.IsNullOrEmpty(_KYCPoliticallyExposedPerson) || !ValidatorHelpers.IsTextLengthValid(_KYCPoliticallyExposedPerson))
            {
                _errors.Add(new ValidationFailure("KYCPoliticallyExposedPerson", "Validation failed."));
            }
            // The test is for not equal to NO, not for any particular yes value. Any other string,
            // including null or empty, makes the duration, country and organisation required. An
            // entity with no answer at all can therefore get four failures from this section: the
            // one above plus these three.
            if (_KYCPoliticallyExposedPerson != "NO")
            {
                if (string.IsNullOrEmpty(_KYCPoliticallyExposedPersonDuration) || !ValidatorHelpers.IsTextLengthValid(_KYCPoliticallyExposedPersonDuration))
                {
                    _errors.Add(new ValidationFailure("KYCPoliticallyExposedPersonDuration", "Validation failed."));
                }
            }
            if (_KYCPoliticallyExposedPerson != "NO")
            {
                if (string.IsNullOrEmpty(_KYCPoliticallyExposedPersonCountry) || !ValidatorHelpers.IsTextLengthValid(_KYCPoliticallyExposedPersonCountry))
                {
                    _errors.Add(new ValidationFailure("KYCPoliticallyExposedPersonCountry", "Validation failed."));
                }
            }
            if (_KYCPoliticallyExposedPerson != "NO")
            {
                if (string.IsNullOrEmpty(_KYCPoliticallyExposedPersonOrganisation) || !ValidatorHelpers.IsTextLengthValid(_KYCPoliticallyExposedPersonOrganisation))
                {
                    _errors.Add(new ValidationFailure("KYCPoliticallyExposedPersonOrganisation", "Validation failed."));
                }
            }
            // Only the exact value YES_RELATIVE makes four more fields required, on top of the
            // three above. With that answer, all seven detail fields are checked.
            if (_KYCPoliticallyExposedPerson == "YES_RELATIVE")
            {
                if (string.IsNullOrEmpty(_KYCPoliticallyExposedPersonFirstName) || !ValidatorHelpers.IsTextLengthValid(_KYCPoliticallyExposedPersonFirstName))
                {
                    _errors.Add(new ValidationFailure("KYCPoliticallyExposedPersonFirstName", "Validation failed."));
                }
            }
            if (_KYCPoliticallyExposedPerson == "YES_RELATIVE")
            {
                // The relative's date of birth uses the date check instead of the text checks,
                // because it is read as a DateTime.
                if (!ValidatorHelpers.IsValidDate(_KYCPoliticallyExposedPersondateOfBirth))
                {
                    _errors.Add(new ValidationFailure("KYCPoliticallyExposedPersondateOfBirth", "Validation failed."));
                }
            }
            if (_KYCPoliticallyExposedPerson == "YES_RELATIVE")
            {
                if (string.IsNullOrEmpty(_KYCPoliticallyExposedPersonNationality) || !ValidatorHelpers.IsTextLengthValid(_KYCPoliticallyExposedPersonNationality))
                {
                    _errors.Add(new ValidationFailure("KYCPoliticallyExposedPersonNationality", "Validation failed."));
                }
            }
            // This is the last rule. Any failure added here ends the list, because the list keeps
            // the order in which the checks ran.
            if (_KYCPoliticallyExposedPerson == "YES_RELATIVE")
            {
                if (string.IsNullOrEmpty(_KYCPoliticallyExposedPersonRelationship) || !ValidatorHelpers.IsTextLengthValid(_KYCPoliticallyExposedPersonRelationship))
                {
                    _errors.Add(new ValidationFailure("KYCPoliticallyExposedPersonRelationship", "Validation failed."));
                }
            }

            // A new result wraps the collected list. Callers get every failing field at once and
            // must read the keys to tell which ones failed, since every message is the same text.
            return new ValidationResult(_errors);
        }
    }
}
