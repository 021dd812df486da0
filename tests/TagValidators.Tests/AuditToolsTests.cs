/*
 * Tests for the SmartCity audit-tool validators, each run by name through Host.Check against a
 * store built by Site(), with the failures compared as "Property: message" strings. The link
 * theory shows that a link passes in one direction and fails both checks when its ids are swapped.
 * The record theory sets a required field to an empty string. The branch theory covers a
 * signed-out user (null user id), a null name, and a record of the wrong class.
 */
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.ClientMasterDataService;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SmartCity;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.StorageService;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.TagValidator;
using Xunit;

namespace TagValidators.Tests
{
    /// <summary>SmartCity audit tools: audits, client sites, equipment, observations, profile questions, site maps.</summary>
    public class AuditToolsTests
    {
        /// <summary>
        /// Each call builds a new store, so no test sees records from another. Every id here
        /// belongs to exactly one record, so a swapped link names, for example, an Audit id where a
        /// File is expected.
        /// </summary>
        private static InMemoryValidationRepository Site()
        {
            return Host.Store(new Audit { ItemId = "a1" }, new Client { ItemId = "c1" }, new ClientModule { ItemId = "cm1" },
                new ClientSite { ItemId = "cs1" }, new Person { ItemId = "p1" }, new File { ItemId = "f1" },
                new Observation { ItemId = "o1" }, new SiteMap { ItemId = "m1" }, new ProfileQuestionSet { ItemId = "qs1" },
                new ProfileQuestionSection { ItemId = "sec1" }, new ProfileQuestion { ItemId = "q1" },
                new ProfileQuestionsAnswer { ItemId = "ans1" });
        }

        /// <summary>
        /// Only this test passes a first argument to Host.Check; all other cases pass null there.
        /// </summary>
        [Fact]
        public void AnAuditNeedsAName()
        {
            // A non-empty name with user "u1" gives no failures; the record needs no other field
            // set.
            Assert.Empty(Host.Check("Is-Valid-Audit", "IsValidAudit", new Audit { ItemId = "a2", AuditName = "Roof" }, Site(), "u1"));
            // An empty string fails with the "require" message alone. A null name gives a
            // different message, as the Branches data shows.
            Assert.Equal(new[] { "AuditName: Audit name require" },
                Host.Check("Is-Valid-Audit", "IsValidAudit", new Audit { ItemId = "a2", AuditName = "" }, Site(), "u1"));
        }

        /// <summary>Each link passes between the records it names and fails both look-ups when turned round.</summary>
        [Theory]
        [InlineData("DocumentOfAudit", "a1", "f1", "There is no audit for this parent id (Document-Of-Audit)", "There is no document for this child id (Document-Of-Audit)")]
        [InlineData("ExternalAuditorOfAudit", "a1", "p1", "There is no audit for this parent id", "There is no auditor for this child id")]
        [InlineData("InternalManagerOfAudit", "a1", "p1", "There is no audit for this parent id", "There is no internal manager for this child id")]
        [InlineData("ObservationOfAudit", "a1", "o1", "There is no Site Map for this parent id (ObservationOfAudit)", "There is no file for this child id (ObservationOfAudit)")]
        [InlineData("SiteMapOfAudit", "a1", "m1", "There is no Site Map for this parent id (SiteMapOfAudit)", "There is no file for this child id (SiteMapOfAudit)")]
        [InlineData("QuestionSetOfAudit", "a1", "qs1", "There is no client site for this parent id (QuestionSetOfAudit)", "There is no auditor for this child id(QuestionSetOfAudit)")]
        [InlineData("ClientModuleOfClient", "c1", "cm1", "There is no Client for this parent id (ClientModuleOfClient)", "There is no Client Module for this child id (ClientModuleOfClient)")]
        [InlineData("AuditOfClientSite", "cs1", "a1", "There is no Site Map for this parent id (AuditOfClientSite)", "There is no file for this child id (AuditOfClientSite)")]
        [InlineData("AuditorOfClientSite", "cs1", "p1", "There is no client site for this parent id", "There is no auditor for this child id")]
        [InlineData("ContactPersonOfClientSite", "cs1", "p1", "There is no client site for this parent id", "There is no contact person for this child id")]
        [InlineData("DocumentOfClientSite", "cs1", "f1", "There is no ClientSite for this parent id (DocumentOfClientSite)", "There is no document for this child id (DocumentOfClientSite)")]
        [InlineData("FileOfClientSite", "cs1", "f1", "There is no client site for this parent id", "There is no file for this child id")]
        [InlineData("SiteManagerOfClientSite", "cs1", "p1", "There is no client site for this parent id", "There is no site manager for this child id")]
        [InlineData("AudioOfObservation", "o1", "f1", "There is no Site Map for this parent id (AudioOfObservation)", "There is no file for this child id (AudioOfObservation)")]
        [InlineData("ImageOfObservation", "o1", "f1", "There is no Site Map for this parent id (ImageOfObservation)", "There is no file for this child id (ImageOfObservation)")]
        [InlineData("MapOfObservation", "o1", "m1", "There is no Site Map for this parent id (MapOfObservation)", "There is no file for this child id (MapOfObservation)")]
        [InlineData("VideoOfObservation", "o1", "f1", "There is no Site Map for this parent id (VideoOfObservation)", "There is no file for this child id (VideoOfObservation)")]
        [InlineData("FileOfSiteMap", "m1", "f1", "There is no Site Map for this parent id (FileOfSiteMap)", "There is no file for this child id (FileOfSiteMap)")]
        [InlineData("ProfileQuestionSectionOfSet", "qs1", "sec1", "There is no client site for this parent id (ProfileQuestionSectionOfSet)", "There is no contact person for this child id (ProfileQuestionSectionOfSet)")]
        [InlineData("ProfileQuestionOfSection", "sec1", "q1", "There is no client site for this parent id (ProfileQuestion-Of-Section)", "There is no contact person for this child id (ProfileQuestion-Of-Section)")]
        [InlineData("ProfileAnswerOfProfileQuestion", "q1", "ans1", "There is no ProfileQuestionsAnswer for this parent id(ProfileAnswer-Of-ProfileQuestion)", "There is no ProfileQuestion for this child id(ProfileAnswer-Of-ProfileQuestion)")]
        [InlineData("ProfileAnswerOfProfileQuestionSection", "sec1", "ans1", "There is no client site for this parent id (ProfileAnswerOfProfileQuestionSection)", "There is no auditor for this child id (ProfileAnswerOfProfileQuestionSection)")]
        public void ALinkNeedsItsParentAndChildRecords(string validator, string parentId, string childId, string noParent, string noChild)
        {
            // Parent id first, then child id, as listed in the row. For DocumentOfAudit that is a1
            // then f1, and the result is empty.
            Assert.Empty(Host.Check(null, validator, Host.Link(null, parentId, null, childId), Site(), "u1"));
            // Swapped, DocumentOfAudit gets parent f1 and child a1, and both messages come back
            // with the parent message first. The expected strings have nothing before the colon,
            // unlike the record cases, where the field name leads. Assert.Equal compares each
            // string exactly, spacing and parentheses included.
            Assert.Equal(new[] { ": " + noParent, ": " + noChild },
                Host.Check(null, validator, Host.Link(null, childId, null, parentId), Site(), "u1"));
        }

        /// <summary>
        /// Each row gives the validator name, a record that passes, the same class with its
        /// required field set to "", and the single expected failure. The passing records carry no
        /// ItemId, so a missing ItemId fails none of these validators. The property builds new
        /// record instances each time xUnit reads it.
        /// </summary>
        public static TheoryData<string, EntityBase, EntityBase, string> Records => new TheoryData<string, EntityBase, EntityBase, string>
        {
            { "IsValidClientModule", new ClientModule { ClientId = "c1" }, new ClientModule { ClientId = "" }, "ClientId: ClientId require (IsValidClientModule)" },
            { "IsValidClientSite", new ClientSite { SiteName = "North" }, new ClientSite { SiteName = "" }, "SiteName: Site name require" },
            { "IsValidEquipment", new Equipment { SiteId = "cs1" }, new Equipment { SiteId = "" }, "SiteId: SiteId require (IsValidEquipment)" },
            { "IsValidEquipmentAnnual", new EquipmentAnnual { SiteId = "cs1" }, new EquipmentAnnual { SiteId = "" }, "SiteId: SiteId name require" },
            { "IsValidSiteStats", new SiteStats { SiteId = "cs1" }, new SiteStats { SiteId = "" }, "SiteId: SiteId require (IsValidEquipment)" },
            { "IsValidObservation", new Observation { AuditId = "a1" }, new Observation { AuditId = "" }, "AuditId: AuditId require (IsValidObservation)" },
            { "IsValidSiteMap", new SiteMap { ClientSiteId = "cs1" }, new SiteMap { ClientSiteId = "" }, "ClientSiteId: ClientSiteId require" },
            { "IsValidProfileQuestionSet", new ProfileQuestionSet { SetName = "Safety" }, new ProfileQuestionSet { SetName = "" }, "SetName: SetName require (IsValidProfileQuestionSet)" },
            { "IsValidProfileQuestionSection", new ProfileQuestionSection { SetName = "Fire" }, new ProfileQuestionSection { SetName = "" }, "SetName: SetName require (IsValidProfileQuestionSection)" },
            { "IsValidProfileQuestion", new ProfileQuestion { QuestionTitle = "Exits?" }, new ProfileQuestion { QuestionTitle = "" }, "QuestionTitle: QuestionTitle require (IsValidProfileQuestion)" },
            { "IsValidProfileQuestionsAnswer", new ProfileQuestionsAnswer { AuditId = "a1" }, new ProfileQuestionsAnswer { AuditId = "" }, "AuditId: QuestionTitle require (ProfileQuestionsAnswer)" },
        };

        /// <summary>
        /// The same store and user "u1" are used for both records, so the only difference between
        /// the two runs is the one emptied field.
        /// </summary>
        [Theory]
        [MemberData(nameof(Records))]
        public void ARecordNeedsItsRequiredField(string validator, EntityBase good, EntityBase bad, string failure)
        {
            // With "u1" signed in, a record whose required field is filled must produce no
            // failures at all, including no login failure.
            Assert.Empty(Host.Check(null, validator, good, Site(), "u1"));
            // Exactly one failure is expected, so the emptied field must not also trigger a second
            // rule on the same property.
            Assert.Equal(new[] { failure }, Host.Check(null, validator, bad, Site(), "u1"));
        }

        /// <summary>
        /// The property that a login failure is reported under differs by validator: ChildEntityID
        /// for the two links here and AuditId for an Observation. Both signed-out links point at
        /// records that exist in Site() and would pass with a user. For the type-guard rows, an
        /// empty array is expected even with no user, so no rule is reported at all for a record of
        /// another class.
        /// </summary>
        public static TheoryData<string, EntityBase, string, string[]> Branches => new TheoryData<string, EntityBase, string, string[]>
        {
            // Signed out: the login rule fails alone when the record is otherwise good.
            { "IsValidObservation", new Observation { AuditId = "a1" }, null, new[] { "AuditId: You are not LoggedIn user (IsValidObservation)" } },
            { "QuestionSetOfAudit", Host.Link(null, "a1", null, "qs1"), null, new[] { "ChildEntityID: You are not LoggedIn user (QuestionSetOfAudit)" } },
            { "SiteManagerOfClientSite", Host.Link(null, "cs1", null, "p1"), null, new[] { "ChildEntityID: You are not LoggedIn user" } },
            // A null name stops at NotNull, so only its own message is given.
            { "IsValidAudit", new Audit(), "u1", new[] { "AuditName: 'Audit Name' must not be empty." } },
            // The untyped validators check only a record whose class is exactly theirs.
            { "IsValidClientSite", new Audit(), null, new string[0] },
            { "ExternalAuditorOfAudit", new Audit(), null, new string[0] },
        };

        /// <summary>
        /// The user id comes from the row, so the same method covers signed-out runs (null) and
        /// signed-in runs ("u1").
        /// </summary>
        [Theory]
        [MemberData(nameof(Branches))]
        public void LoginNullFieldsAndTypeGuards(string validator, EntityBase record, string userId, string[] failures)
        {
            // Assert.Equal on arrays checks count and order, so an extra failure, a missing one,
            // or a reordering each fail the case. An empty array expects no failures.
            Assert.Equal(failures, Host.Check(null, validator, record, Site(), userId));
        }
    }
}
