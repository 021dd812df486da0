/*
 * Checks that the text fields of an SgSurrender stay within the length accepted by
 * ValidatorHelpers.IsTextLengthValid, with empty fields left unchecked. The constructor registers
 * one FluentValidation rule per field through RuleFor. IsSatisfiedby then runs all of those rules
 * against an entity through Validate and returns the collected result.
 */
using System;
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Zalvalor.DataDefination.Core.Workflow;
using Dalsalix.Zalvalor.DataDefination.TagValidators.MigratedFromWorkflow;
using Dalsalix.Zalvalor.TagValidator;


namespace   Dalsalix.Zalvalor.DataDefination.TagValidators.TagBasedValidators.PRIVALIO
{

    public class SgSurrenderIdentificationTagValidator : ITagSpecificValidator<SgSurrender>
    {
        

        /// <summary>
        /// Rules must be registered here, before any IsSatisfiedby call, because Validate only
        /// evaluates rules that already exist.
        /// </summary>
        public SgSurrenderIdentificationTagValidator()
        {
            // All eleven rules share this message, so a failing result names the property but not
            // its limit.
            var ddi = "Maximum character exceeded." ;
            // The When guard skips null or empty values, so a null contact number produces no
            // error, and only a non-empty value reaches IsTextLengthValid.
            RuleFor(p => p.IdentifyContactNumber).Must(ValidatorHelpers.IsTextLengthValid).When(p=> !String.IsNullOrEmpty(p.IdentifyContactNumber)).WithMessage(ddi);
            RuleFor(p => p.IdentifyFirstPolicyHolderTitle).Must(ValidatorHelpers.IsTextLengthValid).When(p=> !String.IsNullOrEmpty(p.IdentifyFirstPolicyHolderTitle)).WithMessage(ddi);
            RuleFor(p => p.IdentifyfirstPolicyHolderCorporateName).Must(ValidatorHelpers.IsTextLengthValid).When(p=> !String.IsNullOrEmpty(p.IdentifyfirstPolicyHolderCorporateName)).WithMessage(ddi);
            RuleFor(p => p.IdentifyfirstPolicyHolderFirstName).Must(ValidatorHelpers.IsTextLengthValid).When(p=> !String.IsNullOrEmpty(p.IdentifyfirstPolicyHolderFirstName)).WithMessage(ddi);

            // The remaining first and second policy holder fields follow the same pattern, each
            // validated independently.
            RuleFor(p => p.IdentifyfirstPolicyHolderTaxIdentification).Must(ValidatorHelpers.IsTextLengthValid).When(p=> !String.IsNullOrEmpty(p.IdentifyfirstPolicyHolderTaxIdentification)).WithMessage(ddi);
            RuleFor(p => p.IdentifyfirstPolicyHolderUniqueNo).Must(ValidatorHelpers.IsTextLengthValid).When(p=> !String.IsNullOrEmpty(p.IdentifyfirstPolicyHolderUniqueNo)).WithMessage(ddi);
            RuleFor(p => p.IdentifysecondPolicyHolderTitle).Must(ValidatorHelpers.IsTextLengthValid).When(p=> !String.IsNullOrEmpty(p.IdentifysecondPolicyHolderTitle)).WithMessage(ddi);
            RuleFor(p => p.IdentifysecondPolicyHolderCorporateName).Must(ValidatorHelpers.IsTextLengthValid).When(p=> !String.IsNullOrEmpty(p.IdentifysecondPolicyHolderCorporateName)).WithMessage(ddi);
            RuleFor(p => p.IdentifysecondPolicyHolderFirstName).Must(ValidatorHelpers.IsTextLengthValid).When(p=> !String.IsNullOrEmpty(p.IdentifysecondPolicyHolderFirstName)).WithMessage(ddi);
            RuleFor(p => p.IdentifysecondPolicyHolderTaxIdentification).Must(ValidatorHelpers.IsTextLengthValid).When(p=> !String.IsNullOrEmpty(p.IdentifysecondPolicyHolderTaxIdentification)).WithMessage(ddi);
            RuleFor(p => p.IdentifysecondPolicyHolderUniqueNo).Must(ValidatorHelpers.IsTextLengthValid).When(p=> !String.IsNullOrEmpty(p.IdentifysecondPolicyHolderUniqueNo)).WithMessage(ddi);


        }

        /// <summary>
        /// Returns the full ValidationResult, with one error per over-length non-empty field.
        /// </summary>
        public override ValidationResult IsSatisfiedby(SgSurrender entity)
         {
             return Validate(entity);
         }
    }
}
