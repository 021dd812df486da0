/*
 * Tests the Veldedor validators by reusing SmartCityTests.Record and CheckLink. Each record
 * therefore starts with every declared text field filled, and each link validator goes through the
 * same four checks. Manufacturers, clients and sites are all ClientPlace records, checked by
 * different validators that require different fields.
 */
using Xunit;

namespace TagValidators.Tests
{
    /// <summary>Veldedor's clients, client contacts, manufacturers, sites, projects and their files.</summary>
    public class VeldedorTests
    {
        [Fact]
        public void IsAManufacturerAcceptsAFilledPlaceAndRefusesOneWithoutAddress()
        {
            // Record fills Address with "x", so the place passes; the empty store is enough
            // because this record check needs no look-ups.
            Assert.Empty(Host.Check("Manufacturer", "IsAManufacturer", SmartCityTests.Record("ClientPlace", "m1"), Host.Store(), "u1"));
            // Blanking Address alone gives the manufacturer address failure, with the validator's
            // name in brackets.
            Assert.Equal(new[] { "Address: Manufacturer Address require (IsAManufacturer)" },
                Host.Check("Manufacturer", "IsAManufacturer", SmartCityTests.Record("ClientPlace", "m1", "Address", ""), Host.Store(), "u1"));
        }

        /// <summary>
        /// Each row changes one field and expects one failure or, with null, none. A null
        /// ClientName or SiteId hits a "must not be empty" rule, while blank values reach the
        /// validator's own message. PlaceName set to null passes. With nobody signed in, the
        /// failure is reported against ItemId.
        /// </summary>
        [Theory]
        [InlineData("IsAClient", "ClientPlace", "ClientName", null, "u1", "ClientName: 'Client Name' must not be empty.")]
        [InlineData("IsAClient", "ClientPlace", "Address", " ", "u1", "Address: Client Address require (IsAClient)")]
        [InlineData("IsAClient", "ClientPlace", "PlaceName", null, "u1", null)]
        [InlineData("IsAClientContact", "Person", "PhoneNumber", "", "u1", "PhoneNumber: Phone number require (IsAClient)")]
        [InlineData("IsAClientContact", "Person", "Email", " ", "u1", "Email: Email Name require (IsAClient)")]
        [InlineData("IsAClientContact", "Person", null, null, null, "ItemId: You are not LoggedIn user (IsAClient)")]
        [InlineData("IsAManufacturer", "ClientPlace", "PlaceTypeValue", "", "u1", "PlaceTypeValue: Manufacturer place value value require (IsAManufacturer)")]
        [InlineData("IsASite", "ClientPlace", "PlaceTypeKey", "", "u1", "PlaceTypeKey: Manufacturer place type require (IsASite)")]
        [InlineData("IsASite", "ClientPlace", null, null, null, "ItemId: You are not LoggedIn user (IsASite)")]
        [InlineData("IsAProject", "Project", "SiteId", null, "u1", "SiteId: 'Site Id' must not be empty.")]
        [InlineData("IsAProject", "Project", "ConstructionProductName", "", "u1", "ConstructionProductName: Project ConstructionProductName require (IsAProject)")]
        [InlineData("IsAProject", "Project", null, null, null, "ItemId: You are not LoggedIn user (IsAProject)")]
        public void RecordsNeedTheirRequiredFields(string validator, string kind, string field, string value, string userId, string failure)
        {
            // The filled record with u1 signed in must pass first, so the later failure is caused
            // by the one changed field.
            Assert.Empty(Host.Check(null, validator, SmartCityTests.Record(kind, "r1"), Host.Store(), "u1"));
            Assert.Equal(failure == null ? new string[0] : new[] { failure },
                Host.Check(null, validator, SmartCityTests.Record(kind, "r1", field, value), Host.Store(), userId));
        }

        /// <summary>
        /// Each row names the validator, the parent and child kinds it looks up, and the exact
        /// parent and child failure messages.
        /// </summary>
        [Theory]
        [InlineData("ContactPersonOfClientManufacturer", "ClientPlace", "Person", "There is no manufacturer for this parent id (ContactPersonOfClientManufacturer)", "There is no conatact person for this child id (ContactPersonOfClientManufacturer)")]
        [InlineData("FileOfManufacturer", "ClientPlace", "File", "There is no Site Map for this parent id (FileOfManufacturer)", "There is no file for this child id (FileOfManufacturer)")]
        [InlineData("FileOfSite", "ClientPlace", "File", "There is no Site Map for this parent id (FileOfSite)", "There is no file for this child id (FileOfSite)")]
        [InlineData("SiteOfProject", "Project", "ClientPlace", "There is no Site Map for this parent id (FileOfSite)", "There is no file for this child id (FileOfSite)")]
        public void LinksNeedTheirParentAndChildSavedAndSomeoneSignedIn(string validator, string parentKind, string childKind, string parentMessage, string childMessage)
        {
            // False for refusesSelfLink means an s1-to-s1 link must pass for every validator here.
            SmartCityTests.CheckLink(validator, parentKind, childKind, parentMessage, childMessage, false);
        }
    }
}
