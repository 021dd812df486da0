/*
 * Checks the social validators against a shared store from Social. In that store u1 owns person
 * pe1, post p1 and comment c1, while comment c2 belongs to u2. Many tests save an existing link
 * first and then check a new one. Their results show how a saved connection, the tag it was saved
 * under, record ownership and the signed-in user combine. Failures are compared in exact order,
 * each prefixed with the property it concerns, such as ParentEntityID or ChildEntityID.
 */
using System.Linq;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SAA;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.Security;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.StorageService;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.TagValidator;
using Xunit;

namespace TagValidators.Tests
{
    /// <summary>The validators at the root of src/ (posts, comments, likes, people, tickets, threads).</summary>
    public class SocialPlatformTests
    {
        /// <summary>
        /// Records passed in, such as saved links or extra parents, are appended after the base
        /// set. Calling with no arguments gives just the base set.
        /// </summary>
        private static InMemoryValidationRepository Social(params EntityBase[] more)
        {
            return Host.Store(new EntityBase[]
            {
                new User { ItemId = "u1" },
                new Person { ItemId = "pe1", CreatedBy = "u1" },
                new Post { ItemId = "p1", Tags = new[] { "Post" }, CreatedBy = "u1" },
                new Post { ItemId = "c1", Tags = new[] { "Comment" }, CreatedBy = "u1" },
                new Post { ItemId = "c2", Tags = new[] { "Comment" }, CreatedBy = "u2" }
            }.Concat(more).ToArray());
        }

        [Fact]
        public void CommentOfPostAcceptsOwnCommentAndRefusesAnotherUsersComment()
        {
            var store = Social();
            // c1 was created by u1, who is signed in, so the comment link passes.
            Assert.Empty(Host.Check("Comment-Of-Post", "CommentOfPostTagValidator",
                Host.Link("Post", "p1", "Post", "c1", "Comment-Of-Post"), store, "u1"));
            // c2 was created by u2, so the check fails on ChildEntityID even though someone is
            // signed in.
            Assert.Equal(new[] { "ChildEntityID: Person Must Be logged in" },
                Host.Check("Comment-Of-Post", "CommentOfPostTagValidator",
                    Host.Link("Post", "p1", "Post", "c2", "Comment-Of-Post"), store, "u1"));
        }

        /// <summary>
        /// Each row saves the same ends under savedTag before checking a link under the validator's
        /// tag. A repeat is refused only when the two tags match. For example, a Comment-Owner link
        /// from c1 to pe1 already saved as Like-Owner is accepted.
        /// </summary>
        [Theory]
        [InlineData("CommentOfPostTagValidator", "Post", "p1", "Post", "c1", "Comment-Of-Post", "Comment-Of-Post", true)]
        [InlineData("CommentOwnerTagValidator", "Post", "c1", "Person", "pe1", "Comment-Owner", "Comment-Owner", true)]
        [InlineData("CommentOwnerTagValidator", "Post", "c1", "Person", "pe1", "Comment-Owner", "Like-Owner", false)]
        [InlineData("PostOwnerTagValidator", "Post", "p1", "Person", "pe1", "Post-Owner", "Post-Owner", true)]
        [InlineData("LikeOwnerTagValidator", "Post", "p1", "Person", "pe1", "Like-Owner", "Like-Owner", true)]
        [InlineData("LikeOwnerTagValidator", "Post", "p1", "Person", "pe1", "Like-Owner", "Post-Owner", false)]
        public void ASavedConnectionBlocksARepeatOnlyUnderTheValidatorsOwnTag(string validator, string parentName, string parentId,
            string childName, string childId, string tag, string savedTag, bool refused)
        {
            var store = Social(Host.Link(parentName, parentId, childName, childId, savedTag));
            var failures = Host.Check(null, validator, Host.Link(parentName, parentId, childName, childId, tag), store, "u1");
            // A refusal is reported against ParentEntityID, and no other failure is expected
            // alongside it.
            Assert.Equal(refused ? new[] { "ParentEntityID: Connection already exists" } : new string[0], failures);
        }

        /// <summary>
        /// Each validator fails with nobody signed in and passes with u1 signed in.
        /// IsASocialShareContent reports on ParentEntityID with its own message instead of the
        /// sign-in message.
        /// </summary>
        [Theory]
        [InlineData("ConnectionTagValidator", "ChildEntityID: You are not LoggedIn user")]
        [InlineData("IsASocialShareContent", "ParentEntityID: You can not share it")]
        [InlineData("SupportingDocumentOfWorkflowPathDefined", "ChildEntityID: You are not LoggedIn user")]
        public void NobodySignedInIsRefused(string validator, string failure)
        {
            var link = Host.Link("User", "u1", "Post", "p1", "Any");
            Assert.Equal(new[] { failure }, Host.Check(null, validator, link, Social(), null));
            Assert.Empty(Host.Check(null, validator, link, Social(), "u1"));
        }

        [Fact]
        public void ConnectionToItselfThatAlreadyExistsGivesBothFailures()
        {
            // The existing link is saved under tag Other and the new one uses Any, yet the repeat
            // is still refused. So ConnectionTagValidator matches saved connections regardless of
            // tag, and its existing-connection failure comes before the same-id one.
            var link = Host.Link("Post", "p1", "Post", "p1", "Any");
            Assert.Equal(new[] { "ParentEntityID: Connection already exists", ": Parent and child id are same" },
                Host.Check(null, "ConnectionTagValidator", link, Social(Host.Link("Post", "p1", "Post", "p1", "Other")), "u1"));
        }

        /// <summary>
        /// A saved Person-For-User link sharing either end with the checked u1-pe1 link breaks the
        /// one-to-one rule, whether it is u9 to pe1 or u1 to pe9. With u2 signed in, u1 is not the
        /// signed-in user and pe1 was created by u1, so both ends fail.
        /// </summary>
        [Theory]
        [InlineData(null, null, "u1", new string[0])]
        [InlineData("u9", "pe1", "u1", new[] { "ChildEntityID: One user should be connected with one person with tag \"Person-For-User\" " })]
        [InlineData("u1", "pe9", "u1", new[] { "ChildEntityID: One user should be connected with one person with tag \"Person-For-User\" " })]
        [InlineData(null, null, "u2", new[] { "ParentEntityID: User must Be An Existing And LoggedIn User", "ChildEntityID: Person must exist and created by LoggedIn in user" })]
        public void PersonForUserIsOneToOneAndOwnedBySignedInUser(string linkedUser, string linkedPerson, string userId, string[] failures)
        {
            var store = linkedUser == null ? Social() : Social(Host.Link("User", linkedUser, "Person", linkedPerson, "Person-For-User"));
            Assert.Equal(failures, Host.Check("Person-For-User", "PersonForUserTagValidator",
                Host.Link("User", "u1", "Person", "pe1", "Person-For-User"), store, userId));
        }

        /// <summary>
        /// Follows the same one-to-one pattern for tickets and threads: a saved link sharing t1 or
        /// m1 is refused. With u2 signed in, t1 and m1, both created by u1, fail the ownership
        /// checks on both ends.
        /// </summary>
        [Theory]
        [InlineData(null, null, "u1", new string[0])]
        [InlineData("t1", "m9", "u1", new[] { "ChildEntityID: This connection should be one to one" })]
        [InlineData("t9", "m1", "u1", new[] { "ChildEntityID: This connection should be one to one" })]
        [InlineData(null, null, "u2", new[] { "ParentEntityID: Must Be An Existing SupportTicket CreatedBy LoggedIn User", "ChildEntityID: Must Be An Existing MessageThread CreatedBy LoggedIn User" })]
        public void SupportTicketForMessageThreadIsOneToOneAndOwnedBySignedInUser(string linkedTicket, string linkedThread, string userId, string[] failures)
        {
            var records = new EntityBase[] { new SupportTicket { ItemId = "t1", CreatedBy = "u1" }, new MessageThread { ItemId = "m1", CreatedBy = "u1" } };
            // Append returns a new sequence, so ToArray turns it back into the array Store
            // receives.
            var store = Host.Store(linkedTicket == null ? records
                : records.Append(Host.Link("SupportTicket", linkedTicket, "MessageThread", linkedThread, "SupportTicket-For-MessageThread")).ToArray());
            Assert.Equal(failures, Host.Check("SupportTicket-For-MessageThread", "SupportTicketForMessageThreadTagValidator",
                Host.Link("SupportTicket", "t1", "MessageThread", "m1", "SupportTicket-For-MessageThread"), store, userId));
        }

        /// <summary>
        /// Both validators pass only when the ticket's NetworkPartnerId equals the company linked
        /// to u1 by User-Of-NWP. Matching ids pass, while a different id, an empty id or no
        /// User-Of-NWP link at all fails.
        /// </summary>
        [Theory]
        [InlineData("co1", "co1", true)]
        [InlineData("co2", "co1", false)]
        [InlineData("", "co1", false)]
        [InlineData("co1", null, false)]
        public void TicketsMustBelongToTheSignedInUsersNetworkPartner(string ticketPartner, string usersCompany, bool valid)
        {
            // The thread check for m1 can only reach ticket t1, and so its NetworkPartnerId,
            // through the saved SupportTicket-For-MessageThread link from t1 to m1.
            var records = new EntityBase[]
            {
                new Company { ItemId = "co1" }, new ProjectBenifit { ItemId = "b1" }, new MessageThread { ItemId = "m1" },
                new Person { ItemId = "pe1", CreatedBy = "u1" },
                new SupportTicket { ItemId = "t1", NetworkPartnerId = ticketPartner },
                Host.Link("SupportTicket", "t1", "MessageThread", "m1", "SupportTicket-For-MessageThread")
            };
            var store = Host.Store(usersCompany == null ? records
                : records.Append(Host.Link("Company", usersCompany, "User", "u1", "User-Of-NWP")).ToArray());
            // Only whether any failure occurs is compared, not the messages themselves.
            Assert.Equal(valid, Host.Check("SupportTicket-For-Benefit", "SupportTicketForBenefitTagValidator",
                Host.Link("SupportTicket", "t1", "ProjectBenifit", "b1", "SupportTicket-For-Benefit"), store, "u1").Length == 0);
            Assert.Equal(valid, Host.Check(null, "ThreadForNetworkPartnerTagValidator",
                Host.Link("MessageThread", "m1", "Person", "pe1", "Thread-For-NetworkPartner"), store, "u1").Length == 0);
        }

        /// <summary>
        /// Customer and NetworkPartner parents pass when User-Of-NWP is among the tags, even next
        /// to another tag. An empty tag list gives two tag failures, and a Company parent fails the
        /// parent rule.
        /// </summary>
        [Theory]
        [InlineData("Customer", new[] { "X", "User-Of-NWP" }, new string[0])]
        [InlineData("NetworkPartner", new[] { "User-Of-NWP" }, new string[0])]
        [InlineData("Customer", new string[0], new[] { "Tags: Must have at least one tag", "Tags: Tag must be valid" })]
        [InlineData("Company", new[] { "User-Of-NWP" }, new[] { "ParentEntityID: NetworkPartner or Customer Must Exist" })]
        public void UserOfNwpNeedsItsTagAndANetworkPartnerOrCustomer(string parentClass, string[] tags, string[] failures)
        {
            // The parent is stored as the class named in the row, so for Company a record with id
            // n1 exists but is not an accepted kind.
            EntityBase parent = parentClass == "Customer" ? new Customer() : parentClass == "NetworkPartner" ? new NetworkPartner() : new Company();
            parent.ItemId = "n1";
            var link = Host.Link(parentClass, "n1", "User", "u1", tags);
            Assert.Equal(failures, Host.Check("User-Of-NWP", "UserOfNWPTagValidator", link, Social(parent), "u1"));
        }

        /// <summary>
        /// A parent named User is refused on its class name alone, with no look-up failure listed,
        /// even though pe1 exists. Missing ends both report on ParentEntityID, person first.
        /// </summary>
        [Theory]
        [InlineData("Person", "pe1", "File", "f1", new string[0])]
        [InlineData("User", "pe1", "File", "f1", new[] { "ParentEntityID: ParentName or ChildName is invalid for this Tag" })]
        [InlineData("Person", "pe9", "File", "f9", new[] { "ParentEntityID: Person does not exist with provided id", "ParentEntityID: File does not exist with provided id" })]
        public void ProfileImageOfPersonLinksAnExistingPersonToAnExistingFile(string parentName, string parentId, string childName, string childId, string[] failures)
        {
            var link = Host.Link(parentName, parentId, childName, childId, "Profile-Image-Of-Person");
            // Adds file f1 so the valid row finds both its person and its file.
            Assert.Equal(failures, Host.Check("Profile-Image-Of-Person", "ProfileImageOfPerson", link, Social(new File { ItemId = "f1" }), "u1"));
        }

        [Fact]
        public void TypedValidatorsCheckTheRecordsOwnFields()
        {
            // FirstName at 51 characters exceeds the limit, while LastName at exactly 50 passes,
            // so 50 itself is allowed.
            Assert.Equal(new[] { "FirstName: Maximum character limit is 50" },
                Host.Check(null, "PersonTagValidator", new Person { FirstName = new string('a', 51), LastName = new string('a', 50) }, Social(), "u1"));
            // EntityName is set but EntityItemId is left null, which yields only the
            // required-field failure.
            Assert.Equal(new[] { "EntityItemId: EntityItemId is required field" },
                Host.Check(null, "EntitySecurityPermissionsArchiveTagValidator", new EntitySecurityPermissionsArchive { EntityName = "Post" }, Social(), "u1"));
        }
    }
}
