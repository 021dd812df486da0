/*
 * Checks a policyholder authorisation record and returns every rule it breaks, without stopping at
 * the first one. The single method reads all fields from the entity up front, then runs its rules
 * in three tiers. The first tier is the top-level YES/NO choice. The second is the first holder's
 * details, checked only when that choice is "YES". The third is a second holder's details, checked
 * only when both that choice and the add-second choice are "YES". Each broken rule adds one
 * ValidationFailure to a shared list, and a disclosure confirmation is checked last whatever the
 * earlier answers were.
 */
using Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow;
using Dalsalix.Zalvalor.TagValidator;
using System.Collections.Generic;
using System;
using System.Linq;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure.Repository.Contracts;
using FluentValidation.Results;

namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PRIVALIO
{
   /// <summary>
   /// Validations for SwAppProcessAuthorisationsTagValidator
   /// </summary>
   public class SwAppProcessAuthorisationsTagValidator : ITagSpecificValidator
   {
      /// <summary>
      /// Returns a result whose errors are keyed by property name. Every message is the same text,
      /// so the property name is the only thing telling callers which rule failed. Nothing returns
      /// early, so a record with many bad fields yields one failure per broken rule, in the order
      /// the checks appear below.
      /// </summary>
      public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
      {
         // Collects failures from all three tiers and from the final confirmation check; its order
         // follows the order of the checks below.
         var listOfValidationFailures = new List<ValidationFailure>();
         // Every field is read before any rule runs, including second-holder fields that are only
         // inspected later when both choices are "YES".
         var authorisationDesignatedPolicyholder = JsonHelpers.GetValue<string>(entity, "AuthorisationDesignatedPolicyholder");
         var authorisationPolicyholderTitle = JsonHelpers.GetValue<string>(entity, "AuthorisationPolicyholderTitle");
         var authorisationPolicyholderSurname = JsonHelpers.GetValue<string>(entity, "AuthorisationPolicyholderSurname");
         var authorisationPolicyholderFirstName = JsonHelpers.GetValue<string>(entity, "AuthorisationPolicyholderFirstName");
         // Each NotApplicable flag switches off the matching field's check when true; a false flag
         // makes the field required.
         var isAuthorisationPolicyholderFirstNameNotApplicable = JsonHelpers.GetValue<bool>(entity, "IsAuthorisationPolicyholderFirstNameNotApplicable");
         var authorisationPolicyholderStreetNameNumber = JsonHelpers.GetValue<string>(entity, "AuthorisationPolicyholderStreetNameNumber");
         var authorisationPolicyholderPostCode = JsonHelpers.GetValue<string>(entity, "AuthorisationPolicyholderPostCode");
         var authorisationPolicyholderCountry = JsonHelpers.GetValue<string>(entity, "AuthorisationPolicyholderCountry");
         var authorisationPolicyholderTelephone = JsonHelpers.GetValue<string>(entity, "AuthorisationPolicyholderTelephone");
         var authorisationPolicyholderMobileNumber = JsonHelpers.GetValue<string>(entity, "AuthorisationPolicyholderMobileNumber");
         var isAuthorisationPolicyholderMobileNumberNotApplicable = JsonHelpers.GetValue<bool>(entity, "IsAuthorisationPolicyholderMobileNumberNotApplicable");
         var authorisationPolicyholderEmailAddress = JsonHelpers.GetValue<string>(entity, "AuthorisationPolicyholderEmailAddress");
         var isAuthorisationPolicyholderEmailAddressNotApplicable = JsonHelpers.GetValue<bool>(entity, "IsAuthorisationPolicyholderEmailAddressNotApplicable");
         var authorisationPolicyholderIntermediaryNumber = JsonHelpers.GetValue<string>(entity, "AuthorisationPolicyholderIntermediaryNumber");
         var isAuthorisationPolicyholderIntermediaryNumberApplicable = JsonHelpers.GetValue<bool>(entity, "IsAuthorisationPolicyholderIntermediaryNumberApplicable");
         var authorisationDesignatedPolicyholderAdd2nd = JsonHelpers.GetValue<string>(entity, "AuthorisationDesignatedPolicyholderAdd2nd");
         var authorisation2ndPolicyholderTitle = JsonHelpers.GetValue<string>(entity, "Authorisation2ndPolicyholderTitle");
         var authorisation2ndPolicyholderSurname = JsonHelpers.GetValue<string>(entity, "Authorisation2ndPolicyholderSurname");
         var authorisation2ndPolicyholderFirstName = JsonHelpers.GetValue<string>(entity, "Authorisation2ndPolicyholderFirstName");
         var isAuthorisation2ndPolicyholderFirstNameNotApplicable = JsonHelpers.GetValue<bool>(entity, "IsAuthorisation2ndPolicyholderFirstNameNotApplicable");
         var authorisation2ndPolicyholderStreetNameNumber = JsonHelpers.GetValue<string>(entity, "Authorisation2ndPolicyholderStreetNameNumber");
         var authorisation2ndPolicyholderPostCode = JsonHelpers.GetValue<string>(entity, "Authorisation2ndPolicyholderPostCode");
         var authorisation2ndPolicyholderCountry = JsonHelpers.GetValue<string>(entity, "Authorisation2ndPolicyholderCountry");
         var authorisation2ndPolicyholderTelephone = JsonHelpers.GetValue<string>(entity, "Authorisation2ndPolicyholderTelephone");
         var authorisation2ndPolicyholderMobileNumber = JsonHelpers.GetValue<string>(entity, "Authorisation2ndPolicyholderMobileNumber");
         var isAuthorisation2ndPolicyholderMobileNumberNotApplicable = JsonHelpers.GetValue<bool>(entity, "IsAuthorisation2ndPolicyholderMobileNumberNotApplicable");
         var authorisation2ndPolicyholderEmailAddress = JsonHelpers.GetValue<string>(entity, "Authorisation2ndPolicyholderEmailAddress");
         var isAuthorisation2ndPolicyholderEmailAddressNotApplicable = JsonHelpers.GetValue<bool>(entity, "IsAuthorisation2ndPolicyholderEmailAddressNotApplicable");
         var authorisation2ndPolicyholderIntermediaryNumber = JsonHelpers.GetValue<string>(entity, "Authorisation2ndPolicyholderIntermediaryNumber");
         var isAuthorisation2ndPolicyholderIntermediaryNumberApplicable = JsonHelpers.GetValue<bool>(entity, "IsAuthorisation2ndPolicyholderIntermediaryNumberApplicable");
         // Read alongside the holder fields but checked outside both conditional blocks, so it
         // applies to every record.
         var isAuthorisationPolicyholderConfirmsDisclosing = JsonHelpers.GetValue<bool>(entity, "IsAuthorisationPolicyholderConfirmsDisclosing");
         // Matching is exact and case-sensitive: "Yes" or "yes" is not in this list and fails. A
         // null value fails too, because the list holds no null.
         var authorisationDesignatedPolicyholderAllowedValues = new List<string>() { "YES", "NO" };
         // The failure key carries the AllowedValues suffix rather than the bare field name,
         // unlike the text-field checks below.
         if (!authorisationDesignatedPolicyholderAllowedValues.Contains(authorisationDesignatedPolicyholder))
             listOfValidationFailures.Add(new ValidationFailure("AuthorisationDesignatedPolicyholderAllowedValues", "Validation failed."));
         // Any value other than exactly "YES" skips every first-holder check. That includes "NO",
         // null, or an invalid value already reported above, so an invalid choice yields only the
         // one failure from the previous check.
         if (authorisationDesignatedPolicyholder == "YES")
         {

            // Title is limited to three codes; an absent title fails here because null is not in
            // the list.
            var authorisationPolicyholderTitleAllowedValues = new List<string>() { "MR", "MRS", "LEGAL" };
            if (!authorisationPolicyholderTitleAllowedValues.Contains(authorisationPolicyholderTitle))
                listOfValidationFailures.Add(new ValidationFailure("AuthorisationPolicyholderTitleAllowedValues", "Validation failed."));
            // The null/empty test comes first, so the length extension is never invoked on a null
            // string. A whitespace-only surname passes this test and is left to IsTextLengthValid.
            if (string.IsNullOrEmpty(authorisationPolicyholderSurname) || !authorisationPolicyholderSurname.IsTextLengthValid())
                listOfValidationFailures.Add(new ValidationFailure("AuthorisationPolicyholderSurname", "Validation failed."));
            // Example: with the flag true, the first name may be empty and no failure is added.
            // With the flag false, an empty first name adds "AuthorisationPolicyholderFirstName".
            if (!isAuthorisationPolicyholderFirstNameNotApplicable)
            {

               if (string.IsNullOrEmpty(authorisationPolicyholderFirstName) || !authorisationPolicyholderFirstName.IsTextLengthValid())
                   listOfValidationFailures.Add(new ValidationFailure("AuthorisationPolicyholderFirstName", "Validation failed."));
            }
            if (string.IsNullOrEmpty(authorisationPolicyholderStreetNameNumber) || !authorisationPolicyholderStreetNameNumber.IsTextLengthValid())
                listOfValidationFailures.Add(new ValidationFailure("AuthorisationPolicyholderStreetNameNumber", "Validation failed."));
            if (string.IsNullOrEmpty(authorisationPolicyholderPostCode) || !authorisationPolicyholderPostCode.IsTextLengthValid())
                listOfValidationFailures.Add(new ValidationFailure("AuthorisationPolicyholderPostCode", "Validation failed."));
            if (string.IsNullOrEmpty(authorisationPolicyholderCountry) || !authorisationPolicyholderCountry.IsTextLengthValid())
                listOfValidationFailures.Add(new ValidationFailure("AuthorisationPolicyholderCountry", "Validation failed."));
            // Telephone has no NotApplicable flag, so whenever the first-holder block runs it is
            // required and must pass both the length and the phone-format checks. The three tests
            // short-circuit left to right.
            if (string.IsNullOrEmpty(authorisationPolicyholderTelephone) || !authorisationPolicyholderTelephone.IsTextLengthValid() || !ValidatorHelpers.IsValidPhoneNumber(authorisationPolicyholderTelephone))
                listOfValidationFailures.Add(new ValidationFailure("AuthorisationPolicyholderTelephone", "Validation failed."));
            // Mobile uses the same three tests as telephone, but only when its flag is false.
            if (!isAuthorisationPolicyholderMobileNumberNotApplicable)
            {

               if (string.IsNullOrEmpty(authorisationPolicyholderMobileNumber) || !authorisationPolicyholderMobileNumber.IsTextLengthValid() || !ValidatorHelpers.IsValidPhoneNumber(authorisationPolicyholderMobileNumber))
                   listOfValidationFailures.Add(new ValidationFailure("AuthorisationPolicyholderMobileNumber", "Validation failed."));
            }
            if (!isAuthorisationPolicyholderEmailAddressNotApplicable)
            {

               // Email combines presence, length and the IsValidEmail format check, each
               // short-circuiting so later helpers only see non-empty strings.
               if (string.IsNullOrEmpty(authorisationPolicyholderEmailAddress) || !authorisationPolicyholderEmailAddress.IsTextLengthValid() || !ValidatorHelpers.IsValidEmail(authorisationPolicyholderEmailAddress))
                   listOfValidationFailures.Add(new ValidationFailure("AuthorisationPolicyholderEmailAddress", "Validation failed."));
            }
            if (!isAuthorisationPolicyholderIntermediaryNumberApplicable)
            {

               if (string.IsNullOrEmpty(authorisationPolicyholderIntermediaryNumber) || !authorisationPolicyholderIntermediaryNumber.IsTextLengthValid())
                   listOfValidationFailures.Add(new ValidationFailure("AuthorisationPolicyholderIntermediaryNumber", "Validation failed."));
            }
            // The add-second choice is validated only inside this block, so it is ignored entirely
            // when the first choice is not "YES".
            var authorisationDesignatedPolicyholderAdd2ndAllowedValues = new List<string>() { "YES", "NO" };
            if (!authorisationDesignatedPolicyholderAdd2ndAllowedValues.Contains(authorisationDesignatedPolicyholderAdd2nd))
                listOfValidationFailures.Add(new ValidationFailure("AuthorisationDesignatedPolicyholderAdd2ndAllowedValues", "Validation failed."));
         }


         // Both choices must be exactly "YES". If the add-second value was invalid, its failure
         // was already recorded above and this block is skipped, so no second-holder failures pile
         // on. Example: "YES"/"NO" checks only the first holder; "NO"/"YES" checks neither.
         if (authorisationDesignatedPolicyholder == "YES" && authorisationDesignatedPolicyholderAdd2nd == "YES")
         {

            // The second holder's rules mirror the first holder's one for one, with failure keys
            // using the Authorisation2nd prefix. Any change to one set of rules needs the same
            // change here to keep them in step.
            var authorisation2ndPolicyholderTitleAllowedValues = new List<string>() { "MR", "MRS", "LEGAL" };
            if (!authorisation2ndPolicyholderTitleAllowedValues.Contains(authorisation2ndPolicyholderTitle))
                listOfValidationFailures.Add(new ValidationFailure("Authorisation2ndPolicyholderTitleAllowedValues", "Validation failed."));
            if (string.IsNullOrEmpty(authorisation2ndPolicyholderSurname) || !authorisation2ndPolicyholderSurname.IsTextLengthValid())
                listOfValidationFailures.Add(new ValidationFailure("Authorisation2ndPolicyholderSurname", "Validation failed."));
            if (!isAuthorisation2ndPolicyholderFirstNameNotApplicable)
            {

               if (string.IsNullOrEmpty(authorisation2ndPolicyholderFirstName) || !authorisation2ndPolicyholderFirstName.IsTextLengthValid())
                   listOfValidationFailures.Add(new ValidationFailure("Authorisation2ndPolicyholderFirstName", "Validation failed."));
            }
            if (string.IsNullOrEmpty(authorisation2ndPolicyholderStreetNameNumber) || !authorisation2ndPolicyholderStreetNameNumber.IsTextLengthValid())
                listOfValidationFailures.Add(new ValidationFailure("Authorisation2ndPolicyholderStreetNameNumber", "Validation failed."));
            if (string.IsNullOrEmpty(authorisation2ndPolicyholderPostCode) || !authorisation2ndPolicyholderPostCode.IsTextLengthValid())
                listOfValidationFailures.Add(new ValidationFailure("Authorisation2ndPolicyholderPostCode", "Validation failed."));
            if (string.IsNullOrEmpty(authorisation2ndPolicyholderCountry) || !authorisation2ndPolicyholderCountry.IsTextLengthValid())
                listOfValidationFailures.Add(new ValidationFailure("Authorisation2ndPolicyholderCountry", "Validation failed."));
            // As for the first holder, the second holder's telephone is required, with no opt-out
            // flag.
            if (string.IsNullOrEmpty(authorisation2ndPolicyholderTelephone) || !authorisation2ndPolicyholderTelephone.IsTextLengthValid() || !ValidatorHelpers.IsValidPhoneNumber(authorisation2ndPolicyholderTelephone))
                listOfValidationFailures.Add(new ValidationFailure("Authorisation2ndPolicyholderTelephone", "Validation failed."));
            if (!isAuthorisation2ndPolicyholderMobileNumberNotApplicable)
            {

               if (string.IsNullOrEmpty(authorisation2ndPolicyholderMobileNumber) || !authorisation2ndPolicyholderMobileNumber.IsTextLengthValid() || !ValidatorHelpers.IsValidPhoneNumber(authorisation2ndPolicyholderMobileNumber))
                   listOfValidationFailures.Add(new ValidationFailure("Authorisation2ndPolicyholderMobileNumber", "Validation failed."));
            }
            if (!isAuthorisation2ndPolicyholderEmailAddressNotApplicable)
            {

               if (string.IsNullOrEmpty(authorisation2ndPolicyholderEmailAddress) || !authorisation2ndPolicyholderEmailAddress.IsTextLengthValid() || !ValidatorHelpers.IsValidEmail(authorisation2ndPolicyholderEmailAddress))
                   listOfValidationFailures.Add(new ValidationFailure("Authorisation2ndPolicyholderEmailAddress", "Validation failed."));
            }
            if (!isAuthorisation2ndPolicyholderIntermediaryNumberApplicable)
            {

               if (string.IsNullOrEmpty(authorisation2ndPolicyholderIntermediaryNumber) || !authorisation2ndPolicyholderIntermediaryNumber.IsTextLengthValid())
                   listOfValidationFailures.Add(new ValidationFailure("Authorisation2ndPolicyholderIntermediaryNumber", "Validation failed."));
            }
         }


         // This check sits outside both blocks, so it runs for every record, including records
         // answered "NO". A false flag adds a failure keyed by the flag's own name.
         if (!isAuthorisationPolicyholderConfirmsDisclosing)
             listOfValidationFailures.Add(new ValidationFailure("IsAuthorisationPolicyholderConfirmsDisclosing", "Validation failed."));
         // An empty list gives a result that reports valid; otherwise the caller receives the
         // failures in the order they were added.
         return new FluentValidation.Results.ValidationResult(listOfValidationFailures);
      }
   }
}
