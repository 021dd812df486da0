/*
 * Runs the SB validators through Host, with every check backed by a fresh store from Company().
 * Each Host.Check call takes an optional tag, a validator name, the entity to validate, that store
 * and the signed-in user id (null for nobody). It returns the failure messages, which the tests
 * compare in exact order. Link cases assert precise failure lists. Record cases only assert that a
 * default-constructed record of each class raises nothing.
 */
using System;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SB;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.StorageService;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.TagValidator;
using Xunit;

namespace TagValidators.Tests
{
    /// <summary>SB company information, contact persons, beneficiaries, premiums, employees, legal documents.</summary>
    public class SbTests
    {
        /// <summary>
        /// Stores one record of each SB class under fixed ids. x1 is saved both as a Beneficiary
        /// and as a ContactPerson, so a link from x1 to x1 passes both existence look-ups and only
        /// the same-id rule fires.
        /// </summary>
        private static InMemoryValidationRepository Company()
        {
            return Host.Store(new Beneficiary { ItemId = "b1" }, new ContactDetail { ItemId = "cd1" },
                new ContactPerson { ItemId = "cp1" }, new Premium { ItemId = "pr1" }, new Employee { ItemId = "e1" },
                new File { ItemId = "f1" }, new Beneficiary { ItemId = "x1" }, new ContactPerson { ItemId = "x1" });
        }

        [Fact]
        public void AContactPersonOfABeneficiaryNeedsASavedBeneficiary()
        {
            // b1 and cp1 are both stored, so the link passes.
            Assert.Empty(Host.Check("ContactPerson-Of-Beneficiary", "ContactPersonOfBeneficiary",
                Host.Link("Beneficiary", "b1", "ContactPerson", "cp1", "ContactPerson-Of-Beneficiary"), Company(), "u1"));
            // Only the parent id changes to b9, so only the parent look-up fails, with an empty
            // property prefix.
            Assert.Equal(new[] { ": Parent entity does not exist for this id" }, Host.Check("ContactPerson-Of-Beneficiary", "ContactPersonOfBeneficiary",
                Host.Link("Beneficiary", "b9", "ContactPerson", "cp1", "ContactPerson-Of-Beneficiary"), Company(), "u1"));
        }

        /// <summary>
        /// When several failures occur, they come in this order: sign-in, parent, child, same-id.
        /// EmployeeOfPremium and ConnectionOfPremium pass with nobody signed in.
        /// ConnectionOfPremium also passes with the child id "anything", so these rows show no
        /// sign-in failure for either validator and no child look-up for ConnectionOfPremium.
        /// </summary>
        [Theory]
        [InlineData("ContactPersonOfBeneficiary", "b1", "cp9", "u1", new[] { ": Child entity does not exist for this id" })]
        [InlineData("ContactPersonOfBeneficiary", "x1", "x1", "u1", new[] { ": Parent and child id are same" })]
        [InlineData("ContactPersonOfContactDetail", "cd1", "cp1", null, new[] { "ChildEntityID: You are not LoggedIn user" })]
        [InlineData("ContactPersonOfContactDetail", "b1", "cp1", "u1", new[] { ": Parent entity does not exist for this id" })]
        [InlineData("FileOfDeclaratContactPerson", "cp1", "f1", "u1", new string[0])]
        [InlineData("FileOfDeclaratContactPerson", "cp9", "f9", null, new[] { "ChildEntityID: You are not LoggedIn user", ": Parent entity does not exist for this id", ": Child entity does not exist for this id" })]
        [InlineData("EmployeeOfPremium", "pr1", "e1", null, new string[0])]
        [InlineData("EmployeeOfPremium", "e1", "pr1", "u1", new[] { ": Parent entity does not exist for this id", ": Child entity does not exist for this id" })]
        [InlineData("ConnectionOfPremium", "pr1", "anything", null, new string[0])]
        [InlineData("ConnectionOfPremium", "e1", "e1", "u1", new[] { ": Parent entity does not exist for this id", ": Parent and child id are same" })]
        public void LinksNeedTheirParentAndChildSavedUnderTheirClasses(string validator, string parentId, string childId, string userId, string[] failures)
        {
            // The link names its ends only as "Parent" and "Child", yet the look-ups still succeed
            // or fail by id. So the outcome depends on the classes each validator searches, not on
            // the class names written on the link.
            Assert.Equal(failures, Host.Check(null, validator, Host.Link("Parent", parentId, "Child", childId, "Any"), Company(), userId));
        }

        [Theory]
        [InlineData("IsABeneficiary", typeof(Beneficiary))]
        [InlineData("IsAEmployee", typeof(Employee))]
        [InlineData("IsAuthorisedSignatory", typeof(ContactPerson))]
        [InlineData("IsCompanyBasicInfo", typeof(CompanyBasicInfo))]
        [InlineData("IsCompanyInformation", typeof(CompanyInformation))]
        [InlineData("IsContactDetail", typeof(ContactDetail))]
        [InlineData("IsContactPerson", typeof(ContactPerson))]
        [InlineData("IsPremium", typeof(Premium))]
        [InlineData("IsUploadLegalDocument", typeof(UploadLegalDocument))]
        [InlineData("ContactPersonOfDeclaration", typeof(ContactPerson))]
        public void EachRecordValidatorBuildsFromTheHostAndPassesItsRecord(string validator, Type recordType)
        {
            // Activator needs a public parameterless constructor on each record type, and a
            // default record with u1 signed in must raise no failure.
            Assert.Empty(Host.Check(null, validator, (EntityBase)Activator.CreateInstance(recordType), Company(), "u1"));
        }
    }
}
