/*
 * Applies one check to the Annex II form: each listed field, read from the entity as a string,
 * must pass the shared text-length rule from ValidatorHelpers when it has a value.
 */
using FluentValidation.Results;
using Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.TagValidator;
using System.Collections.Generic;

/// <summary>
/// for form AnnexII activity
/// </summary>
namespace Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PRIVALIO.AlphaPlusJointValidation
{
    public class AppFormAnnexIIActivityTagValidator : ITagSpecificValidator
    {
        /// <summary>
        /// Intermediary, insured-person and policyholder fields; even the amount, annual and
        /// estimated entries are only length-checked here, with no numeric parsing.
        /// </summary>
        readonly string[] firstPolicyHolderTextFields = new string[] {"AnnexIIfirstIntermediary", "AnnexIIfirstIntermediaryReg", "AnnexIIfirstIntermediaryNo", "AnnexIIfirstIntermediaryName", "AnnexIIfirstIntermediaryAgent",
                                                    "AnnexIIsecondIntermediary", "AnnexIIsecondIntermediaryReg", "AnnexIIsecondIntermediaryNo", "AnnexIIsecondIntermediaryName", "AnnexIIsecondIntermediaryAgent",
                                                    "AnnexIIinsuredPersonNameOfInsured", "AnnexIIinsuredPersonHowLong", "AnnexIIinsuredPersonRelationship", "AnnexIIinsuredPersonName", "AnnexIIinsuredPersonEstimated",
                                                    "AnnexIIinsuredPersonFather", "AnnexIIinsuredPersonMother","AnnexIIinsuredPersonHouseWifeAmount", "AnnexIIinsuredPersonHouseWifeAnnual", "AnnexIIpolicyholderNameOfInsured",
                                                    "AnnexIIpolicyholderHowLong", "AnnexIIpolicyholderRelationship", "AnnexIIpolicyholderName", "AnnexIIpolicyholderEstimated"};

        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            List<ValidationFailure> errors = new List<ValidationFailure>();

            // The loop does not stop at the first failure, so the caller sees all oversized fields
            // at once.
            foreach (string x in firstPolicyHolderTextFields)
            {
                string stringValue = JsonHelpers.GetValue<string>(entity, x);
                // Null or empty values are skipped, so a missing field never produces a failure.
                if (!string.IsNullOrEmpty(stringValue) && !ValidatorHelpers.IsTextLengthValid(stringValue))
                {
                    errors.Add(new ValidationFailure(x, "Maximum character exceeded."));
                }
            }
            // Each oversized field adds its own failure under its own name; with none, the result
            // is valid.
            return new ValidationResult(errors);
        }
    }
}
