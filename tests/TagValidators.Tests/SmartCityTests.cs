/*
 * Tests the SmartCity validators with records built by reflection and one shared link scenario for
 * every parent-child validator. Record fills each text field its class declares so the record
 * starts valid, then optionally changes one field to trigger a single rule. CheckLink stores a
 * parent, a child and a pair sharing the id s1, then runs four checks against that one store. Both
 * helpers are internal, so VeldedorTests reuses them with the same kind names.
 */
using System;
using System.Collections.Generic;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PRIVALIO;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SB;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SmartCity;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.StorageService;
using Dalsalix.Zalvalor.Entity;
using Xunit;

namespace TagValidators.Tests
{
    /// <summary>SmartCity's clients, contact persons, managers, sites, files, organisations and reports.</summary>
    public class SmartCityTests
    {
        /// <summary>
        /// Maps the kind names written in InlineData rows to record classes. Record throws
        /// KeyNotFoundException for any name missing from this map.
        /// </summary>
        private static readonly Dictionary<string, Type> Kinds = new Dictionary<string, Type>
        {
            { "Client", typeof(Client) }, { "ClientSite", typeof(ClientSite) }, { "ClientPlace", typeof(ClientPlace) },
            { "Project", typeof(Project) }, { "ReportInformation", typeof(ReportInformation) }, { "Person", typeof(Person) },
            { "Organization", typeof(Organization) }, { "ContactPerson", typeof(ContactPerson) }, { "File", typeof(File) }
        };

        /// <summary>A record of the kind with every text field its class declares filled in, one of them then set to the value given.</summary>
        internal static EntityBase Record(string kind, string id, string field = null, string value = null)
        {
            // Requires a public parameterless constructor on each mapped class.
            var record = (EntityBase)Activator.CreateInstance(Kinds[kind]);
            record.ItemId = id;
            // Only properties declared by the concrete class itself are filled, so string fields
            // inherited from a base class keep their defaults.
            foreach (var property in record.GetType().GetProperties())
                if (property.DeclaringType == record.GetType() && (property.PropertyType == typeof(string) || property.PropertyType == typeof(string[])))
                    property.SetValue(record, property.PropertyType == typeof(string[]) ? new[] { "x" } : (object)"x");
            // With no field, the filled record is returned as it is. A field name that matches no
            // property makes GetProperty return null, and SetValue then throws
            // NullReferenceException.
            if (field != null)
                record.GetType().GetProperty(field).SetValue(record, value);
            return record;
        }

        /// <summary>
        /// A link passes when its parent and child are saved as the kinds the validator looks up; swapped ends fail
        /// both look-ups, nobody signed in fails the sign-in rule, and a self-link fails only where the rule is registered.
        /// </summary>
        internal static void CheckLink(string validator, string parentKind, string childKind, string parentMessage, string childMessage, bool refusesSelfLink)
        {
            // p1 and c1 are the ordinary ends. s1 is stored under both kinds so that an s1-to-s1
            // link passes both look-ups and can fail only on the same-id rule.
            var store = Host.Store(Record(parentKind, "p1"), Record(childKind, "c1"), Record(parentKind, "s1"), Record(childKind, "s1"));
            Assert.Empty(Host.Check(null, validator, Host.Link(parentKind, "p1", childKind, "c1"), store, "u1"));
            // Swapping the ends makes the validator look for c1 as a parent and p1 as a child, so
            // both look-ups fail, parent message first, each with an empty property prefix.
            Assert.Equal(new[] { ": " + parentMessage, ": " + childMessage },
                Host.Check(null, validator, Host.Link(childKind, "c1", parentKind, "p1"), store, "u1"));
            // With nobody signed in, the only failure is the sign-in one, reported against
            // ChildEntityID, even though both ends exist.
            Assert.Equal(new[] { "ChildEntityID: You are not LoggedIn user" },
                Host.Check(null, validator, Host.Link(parentKind, "p1", childKind, "c1"), store, null));
            // Whether the same-id failure appears depends on the row's flag, since only some
            // validators refuse a self-link.
            Assert.Equal(refusesSelfLink ? new[] { ": Parent and child id are same" } : new string[0],
                Host.Check(null, validator, Host.Link(parentKind, "s1", childKind, "s1"), store, "u1"));
        }

        [Fact]
        public void ContactPersonOfClientAcceptsASavedPersonAndRefusesAMissingOne()
        {
            // Only a Client and a Person are stored, so ContactPersonOfClient resolves its child
            // as a Person record.
            var store = Host.Store(Record("Client", "cl1"), Record("Person", "pe1"));
            Assert.Empty(Host.Check("Contact-Person-Of-Client", "ContactPersonOfClient", Host.Link("Client", "cl1", "Person", "pe1"), store, "u1"));
            // The child id pe9 is not stored, so only the child message appears.
            Assert.Equal(new[] { ": There is no Contact Person for this child id (ContactPersonOfClient)" },
                Host.Check("Contact-Person-Of-Client", "ContactPersonOfClient", Host.Link("Client", "cl1", "Person", "pe9"), store, "u1"));
        }

        /// <summary>
        /// Parent and child kinds are the classes each validator looks up. The messages are the
        /// exact look-up failures, and the flag tells whether an s1-to-s1 link is refused.
        /// </summary>
        [Theory]
        [InlineData("AuditSupervisorOfClient", "Client", "Person", "There is no client for this parent id", "There is no client manager for this child id", true)]
        [InlineData("ClientSiteOfClient", "Client", "ClientSite", "There is no Site Map for this parent id (ClientSite-Of-Client)", "There is no file for this child id (ClientSite-Of-Client)", false)]
        [InlineData("ContactPersonOfClient", "Client", "Person", "There is no Client for this parent id (ContactPersonOfClient)", "There is no Contact Person for this child id (ContactPersonOfClient)", false)]
        [InlineData("FileOfClient", "Client", "File", "There is no client for this parent id", "There is no file for this child id", false)]
        [InlineData("FileOfContactPerson", "Person", "File", "There is no contact person for this parent id", "There is no file for this child id", false)]
        [InlineData("HQManagerOfClient", "Client", "Person", "There is no client for this parent id", "There is no general manager for this child id", false)]
        [InlineData("PersonOfClient", "Client", "Person", "There is no client for this parent id", "There is no person for this child id", false)]
        [InlineData("PersonOfOrganization", "Person", "Organization", "There is no person for this parent id", "There is no organization for this child id", true)]
        [InlineData("ReportOfOrganizaiton", "ReportInformation", "Organization", "There is no report information for this parent id", "There is no organization for this child id", true)]
        public void LinksNeedTheirParentAndChildSavedAndSomeoneSignedIn(string validator, string parentKind, string childKind,
            string parentMessage, string childMessage, bool refusesSelfLink)
        {
            CheckLink(validator, parentKind, childKind, parentMessage, childMessage, refusesSelfLink);
        }

        /// <summary>
        /// Each row changes one field, or with field null sets nothing and signs nobody in, and
        /// expects one failure or, with null, none. For ClientName, a null value hits a "must not
        /// be empty" rule, while a single space reaches the validator's own message. FirstName set
        /// to a space passes.
        /// </summary>
        [Theory]
        [InlineData("IsValidClient", "Client", "ClientName", null, "u1", "ClientName: 'Client Name' must not be empty.")]
        [InlineData("IsValidClient", "Client", "ClientName", " ", "u1", "ClientName: Client name require")]
        [InlineData("IsValidClient", "Client", null, null, null, "ClientName: You are not LoggedIn user")]
        [InlineData("IsValidContactPerson", "ContactPerson", "Email", "", "u1", "Email: Email Require")]
        [InlineData("IsValidContactPerson", "ContactPerson", "FirstName", " ", "u1", null)]
        [InlineData("IsOrganizaiton", "Organization", "ContactPersonDesignation", null, "u1", "ContactPersonDesignation: ORG.REQUIRED_MSG.CONTACTPERSONDESIGNATION")]
        [InlineData("IsOrganizaiton", "Organization", null, null, null, "Name: You are not LoggedIn user")]
        [InlineData("IsReportInformation", "ReportInformation", "QueryInfo", "", "u1", "QueryInfo: ORG.REQUIRED_MSG.QUERYINFO")]
        [InlineData("IsReportInformation", "ReportInformation", "ReportName", null, "u1", "ReportName: ORG.REQUIRED_MSG.REPORTNAME")]
        public void RecordsNeedTheirRequiredFields(string validator, string kind, string field, string value, string userId, string failure)
        {
            // The fully filled record with u1 signed in passes, so any failure in the next check
            // comes from the one change in that row.
            Assert.Empty(Host.Check(null, validator, Record(kind, "r1"), Host.Store(), "u1"));
            // With nobody signed in, the sign-in failure is reported against a field of the
            // record, such as ClientName or Name, rather than ChildEntityID.
            Assert.Equal(failure == null ? new string[0] : new[] { failure },
                Host.Check(null, validator, Record(kind, "r1", field, value), Host.Store(), userId));
        }

        /// <summary>
        /// Null and empty module arrays fail. An array holding one empty string passes, so the
        /// content of an entry does not trigger this rule.
        /// </summary>
        [Theory]
        [InlineData(null, "ClientModules: Client module require")]
        [InlineData(new string[0], "ClientModules: Client module require")]
        [InlineData(new[] { "" }, null)]
        public void AClientNeedsAtLeastOneModule(string[] modules, string failure)
        {
            // Only ClientName and ClientModules are set, and the other fields left null raise no
            // failure here, so the modules rule alone decides the result.
            var client = new Client { ClientName = "Acme", ClientModules = modules };
            Assert.Equal(failure == null ? new string[0] : new[] { failure }, Host.Check(null, "IsValidClient", client, Host.Store(), "u1"));
        }
    }
}
