/*
 * Checks PRIVALIO connection and record validators against a store holding one record of each
 * kind, with ids such as pe1, co1 and w1. Ids ending in 9, and d1, are not in the store. Link
 * cases use an existing pair, or swap in a missing id, a record of the wrong kind or identical
 * ids. They compare the full ordered failure list, where a leading ": " marks a failure with an
 * empty property name. Other cases show which property a validator names when no user id is
 * passed, and that a blank user id is refused by OrganizationOfPerson but not by
 * NetworkPartnerOfPerson.
 */
using System;
using System.Linq;
using Dalsalix.Zalvalor.DataDefination.Core.Generic;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PRIVALIO;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SAA;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.StorageService;
using Dalsalix.Zalvalor.DataDefination.Core.Workflow;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.TagValidator;
using Xunit;

namespace TagValidators.Tests
{
    /// <summary>PRIVALIO people, organisations, workflows, documents, events, supporting documents and signatories.</summary>
    public class PrivalioPeopleTests
    {
        /// <summary>
        /// The store holds these seventeen records plus `more`. None has tags or CreatedBy, and the
        /// store has no PRIVALIODocument or User records, so these checks hinge on existence and
        /// kind only.
        /// </summary>
        private static InMemoryValidationRepository Privalio(params EntityBase[] more)
        {
            return Host.Store(new EntityBase[]
            {
                new Person { ItemId = "pe1" }, new Person { ItemId = "pe2" }, new Country { ItemId = "co1" },
                new Product { ItemId = "pr1" }, new NetworkPartner { ItemId = "np1" }, new Organization { ItemId = "or1" },
                new File { ItemId = "f1" }, new GenericCategory { ItemId = "gc1" }, new ChangeOfAddress { ItemId = "ca1" },
                new PRIVALIOWorkflow { ItemId = "w1" }, new PRIVALIOEvent { ItemId = "ev1" }, new WorkflowInstence { ItemId = "in1" },
                new WorkflowPathDefined { ItemId = "wp1" }, new WorkflowPathDefinedInstance { ItemId = "wi1" },
                new SupportingDocument { ItemId = "sd1" }, new SupportingDocumentConfig { ItemId = "sc1" },
                new SignatoryInformation { ItemId = "si1" }
            }.Concat(more).ToArray());
        }

        [Fact]
        public void CountryOfPersonAcceptsANewLinkAndRefusesARepeatAndAnUnknownCountry()
        {
            // A tagged link between existing records passes. The stored copy is built without the
            // tag argument, yet it still counts as a repeat.
            var link = Host.Link("Person", "pe1", "Country", "co1", "Country-Of-Person");
            Assert.Empty(Host.Check("Country-Of-Person", "CountryOfPerson", link, Privalio(), "u1"));
            Assert.Equal(new[] { "ParentEntityID: Connection already exists" },
                Host.Check("Country-Of-Person", "CountryOfPerson", link, Privalio(Host.Link("Person", "pe1", "Country", "co1")), "u1"));
            // Replacing the country with the absent co9 moves the failure to the child end.
            Assert.Equal(new[] { "ChildEntityID: There in no country for this id" },
                Host.Check("Country-Of-Person", "CountryOfPerson", Host.Link("Person", "pe1", "Country", "co9"), Privalio(), "u1"));
        }

        /// <summary>
        /// When both ends fail, each case lists the failures in the order the validator reports
        /// them, and that order is compared. The swapped NewsOfGenericCategory ids fail at both
        /// ends, so each end is looked up as its own kind, not just by id. KCPOfPerson refuses
        /// identical parent and child ids. A Person parent for FileOfWorkflowEntity, or a File
        /// child for SignatoryInformationOfPRIVALIOWorkflow, fails the kind check and then the
        /// existence lookup.
        /// </summary>
        [Theory]
        [InlineData("AdvisorOfPerson", "Person", "pe1", "Person", "pe2", new string[0])]
        [InlineData("CarrierOfPerson", "Person", "pe1", "Product", "pr1", new string[0])]
        [InlineData("CarrierOfPerson", "Person", "pe1", "Product", "pr9", new[] { ": There is no product for this child id" })]
        [InlineData("CollaboratorOfPRIVALIOWorkflow", "Person", "pe1", "PRIVALIOWorkflow", "w1", new string[0])]
        [InlineData("OwnerOfPRIVALIOWorkflow", "Person", "pe1", "PRIVALIOWorkflow", "w9", new[] { ": There is no PRIVALIOWorkflow for this child id" })]
        [InlineData("KCPOfPerson", "Person", "pe1", "Person", "pe1", new[] { ": Parent and child id are same" })]
        [InlineData("OpsOfPerson", "Person", "pe9", "Person", "pe2", new[] { ": There is no person for this parent id" })]
        [InlineData("InternalSalesManagerOfExternalUser", "Person", "pe1", "Person", "pe9", new[] { "ChildEntityID: External User Must exist" })]
        [InlineData("InternalSalesManagerOfInternalUser", "Person", "pe1", "Person", "pe2", new string[0])]
        [InlineData("NetworkPartnerOfPerson", "Person", "pe1", "NetworkPartner", "np9", new[] { "ChildEntityID: NetworkPartner Must exist" })]
        [InlineData("NetworkPartnerOfPerson", "Person", "pe1", "NetworkPartner", "np1", new string[0])]
        [InlineData("OrganizationOfPerson", "Person", "pe1", "Organization", "or1", new string[0])]
        [InlineData("OrganizationOfPerson", "Person", "pe1", "Organization", "or9", new[] { "ChildEntityID: Organization Must exist" })]
        [InlineData("NewsOfGenericCategory", "GenericCategory", "gc1", "Product", "pr1", new string[0])]
        [InlineData("NewsOfGenericCategory", "GenericCategory", "pr1", "Product", "gc1", new[] { ": There is no Category for this parent id", ": There is no News for this child id" })]
        [InlineData("PRIVALIOEventOfPersonTagValidator", "Person", "pe1", "PRIVALIOEvent", "ev1", new string[0])]
        [InlineData("FileOfPRIVALIOEventTagValidator", "PRIVALIOEvent", "ev1", "File", "f1", new string[0])]
        [InlineData("FileOfPRIVALIODocument", "PRIVALIODocument", "d1", "File", "f9", new[] { "ParentEntityID: File Must exist" })]
        [InlineData("FileOfPRIVALIOWorkflow", "PRIVALIOWorkflow", "w1", "File", "f1", new string[0])]
        [InlineData("WorkflowPdfOfPRIVALIOWorkflowTagValidator", "PRIVALIOWorkflow", "w1", "File", "f1", new string[0])]
        [InlineData("FileOfMarketTagValidator", "NetworkPartner", "np1", "File", "f1", new string[0])]
        [InlineData("FileOfProcessTagValidator", "WorkflowPathDefined", "wp1", "File", "f1", new string[0])]
        [InlineData("FileOfSupportingDocumentConfigTagValidator", "SupportingDocumentConfig", "sc1", "File", "f1", new string[0])]
        [InlineData("FileOfWorkflowEntity", "ChangeOfAddress", "ca1", "File", "f1", new string[0])]
        [InlineData("FileOfWorkflowEntity", "Person", "pe1", "File", "f1", new[] { "ParentEntityID: ParentName or ChildName is invalid for this Tag", ": There is no ChangeOfAddressExist for Parent id" })]
        [InlineData("InstanceOfWorkflowPathDefined", "WorkflowPathDefined", "wp1", "WorkflowPathDefinedInstance", "wi1", new string[0])]
        [InlineData("InstanceOfWorkflowPathDefined", "WorkflowPathDefined", "wp9", "WorkflowPathDefinedInstance", "wi1", new[] { ": WorkflowPathDefinedExist does not exist with ParentId" })]
        [InlineData("WorkflowInstencesOfPRIVALIOWrokflow", "PRIVALIOWorkflow", "w1", "WorkflowInstence", "in1", new string[0])]
        [InlineData("PRIVALIOWorkflowOfWorkflowPathDefined", "PRIVALIOWorkflow", "w9", "WorkflowPathDefined", "wp1", new[] { ": There is no PRIVALIOWorkflow for this parent id" })]
        [InlineData("FileOfSupportingDocument", "SupportingDocument", "sd1", "File", "f1", new string[0])]
        [InlineData("SupportingDocumentConfigOfWorkflowPathDefined", "WorkflowPathDefined", "wp1", "SupportingDocumentConfig", "sc9", new[] { ": There is no entry for this child id" })]
        [InlineData("FileOfSignatoryInformation", "SignatoryInformation", "si1", "File", "f1", new string[0])]
        [InlineData("FileOfSignatoryInformation", "SignatoryInformation", "si9", "File", "f1", new[] { ": There is no file for this parent id" })]
        [InlineData("SignatoryInformationOfPRIVALIOWorkflow", "PRIVALIOWorkflow", "w1", "SignatoryInformation", "si1", new string[0])]
        [InlineData("SignatoryInformationOfPRIVALIOWorkflow", "PRIVALIOWorkflow", "w1", "File", "f1", new[] { "ParentEntityID: ParentName or ChildName is invalid for this Tag", ": There is no entry for this child id" })]
        [InlineData("SupportingDocumentOfPRIVALIOWorkflow", "PRIVALIOWorkflow", "w1", "SupportingDocument", "sd1", new string[0])]
        [InlineData("SupportingDocumentOfPRIVALIOWorkflow", "PRIVALIOWorkflow", "w9", "SupportingDocument", "sd1", new[] { ": There is no entry for this parent id" })]
        [InlineData("SupportingDocumentOfPRIVALIOWorkflow", "PRIVALIOWorkflow", "w9", "SupportingDocument", "sd9", new[] { ": There is no entry for this child id", ": There is no entry for this parent id" })]
        public void ALinkPassesBetweenSavedRecordsOfItsKindsAndNamesTheMissingOne(string validator, string parentName, string parentId,
            string childName, string childId, string[] failures)
        {
            // Host.Link is called without a tag here, and every check runs with "u1" signed in, so
            // only the records named by the link decide the result.
            Assert.Equal(failures, Host.Check(null, validator, Host.Link(parentName, parentId, childName, childId), Privalio(), "u1"));
        }

        /// <summary>
        /// The third column is the property each validator names when no user is signed in. For
        /// Connection records this is one of the link ends, ParentEntityID or ChildEntityID.
        /// </summary>
        [Theory]
        [InlineData(typeof(GenericCategory), "IsACategory", "CategoryName")]
        [InlineData(typeof(Product), "IsASLPCCarrier", "Title")]
        [InlineData(typeof(WorkflowPathDefined), "IsAWorkflowPathDefined", "CountryName")]
        [InlineData(typeof(SignatoryInformation), "IsASignatoryInformation", "FirstName")]
        [InlineData(typeof(SupportingDocument), "IsASupportingDocument", "Option")]
        [InlineData(typeof(SupportingDocumentConfig), "IsASupportingDocumentConfig", "DocumentTypeName")]
        [InlineData(typeof(PRIVALIOEvent), "PRIVALIOEventTagValidator", "ItemId")]
        [InlineData(typeof(Connection), "ExternalManager", "ParentEntityID")]
        [InlineData(typeof(Connection), "IsASLPCDocumentType", "ParentEntityID")]
        [InlineData(typeof(Connection), "WorkflowOfWorkflowPathDefined", "ChildEntityID")]
        public void ARecordIsRefusedWhenNobodyIsSignedIn(Type recordType, string validator, string property)
        {
            // The record is a default instance created by reflection, so each listed type needs a
            // public parameterless constructor. Because the empty record passes with "u1", the
            // failure when null is passed comes from the missing user alone.
            var record = (EntityBase)Activator.CreateInstance(recordType);
            Assert.Empty(Host.Check(null, validator, record, Privalio(), "u1"));
            Assert.Equal(new[] { property + ": You are not LoggedIn user" }, Host.Check(null, validator, record, Privalio(), null));
        }

        [Theory]
        [InlineData("OrganizationOfPerson", "Organization", "or1", new[] { "ParentEntityID: You are not LoggedIn user" })]
        [InlineData("NetworkPartnerOfPerson", "NetworkPartner", "np1", new string[0])]
        public void OnlyOrganizationOfPersonRefusesABlankUserId(string validator, string childName, string childId, string[] failures)
        {
            // A single space is passed as the user id. Both links join existing records, so the
            // failure for OrganizationOfPerson comes from the blank user, and
            // NetworkPartnerOfPerson accepts it.
            Assert.Equal(failures, Host.Check(null, validator, Host.Link("Person", "pe1", childName, childId), Privalio(), " "));
        }
    }
}
