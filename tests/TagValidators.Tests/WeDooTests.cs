using System.Collections.Generic;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.Alfred;
using Xunit;

namespace TagValidators.Tests
{
    /// <summary>WeDoo's e-mail check for a comment on a discussion.</summary>
    public class WeDooTests
    {
        [Theory]
        [InlineData("ann@example.org", new string[0])]
        [InlineData("Ann@example.org", new[] { ": COMMENT.INVALID_EMAIL" })]
        [InlineData(null, new[] { ": COMMENT.INVALID_EMAIL" })]
        public void TheCommentersEmailMustBeASubscriberOfTheDiscussion(string email, string[] failures)
        {
            var store = Host.Store(new Discussion { ItemId = "d1", Subscribers = new List<string> { "ann@example.org", "bob@example.org" } },
                new Comment { ItemId = "c1", Email = email });
            Assert.Equal(failures, Host.Check("Is-Valid-Email-For-Discussion", "IsValidEmailForDiscussionTagValidator",
                Host.Link("Discussion", "d1", "Comment", "c1", "Is-Valid-Email-For-Discussion"), store, "u1"));
        }

        [Fact]
        public void ACommentOnAnUnsavedDiscussionIsRefused()
        {
            // The discussion "d9" is not saved, so even a listed subscriber's comment gets the
            // e-mail failure.
            Assert.Equal(new[] { ": COMMENT.INVALID_EMAIL" }, Host.Check("Is-Valid-Email-For-Discussion", "IsValidEmailForDiscussionTagValidator",
                Host.Link("Discussion", "d9", "Comment", "c1", "Is-Valid-Email-For-Discussion"), Host.Store(new Comment { ItemId = "c1", Email = "ann@example.org" }), "u1"));
        }
    }
}
