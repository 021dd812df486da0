/*
 * Tests whether the "File-In-User-Wishlist" template accepts a link from user u1 to business file
 * bf1, asserting the exact failure messages it returns. Shop builds a store holding u1, file f1,
 * bf1 with the given tags, and one saved link per tag. Wish checks the new u1→bf1 link against
 * that store as the given signed-in user.
 */
using System.Linq;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.Security;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.StorageService;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.TagValidator;
using Xunit;

namespace TagValidators.Tests
{
    /// <summary>The File-In-User-Wishlist template in src/Template.</summary>
    public class WishlistTemplateTests
    {
        private static InMemoryValidationRepository Shop(string[] businessFileTags, params string[] savedLinks)
        {
            // Only "Business-File-Of-File" links join f1 to bf1; every other tag joins u1 to bf1,
            // so a saved wishlist tag duplicates the checked link.
            var links = savedLinks.Select(tag => tag == "Business-File-Of-File"
                ? Host.Link("File", "f1", "BusinessFile", "bf1", tag) : Host.Link("User", "u1", "BusinessFile", "bf1", tag));
            return Host.Store(new EntityBase[] { new User { ItemId = "u1" }, new File { ItemId = "f1" },
                new BusinessFile { ItemId = "bf1", Tags = businessFileTags } }.Concat(links).ToArray());
        }

        private static string[] Wish(InMemoryValidationRepository store, string userId)
        {
            // The checked link always names u1 as parent, so only the userId argument decides the
            // login rule.
            return Host.Check("File-In-User-Wishlist", "TBVTemplate", Host.Link("User", "u1", "BusinessFile", "bf1", "File-In-User-Wishlist"), store, userId);
        }

        [Fact]
        public void WishingABusinessFileOfAFilePassesAndOneWithoutItsFileFails()
        {
            Assert.Empty(Wish(Shop(new[] { "Business-File" }, "Business-File-Of-File"), "u1"));
            // Without the file link, the parent rule fails even though bf1 carries
            // "Business-File".
            Assert.Equal(new[] { "ParentEntityID: Business file does not have a corresponding file with tag \"Business-File-Of-File\"" },
                Wish(Shop(new[] { "Business-File" }), "u1"));
        }

        /// <summary>
        /// A cart link between the same pair doesn't count as a duplicate. A missing or wrong bf1
        /// tag fails the child rule, and signing in as u2 fails the login rule.
        /// </summary>
        [Theory]
        [InlineData(new[] { "Business-File" }, "File-In-User-Cart", "u1", new string[0])]
        [InlineData(new[] { "Business-File" }, "File-In-User-Wishlist", "u1", new[] { "ParentEntityID: Connection already exists" })]
        [InlineData(new[] { "Purchased-File" }, null, "u1", new[] { "ChildEntityID: BusinessFile Must exist with tag \"Business-File\"" })]
        [InlineData(null, null, "u1", new[] { "ChildEntityID: BusinessFile Must exist with tag \"Business-File\"" })]
        [InlineData(new[] { "Business-File" }, null, "u2", new[] { "ChildEntityID: User Must Be logged in" })]
        public void TheWishIsTheSignedInUsersOnlyOneForATaggedBusinessFile(string[] businessFileTags, string savedLink, string userId, string[] failures)
        {
            // Every store includes the file link, so each case triggers only its own failure.
            var store = savedLink == null ? Shop(businessFileTags, "Business-File-Of-File") : Shop(businessFileTags, "Business-File-Of-File", savedLink);
            Assert.Equal(failures, Wish(store, userId));
        }
    }
}
