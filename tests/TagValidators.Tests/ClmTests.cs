/*
 * Runs named validators through Host.Check against small in-memory stores and compares the failure
 * strings they return. Each failure reads as a property name, a colon and a message, and
 * record-level failures have an empty name, as in ": This leancard already exist". Each case seeds
 * Host.Store with the saved records a rule compares against and signs in as u1, except the one
 * case that tests a missing user. The Shipment helper and the Site constant give every shipment
 * the same organisation, site and start day, so shipment cases differ only in item id, zone and
 * slots.
 */
using System;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.Security;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SmartCity;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.StorageService;
using Dalsalix.Zalvalor.Entity;
using Xunit;

namespace TagValidators.Tests
{
    /// <summary>CLM projects, sites, shipments, lean cards, materials, organisations and their links.</summary>
    public class ClmTests
    {
        /// <summary>
        /// A well-formed GUID, so shipment cases pass the site-id check; one test replaces it with
        /// "site-7" to make that check fail.
        /// </summary>
        private const string Site = "5f0c6a1e-0000-4000-8000-000000000001";

        [Fact]
        public void ALeanCardPassesUnlessAnotherCardHasItsProjectSiteAndActivity()
        {
            // The saved card l0 holds project p1, site s1 and activity a1; the three checks below
            // differ from it by activity, by nothing, and by item id alone.
            var store = Host.Store(new LeanCard { ItemId = "l0", ProjectId = "p1", SiteId = "s1", ActivityId = "a1" });
            // A different activity on the same project and site does not clash.
            Assert.Empty(Host.Check(null, "IsValidLeanCard", new LeanCard { ItemId = "l1", ProjectId = "p1", SiteId = "s1", ActivityId = "a2" }, store, "u1"));
            // The saved card is not counted against itself, so checking an unchanged record
            // passes.
            Assert.Empty(Host.Check(null, "IsValidLeanCard", new LeanCard { ItemId = "l0", ProjectId = "p1", SiteId = "s1", ActivityId = "a1" }, store, "u1"));
            // Another item id with all three values equal gives one record-level failure.
            Assert.Equal(new[] { ": This leancard already exist" },
                Host.Check(null, "IsValidLeanCard", new LeanCard { ItemId = "l1", ProjectId = "p1", SiteId = "s1", ActivityId = "a1" }, store, "u1"));
        }

        /// <summary>
        /// With no slot arguments the params array is empty rather than null.
        /// </summary>
        private static Shipment Shipment(string itemId, string zone, params string[] slots)
        {
            return new Shipment
            {
                ItemId = itemId, ShipmentNumber = "S-1", OrganizationName = "Org", OrganizationId = "o1", SiteName = "Site",
                SiteId = Site, UnloadingZoneId = zone, Slot = slots, ScheduleStartDateTime = new DateTime(2026, 1, 15)
            };
        }

        /// <summary>Slots are Central European times; the saved booking runs 07:30-08:00 UTC (08:30-09:00 in winter CET).</summary>
        [Theory]
        [InlineData("s1", "z1", "08:30-09:00", false)]
        [InlineData("s1", "z1", "08:00-08:45", false)]
        [InlineData("s1", "z1", "08:00-09:30", false)]
        [InlineData("s1", "z1", "0830", false)]
        [InlineData("s1", "z1", "09:00-09:30", true)]
        [InlineData("s1", "z1", "07:30-08:30", true)]
        [InlineData("s1", "z2", "08:30-09:00", true)]
        [InlineData("s1", "", "08:30-09:00", false)]
        [InlineData("s0", "z1", "08:30-09:00", true)]
        public void AShipmentSlotMustNotOverlapAnotherBookingThatDayInItsZoneOrElseItsSite(string itemId, string zone, string slot, bool free)
        {
            // Trace against the booked 08:30-09:00: exact, partial (08:00-08:45) and enclosing
            // (08:00-09:30) slots clash, while 09:00-09:30 and 07:30-08:30 only touch its ends and
            // pass, so a shared end point is not an overlap.
            var booked = Shipment("s0", "z1", "08:30-09:00");
            // Both fields take the UTC start and replace the helper's start, whose kind is
            // unspecified.
            booked.ScheduleDate = booked.ScheduleStartDateTime = new DateTime(2026, 1, 15, 7, 30, 0, DateTimeKind.Utc);
            // The end, 30 minutes after the start, bounds the booking.
            booked.ScheduleEndDateTime = new DateTime(2026, 1, 15, 8, 0, 0, DateTimeKind.Utc);
            // Zone z2 passes because another zone's booking is not compared. An empty zone is
            // checked against the whole site and meets the z1 booking. Item s0 is the booking
            // itself and passes. The unparseable "0830" fails with the same unavailable-slot
            // message.
            Assert.Equal(free ? new string[0] : new[] { ": Selected slot not available" },
                Host.Check(null, "IsValidShipment", Shipment(itemId, zone, slot), Host.Store(booked), "u1"));
        }

        [Fact]
        public void ANonGuidSiteOrAMissingSlotListFailsValidationInsteadOfThrowing()
        {
            // Every other field is valid, so the non-GUID site id is the only failure, and it
            // comes back as a result rather than an exception.
            var shipment = Shipment("s1", "z1", "10:00-10:30");
            shipment.SiteId = "site-7";
            Assert.Equal(new[] { "SiteId: Site Id should not be empty Guid" }, Host.Check(null, "IsValidShipment", shipment, Host.Store(), "u1"));
            // The stored same-day booking has an empty slot list, so the new shipment's null list
            // is checked against a real booking.
            var booked = Shipment("s0", "z1");
            booked.ScheduleDate = new DateTime(2026, 1, 15, 7, 30, 0, DateTimeKind.Utc);
            shipment = Shipment("s1", "z1");
            shipment.Slot = null;
            // A null list yields exactly the two required-slot messages, with no overlap failure
            // and no exception.
            Assert.Equal(new[] { "Slot: 'Slot' must not be empty.", "Slot: Slot can not be empty or null" },
                Host.Check(null, "IsValidShipment", shipment, Host.Store(booked), "u1"));
        }

        [Theory]
        [InlineData(50, new string[0])]
        [InlineData(51, new[] { "ShipmentNumber: Shipment number length should not be greater than 50" })]
        public void AShipmentNumberIsAtMost50Characters(int length, string[] failures)
        {
            var shipment = Shipment("s1", "z1", "10:00-10:30");
            // 50 nines pass and 51 fail, so the limit includes 50.
            shipment.ShipmentNumber = new string('9', length);
            Assert.Equal(failures, Host.Check(null, "IsValidShipment", shipment, Host.Store(), "u1"));
        }

        [Theory]
        [InlineData("c1", "Globex", "ID-2", new string[0])]
        [InlineData("c0", "Acme", "id-1", new string[0])]
        [InlineData("c1", "ACME", "ID-2", new[] { ": Organization name already exist." })]
        [InlineData("c1", "Other", "Id-1", new[] { ": Organization identifier already exist." })]
        [InlineData("c1", null, null, new[] { "ClientName: 'Client Name' must not be empty.", "ClientIdentifier: 'Client Identifier' must not be empty." })]
        public void AnOrganizationsNameAndIdentifierAreUniqueWhateverTheirCase(string itemId, string name, string identifier, string[] failures)
        {
            // The saved organisation c0 is Acme, with identifier ID-1.
            var saved = new Client { ItemId = "c0", ClientName = "Acme", ClientIdentifier = "ID-1" };
            // The lowercase mirror fields are filled by hand next to the display values.
            saved.Fields["ClientNameMirror"] = "acme";
            saved.Fields["ClientIdentifierMirror"] = "id-1";
            // The address fields are filled, so only the name and identifier rules can fail.
            var client = new Client { ItemId = itemId, ClientName = name, ClientIdentifier = identifier, Street = "Main", City = "Bern", Zip = "3000" };
            // Trace: ACME and Id-1 clash with Acme and ID-1 despite the different case. c0 passes
            // with id-1 because it is the saved record. A null name and identifier give only the
            // two required messages and no uniqueness failure.
            Assert.Equal(failures, Host.Check(null, "IsValidOrganization", client, Host.Store(saved), "u1"));
        }

        [Theory]
        [InlineData(new[] { "admin" }, true)]
        [InlineData(new[] { "project manager", "site manager" }, true)]
        [InlineData(new[] { "admin", "project manager" }, false)]
        [InlineData(new[] { "site manager", "admin" }, false)]
        public void APersonMayNotBeAdminAndAManager(string[] roles, bool valid)
        {
            // Admin together with either manager role fails whichever role comes first; two
            // manager roles without admin pass.
            Assert.Equal(valid ? new string[0] : new[] { ": This person is not allow for admin role" },
                Host.Check(null, "IsValidPerson", new Person { ItemId = "pe1", Roles = roles }, Host.Store(), "u1"));
        }

        /// <summary>Each link looks its parent and child up under its own classes, whatever the messages name.</summary>
        [Theory]
        [InlineData("FileOfProject", typeof(Project), typeof(File), "There is no File for this parent id(File-Of-Project)", "There is no Project for this child id(File-Of-Project)")]
        [InlineData("PersonOfShipment", typeof(Shipment), typeof(Person), "There is no Person for this parent id(Person-Of-Shipment)", "There is no Shipment for this child id(Person-Of-Shipment)")]
        [InlineData("ShipmentLeanCardOfLeanCard", typeof(LeanCard), typeof(ShipmentLeanCard), "There is no ShipmentLeanCard for this parent id(ShipmentLeanCard-Of-LeanCard)", "There is no LeanCard for this child id((ShipmentLeanCard-Of-LeanCard)")]
        [InlineData("SiteManagerOfPerson", typeof(Person), typeof(SiteManager), "There is no SiteManager for this parent id(SiteManager-Of-Person)", "There is no Person for this child id(SiteManager-Of-Person)")]
        [InlineData("OrganizationOfUser", typeof(User), typeof(Client), "There is no User for this parent id(Organization-Of-User)", "There is no Client for this child id(Organization-Of-User)")]
        public void ALinkNeedsItsParentAndChildAndASignedInUser(string validator, Type parent, Type child, string noParent, string noChild)
        {
            // The store holds record a under the parent class and record b under the child class.
            var store = Host.Store(Host.Record(parent, "a"), Host.Record(child, "b"));
            // Linking a to b with a signed-in user gives no failures.
            Assert.Empty(Host.Check(null, validator, Host.Link(parent.Name, "a", child.Name, "b"), store, "u1"));
            // With the ids swapped, neither id is stored under the class that is looked up, and
            // the null user adds the login failure, which is listed before the parent and child
            // failures.
            Assert.Equal(new[] { "ChildEntityID: You are not LoggedIn user", ": " + noParent, ": " + noChild },
                Host.Check(null, validator, Host.Link(parent.Name, "b", child.Name, "a"), store, null));
        }
    }
}
