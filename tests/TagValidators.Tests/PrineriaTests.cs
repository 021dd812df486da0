/*
 * Exercises the Prineria link validators against one music store: audio files, a wave-graph file
 * and a jam created by "u1", business files told apart by their tags, a tune right, and one saved
 * Business-File-Of-File link. Each check builds a connection with Host.Link, runs a validator by
 * name and compares the exact, ordered list of failures. Duplicate cases run the same link twice,
 * once against the base store and once with an equal link added. The only difference between the
 * two runs is that stored connection.
 */
using System.Linq;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.PrineRia;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.Security;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.StorageService;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.TagValidator;
using Xunit;

namespace TagValidators.Tests
{
    /// <summary>Prineria audio files, jams, tune rights, cart, wishlist, purchased and business files.</summary>
    public class PrineriaTests
    {
        /// <summary>
        /// The records in `more` are appended after the fixed ones; they are mainly an already
        /// saved connection for the duplicate-link cases.
        /// </summary>
        private static InMemoryValidationRepository Music(params EntityBase[] more)
        {
            return Host.Store(new EntityBase[]
            {
                new User { ItemId = "u1" },
                new Person { ItemId = "pe1" },
                new File { ItemId = "a1", Tags = new[] { "File", "Is-An-Audio" }, CreatedBy = "u1" },
                new File { ItemId = "a2", Tags = new[] { "File", "Is-An-Audio" }, CreatedBy = "u1" },
                new File { ItemId = "w1", Tags = new[] { "Is-A-Wave-Graph" }, CreatedBy = "u1" },
                new BusinessFile { ItemId = "bf1", Tags = new[] { "Business-File" } },
                new BusinessFile { ItemId = "bf2", Tags = new[] { "Purchased-File" } },
                new Jam { ItemId = "j1", CreatedBy = "u1" },
                new TuneRight { ItemId = "tr1" },
                Host.Link("File", "a2", "BusinessFile", "bf1", "Business-File-Of-File")
            }.Concat(more).ToArray());
        }

        [Fact]
        public void BusinessFileOfFileNeedsAFileAndATaggedBusinessFile()
        {
            // Linking a1 to bf1 passes. The same link to bf2 fails on the child end, because bf2
            // lacks the Business-File tag.
            Assert.Empty(Host.Check("Business-File-Of-File", "BusinessFileOfFileTagValidator",
                Host.Link("File", "a1", "BusinessFile", "bf1", "Business-File-Of-File"), Music(), "u1"));
            Assert.Equal(new[] { "ChildEntityID: BusinessFile Must exist with tag \"Business-File\"" },
                Host.Check("Business-File-Of-File", "BusinessFileOfFileTagValidator",
                    Host.Link("File", "a1", "BusinessFile", "bf2", "Business-File-Of-File"), Music(), "u1"));
        }

        [Theory]
        [InlineData("BusinessFileOfFileTagValidator", "File", "a1", "BusinessFile", "bf1", "Business-File-Of-File", "Connection already exists")]
        [InlineData("AudioConnectorTagValidator", "File", "a1", "BusinessFile", "bf1", "Business-File-Of-File", "Connection already exists")]
        [InlineData("PurchasedFileOfFileTagValidator", "File", "a1", "BusinessFile", "bf1", "Purchased-File-Of-File", "Connection already exists")]
        [InlineData("FileInUserCartTagValidator", "User", "u1", "BusinessFile", "bf1", "File-In-User-Cart", "Connection already exists")]
        [InlineData("FileInUserWishlistTagValidator", "User", "u1", "BusinessFile", "bf1", "File-In-User-Wishlist", "Connection already exists")]
        [InlineData("ConvertedAudioFileOfAudioFileValidator", "File", "a1", "File", "a2", "Conv-Audio-File-Of-Audio-File", "Connection already exists")]
        [InlineData("WaveGraphFixedOfConvAudioFileTagValidator", "File", "a2", "File", "w1", "WG-Fixed-Of-Conv-Audio-File", "Connection for dynamic wave graph  already exists")]
        [InlineData("WaveGraphDynamicOfConvAudioFileValidator", "File", "a2", "File", "w1", "WG-Dynamic-Of-Conv-Audio-File", "Connection for dynamic wave graph  already exists")]
        public void AFileLinkPassesOnceAndIsRefusedWhenSavedUnderItsTag(string validator, string parentName, string parentId,
            string childName, string childId, string tag, string message)
        {
            // With an empty store extra the link passes; once an equal link is saved it fails
            // under ParentEntityID with the validator's own message, and both wave-graph
            // validators report the same "dynamic wave graph" message.
            var link = Host.Link(parentName, parentId, childName, childId, tag);
            Assert.Empty(Host.Check(tag, validator, link, Music(), "u1"));
            Assert.Equal(new[] { "ParentEntityID: " + message },
                Host.Check(tag, validator, link, Music(Host.Link(parentName, parentId, childName, childId, tag)), "u1"));
        }

        [Theory]
        [InlineData("ConvertedAudioFileOfAudioFileValidator", "a2", "u2", new[] { "ParentEntityID: Files are not created by you" })]
        [InlineData("ConvertedAudioFileOfAudioFileValidator", "w1", "u1", new[] { "ChildEntityID: Converted File Must exist" })]
        [InlineData("WaveGraphFixedOfConvAudioFileTagValidator", "w1", "u2", new[] { "ParentEntityID: Files are not created by you" })]
        [InlineData("WaveGraphDynamicOfConvAudioFileValidator", "a1", "u1", new[] { "ChildEntityID: Dynamic wave graph  File Must exist" })]
        public void ConvertedFilesAndWaveGraphsAreTheSignedInUsersTaggedFiles(string validator, string childId, string userId, string[] failures)
        {
            // The parent is always a2 and the tag is "Any". With "u2" signed in, files created by
            // "u1" fail ownership. With w1 as a converted file, or a1 as a dynamic wave graph, the
            // child fails because it lacks the tag its role needs.
            Assert.Equal(failures, Host.Check(null, validator, Host.Link("File", "a2", "File", childId, "Any"), Music(), userId));
        }

        [Theory]
        [InlineData("a1", new[] { "Audio-Connector", "Purchased-File-Of-File" }, new string[0])]
        [InlineData("a1", new[] { "Audio-Connector" }, new[] { "ChildEntityID: Connection should contain \"Business-File\" or \"Purchased-File-Of-File\" Tag" })]
        [InlineData("w1", new[] { "Audio-Connector", "Business-File-Of-File" }, new[] { "ParentEntityID: File Must exist with \"Audio\" Tag" })]
        public void AudioConnectorJoinsAnAudioFileUnderABusinessOrPurchaseTag(string fileId, string[] tags, string[] failures)
        {
            // The link's tags are passed as an array. Audio-Connector alone fails on the child
            // end. Adding Business-File-Of-File satisfies the child, so w1 as parent then fails
            // only for lacking the audio tag.
            Assert.Equal(failures, Host.Check("Audio-Connector", "AudioConnectorTagValidator",
                Host.Link("File", fileId, "BusinessFile", "bf1", tags), Music(), "u1"));
        }

        [Theory]
        [InlineData("FileInUserCartTagValidator", "bf2", "u1", new[] { "ChildEntityID: BusinessFile Must exist with tag \"Business-File\"", "ParentEntityID: Business file does not have a corresponding file with tag \"Business-File-Of-File\"" })]
        [InlineData("FileInUserWishlistTagValidator", "bf1", "u2", new[] { "ChildEntityID: User Must Be logged in" })]
        [InlineData("PurchasedFileOfFileTagValidator", "bf2", "u1", new string[0])]
        public void CartWishlistAndPurchaseRules(string validator, string businessFileId, string userId, string[] failures)
        {
            // Purchase links join file a1 to a business file, while cart and wishlist links join
            // user u1. For the cart, bf2 fails twice in this order, first for its tag and then for
            // having no Business-File-Of-File file. For the wishlist, signing in as u2 against
            // parent u1 gives a login failure. bf2 passes as a purchased file.
            var parent = validator == "PurchasedFileOfFileTagValidator" ? "File" : "User";
            Assert.Equal(failures, Host.Check(null, validator,
                Host.Link(parent, parent == "File" ? "a1" : "u1", "BusinessFile", businessFileId, "Any"), Music(), userId));
        }

        [Theory]
        [InlineData("CollaboratorOfJam", "Person", "pe1", "Jam", "j1", "u1", new string[0])]
        [InlineData("CollaboratorOfJam", "Person", "pe9", "Jam", "j1", "u2", new[] { "ParentEntityID: Jam is not created by you", "ParentEntityID: Person is not exist" })]
        [InlineData("TuneRightOfTune", "BusinessFile", "bf1", "TuneRight", "tr9", "u1", new[] { "ChildEntityID: Tune right does not exist" })]
        [InlineData("UserTuneRight", "User", "u9", "TuneRight", "tr1", "u1", new[] { "ParentEntityID: User does not exist" })]
        public void JamsAndTuneRightsLinkExistingRecords(string validator, string parentName, string parentId, string childName, string childId, string userId, string[] failures)
        {
            // Each case swaps in one or more ids absent from the store (pe9, tr9, u9). In the jam
            // case "u2" is signed in, so it also fails ownership of j1. That failure comes before
            // the missing person, and the comparison is order-sensitive.
            Assert.Equal(failures, Host.Check(null, validator, Host.Link(parentName, parentId, childName, childId, "Any"), Music(), userId));
        }
    }
}
