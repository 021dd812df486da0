/*
 * Checks three things: the developer designation validator on a name, how the thread validator
 * treats tags listed as forbidden or free-pass, and, by reflection, that every tag in those two
 * lists is the value of a public static field of PlatformConstants.Tags.
 */
using System.Linq;
using System.Reflection;
using Dalsalix.Zalvalor.DataDefination.Core.Test;
using Dalsalix.Zalvalor.DataDefination.TagValidators;
using Xunit;

namespace TagValidators.Tests
{
    /// <summary>The platform's tag lists in src/Dalsalix and the developer designation check.</summary>
    public class PlatformTagsTests
    {
        [Fact]
        public void DeveloperDesignationNeedsAName()
        {
            Assert.Empty(Host.Check(null, "DevDesignationTagValidator", new DeveloperInfo { DeveloperName = "Ada" }, Host.Store(), null));
            // An empty name fails under DeveloperName; neither call passes a signed-in user, so
            // this check does not depend on one.
            Assert.Equal(new[] { "DeveloperName: Your name is na na" },
                Host.Check(null, "DevDesignationTagValidator", new DeveloperInfo { DeveloperName = "" }, Host.Store(), null));
        }

        [Theory]
        [InlineData("User-Follow-Company", new[] { "Validation Failed: This tag is forbidden to use" })]
        [InlineData("Person-For-RM", new[] { "Validation Failed: This tag is forbidden to use" })]
        [InlineData("Comment-Owner", new string[0])]
        [InlineData("Registered-User", new string[0])]
        public void ForbiddenTagsAreRefusedAndFreePassTagsPassUnchecked(string tag, string[] failures)
        {
            // The link's ids are absent from the empty store. Free-pass tags still give no
            // failures, so their linked records need not exist. Forbidden tags fail on the tag
            // alone, with a message naming no property.
            var link = Host.Link("Post", "nowhere", "Person", "nobody", tag);
            Assert.Equal(failures, Host.Check(tag, "ThreadForRMTagValidator", link, Host.Store(), null));
        }

        [Fact]
        public void EveryListedTagIsATagConstant()
        {
            // Each public static field value is cast to string, so adding a non-string constant to
            // Tags would make this test throw rather than fail an assertion.
            var constants = typeof(PlatformConstants.Tags).GetFields(BindingFlags.Public | BindingFlags.Static)
                .Select(f => (string)f.GetValue(null)).ToList();
            Assert.All(PlatformConstants.ForbiddenTags.Concat(PlatformConstants.FreePassTags), tag => Assert.Contains(tag, constants));
        }
    }
}
