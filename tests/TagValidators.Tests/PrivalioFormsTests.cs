/*
 * Runs PRIVALIO form validators by name on single records, with an empty store and "u1" signed in.
 * The cases cover free-text limits (250 or 5000 characters depending on the validator), email and
 * phone formats, and date-of-birth rules. Typed forms are filled through their properties. The
 * AlphaPlus joint activities are plain EntityBase records whose values sit in the Fields
 * dictionary under the names the validators read. Each case compares the exact failure list,
 * including wording that differs between validators ("Maximum character exceeded." and "Maximum
 * character limit exceeded.").
 */
using System;
using Dalsalix.Zalvalor.DataDefination.Core.Workflow;
using Dalsalix.Zalvalor.Entity;
using Xunit;

namespace TagValidators.Tests
{
    /// <summary>PRIVALIO typed forms (surrender, supplementary forms, contributions, waivers, declarations) and the AlphaPlus joint form activities.</summary>
    public class PrivalioFormsTests
    {
        private static string[] Check(string validator, EntityBase record)
        {
            // The tag is null and the store is empty, so failures can only come from the record's
            // own values.
            return Host.Check(null, validator, record, Host.Store(), "u1");
        }

        /// <summary>An AlphaPlus joint form activity: a record whose fields no class declares, read by name; the birth dates set in the past.</summary>
        private static EntityBase Activity(string field, string value)
        {
            var record = new EntityBase();
            // All five birth dates are set to a past date first, so cases about other fields do
            // not fail on them. The cases below show that a contact-person birth date that is null
            // or unparseable is refused with the future-date message.
            foreach (var dateOfBirth in new[] { "PHIfirstPolicyHolderDateofBirth", "PHIsecondPolicyHolderDateofBirth", "INSfirstInsuredPersonDateofBirth",
                "INSsecondInsuredPersonDateofBirth", "CPLEfirstContactPersonDateofBirth" })
                record.Fields[dateOfBirth] = "1980-05-01";
            // "tomorrow" and "today" become yyyy-MM-dd dates relative to the clock at run time,
            // and both are expected to fail the future-date rule. Any other value, null included,
            // is stored as given.
            if (field != null) record.Fields[field] = value == "tomorrow" ? DateTime.Today.AddDays(1).ToString("yyyy-MM-dd")
                : value == "today" ? DateTime.Today.ToString("yyyy-MM-dd") : value == null ? null : value;
            return record;
        }

        [Fact]
        public void AFilledSurrenderRequestPassesAndAnOverlongFieldFails()
        {
            // The account number is 24 characters, well under the 250 limit, and fields left unset
            // raise nothing.
            Assert.Empty(Check("SgSurrenderTagValidator", new SgSurrender
            {
                IdentifyContactNumber = "C-1", IdentifyfirstPolicyHolderFirstName = "Ann", SurrSurrenderType = "PARTIAL", SurrIBANAccountNumber = "LU28 0019 4006 4475 0000"
            }));
            // Even without the contract number or names set, only the 251-character account number
            // is reported, so unset fields are not treated as required.
            Assert.Equal(new[] { "SurrIBANAccountNumber: Maximum character limit exceeded." },
                Check("SgSurrenderTagValidator", new SgSurrender { SurrSurrenderType = "PARTIAL", SurrIBANAccountNumber = new string('1', 251) }));
            // The activity record has only its birth dates and an email. An address with no dot
            // after the "@" is expected to fail, while the full address passes.
            Assert.Empty(Check("AppFormInformationActivityTagValidator", Activity("PHIfirstPolicyHolderEmail", "ann@example.com")));
            Assert.Equal(new[] { "PHIfirstPolicyHolderEmail: Invalid Email." },
                Check("AppFormInformationActivityTagValidator", Activity("PHIfirstPolicyHolderEmail", "ann@example")));
        }

        [Theory]
        [InlineData("SgSurrenderTagValidator", 251, "SurrReasonForSurrender: Maximum character limit exceeded.")]
        [InlineData("SgSurrenderSurrenderTagValidator", 5000, null)]
        [InlineData("SgSurrenderSurrenderTagValidator", 5001, "SurrReasonForSurrender: Maximum character exceeded.")]
        [InlineData("AlphaPlusJointSupplementaryFormGTagValidator", 5000, null)]
        [InlineData("AlphaPlusJointSupplementaryFormGTagValidator", 5001, "AmendedDetails: Maximum character limit exceeded.")]
        [InlineData("AlphaPlusJointSupplementaryFormHTrusteeTagValidator", 251, "SecondTrusteeCompanyDesignation: Maximum character limit exceeded.")]
        [InlineData("SupplementaryFormINomineeTagValidator", 251, "NomineeFourthNomineeNotIndividualShare: Maximum character exceeded.")]
        [InlineData("IntermediaryDeclarationTagValidator", 251, "SecondIntermediaryCustodianBankFollowingInfo: Maximum character exceeded.")]
        [InlineData("LossInsurancePolicyTagValidator", 251, "LossInsuranceSecondPolicyHolderPlaceOfBirth: Maximum character limit exceeded.")]
        [InlineData("AdditionalContributionTagValidator", 250, null)]
        public void EachFormHoldsItsFreeTextToItsOwnLimit(string validator, int length, string failure)
        {
            // Each validator gets one record with one text field of the given length. SgSurrender
            // serves two validators that bound the same reason field differently: 250 for one,
            // 5000 for the other.
            var text = new string('x', length);
            EntityBase record = validator switch
            {
                "SgSurrenderTagValidator" or "SgSurrenderSurrenderTagValidator" => new SgSurrender { SurrReasonForSurrender = text },
                "AlphaPlusJointSupplementaryFormGTagValidator" => new SupplementaryFormG { AmendedDetails = text },
                "AlphaPlusJointSupplementaryFormHTrusteeTagValidator" => new SupplementaryFormH { SecondTrusteeCompanyDesignation = text, FirstTrusteeDOB = new DateTime(1970, 1, 2) },
                "SupplementaryFormINomineeTagValidator" => new SupplementaryFormI { NomineeFourthNomineeNotIndividualShare = text },
                "IntermediaryDeclarationTagValidator" => new IntermediaryDeclaration { SecondIntermediaryCustodianBankFollowingInfo = text },
                "LossInsurancePolicyTagValidator" => new LossInsurancePolicy { LossInsuranceSecondPolicyHolderPlaceOfBirth = text },
                _ => new AdditionalContribution { ReportadditionalInformation = text }
            };
            // A null failure in the data means an empty failure list is expected.
            Assert.Equal(failure == null ? new string[0] : new[] { failure }, Check(validator, record));
        }

        [Theory]
        [InlineData("IntermediaryEmail", "", null)]
        [InlineData("IntermediaryEmail", "ann@example", "IntermediaryEmail: Invalid email address.")]
        [InlineData("FirstIntermediaryCustodianBankEmail", "long", "FirstIntermediaryCustodianBankEmail: Maximum character exceeded.")]
        [InlineData("SecondIntermediaryCustodianBankTelephone", "phone?", "SecondIntermediaryCustodianBankTelephone: Invalid Phone Number.")]
        [InlineData("IntermediaryTelephone", "51 digits", "IntermediaryTelephone: Maximum digit exceeded.")]
        [InlineData("FirstIntermediaryCustodianBankManagerNumber", "51 digits", "FirstIntermediaryCustodianBankManagerNumber: Maximum character exceeded.")]
        [InlineData("SecondIntermediaryCustodianBankManagerNumber", "50 digits", null)]
        public void AnIntermediaryDeclarationChecksFormatBeforeLength(string field, string value, string failure)
        {
            // The field is set by name through reflection. A misspelt name makes GetProperty
            // return null, and SetValue then throws instead of asserting.
            var declaration = new IntermediaryDeclaration();
            // "long" becomes a well-formed 262-character address (250 letters plus
            // "@example.com"), which fails on length, not format. "51 digits" and "50 digits"
            // become runs of ones, so 50 passes and 51 fails. Other values are set as given, and
            // the empty email passes.
            typeof(IntermediaryDeclaration).GetProperty(field).SetValue(declaration, value == "long" ? new string('a', 250) + "@example.com"
                : value == "51 digits" ? new string('1', 51) : value == "50 digits" ? new string('1', 50) : value);
            Assert.Equal(failure == null ? new string[0] : new[] { failure }, Check("IntermediaryDeclarationTagValidator", declaration));
        }

        [Theory]
        [InlineData("AppFormAnnexIActivityTagValidator", "AnnexIcustodianEmail", "ann@example", "AnnexIcustodianEmail: Invalid Email.")]
        [InlineData("AppFormAuthorisedRecipientActivityTagValidator", "AUauthorisedRecepientMobile", "12", "AUauthorisedRecepientMobile: Invalid Phone Number.")]
        [InlineData("AppFormContactPersonLegalEntityActivityTagValidator", "CPLEfirstContactPersonPhone", "+352 1234 5678", null)]
        [InlineData("AppFormInsuredActivityTagValidator", "INSsecondInsuredPersonMobile", "0123456789012345678901234567890123456789012345678901", "INSsecondInsuredPersonMobile: Maximum character exceeded.")]
        [InlineData("AppFormLifestyleActivityTagValidator", "LIthirdAlphaPlusJointLifestyleFrequency2ndInsured", "251", "LIthirdAlphaPlusJointLifestyleFrequency2ndInsured: Maximum character exceeded.")]
        [InlineData("AppFormFinancialQuestionariesActivityTagValidator", "FQfinancialQuesSecondBusNetWorth", "251", "FQfinancialQuesSecondBusNetWorth: Maximum character exceeded.")]
        [InlineData("SupplementaryFormAActivityTagValidator", "SupApolicyHolderUID", "250", null)]
        [InlineData("AppFormInformationActivityTagValidator", "PHIsecondPolicyHolderDateofBirth", "tomorrow", "InvalidDate: Date should not be future date")]
        [InlineData("AppFormInsuredActivityTagValidator", "INSfirstInsuredPersonDateofBirth", "today", "InvalidDate: Date should not be future date")]
        [InlineData("AppFormContactPersonLegalEntityActivityTagValidator", "CPLEfirstContactPersonDateofBirth", null, "InvalidDate: Date should not be future date")]
        [InlineData("AppFormInformationActivityTagValidator", "PHIfirstPolicyHolderDateofBirth", "not a date", "PHIfirstPolicyHolderDateofBirth: Invalid Date.")]
        [InlineData("AppFormContactPersonLegalEntityActivityTagValidator", "CPLEfirstContactPersonDateofBirth", "not a date", "InvalidDate: Date should not be future date")]
        public void TheJointFormActivitiesReadTheirFieldsByName(string validator, string field, string value, string failure)
        {
            // "251" and "250" become that many x's. Other values go on to Activity, which turns
            // its own date markers into dates. The 52-character mobile fails on length, and "12"
            // fails as a phone. An unparseable birth date is reported under its field for the
            // information activity, but under InvalidDate as a future date for the contact-person
            // activity.
            var record = Activity(field, value == "251" ? new string('x', 251) : value == "250" ? new string('x', 250) : value);
            Assert.Equal(failure == null ? new string[0] : new[] { failure }, Check(validator, record));
        }
    }
}
