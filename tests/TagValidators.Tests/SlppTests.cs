/*
 * Checks SLPP validators against a fixture that Slpp() rebuilds for each call, mostly through
 * Host.Check with u1 signed in. The saved records supply the values that rules compare against: a
 * partner's totals, course categories, an existing tag name and a rating's user count. The
 * purchase-offer test calls Program.ValidatorFor and Program.Check directly, so that it can pass a
 * SecurityContext carrying roles as well as the user id.
 */
using System.Linq;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.SAA;
using Dalsalix.Zalvalor.DataDefination.Core.PrimaryEntities.StorageService;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;
using ValidationHost;
using Xunit;

namespace TagValidators.Tests
{
    /// <summary>SLPP courses, ratings, auto-suggestions, purchase-offer requests and network partners.</summary>
    public class SlppTests
    {
        private static InMemoryValidationRepository Slpp()
        {
            // n1 holds 12 customers and 10.5 CHF; co1 is self-learning and co2 classroom; tag a1
            // is Finance with a lowercase mirror; rating cr1 records 3 users.
            return Host.Store(
                new NetworkPartner { ItemId = "n1", NumberOfCustomers = 12, TotalProductionInCHF = 10.5, Name = "N", Description = "D", Logo = "L" },
                new File { ItemId = "f1" },
                new Course { ItemId = "co1", CourseCategory = "self-learning" },
                new Course { ItemId = "co2", CourseCategory = "classroom" },
                new AutoSuggestionTag { ItemId = "a1", Name = "Finance", NameMirror = "finance" },
                new CourseRating { ItemId = "cr1", RatingCount = 4, UserCount = "3" });
        }

        /// <summary>
        /// The defaults equal the saved n1, so a call with no arguments passes and each argument
        /// exercises one rule.
        /// </summary>
        private static NetworkPartner Partner(int customers = 12, double production = 10.5, string name = "N", string description = "D", string logo = "L")
        {
            return new NetworkPartner { ItemId = "n1", NumberOfCustomers = customers, TotalProductionInCHF = production, Name = name, Description = description, Logo = logo };
        }

        [Fact]
        public void NetworkPartnerKeepsItsTotalsAndRefusesAChangedCustomerCount()
        {
            Assert.Empty(Host.Check("Is-Network-Partner", "IsNetworkPartner", Partner(), Slpp(), "u1"));
            // Raising the customers from the saved 12 to 13 fails.
            Assert.Equal(new[] { "NumberOfCustomers: Number of customer should not be changed." },
                Host.Check("Is-Network-Partner", "IsNetworkPartner", Partner(customers: 13), Slpp(), "u1"));
        }

        [Theory]
        [InlineData(12, 10.6, "N", "D", "L", "TotalProductionInCHF: Total Production should not be changed.")]
        [InlineData(12, 10.5, "", "D", "L", "Name: Name should not be Empty")]
        [InlineData(12, 10.5, "N", null, "L", "Description: Description should not be Empty")]
        [InlineData(12, 10.5, "N", "D", "", "Logo: Logo should not be Empty")]
        public void NetworkPartnerRulesEachReport(int customers, double production, string name, string description, string logo, string failure)
        {
            // Trace: 10.6 against the saved 10.5 fails; an empty name, a null description and an
            // empty logo each fail only on their own field.
            Assert.Equal(new[] { failure }, Host.Check(null, "IsNetworkPartner", Partner(customers, production, name, description, logo), Slpp(), "u1"));
        }

        [Theory]
        [InlineData("IsLogoForNetworkPartner", "NetworkPartner", "n1", "File", "f1", "u1", new string[0])]
        [InlineData("IsLogoForNetworkPartner", "NetworkPartner", "n9", "File", "f1", "u1", new[] { "ParentEntityID: NetworkParter does not exist" })]
        [InlineData("IsLogoForNetworkPartner", "NetworkPartner", "n1", "File", "f9", "u1", new[] { "ParentEntityID: File does not exist" })]
        [InlineData("ProfileImageOfCustomer", "Customer", "c1", "File", "f9", "u1", new[] { "ParentEntityID: File Must exist" })]
        [InlineData("SAACourseFavourite", "Course", "co1", "User", "u2", "u1", new[] { "ChildEntityID: You are pretending to be a different user." })]
        [InlineData("SaaSelfLearningCourseModule", "Course", "co1", "User", "u1", "u1", new string[0])]
        [InlineData("SaaSelfLearningCourseModule", "Course", "co2", "User", "u1", "u1", new[] { "ParentEntityID: The course you've requested isn't of a self-learning type." })]
        [InlineData("SaaSelfLearningCourseModule", "Course", "co1", "User", "u2", "u1", new[] { "ChildEntityID: You are pretending to be a different user." })]
        public void ConnectionsNeedTheirRecordsAndTheSignedInUser(string validator, string parentName, string parentId,
            string childName, string childId, string userId, string[] failures)
        {
            // n9 and f9 are not stored. A missing file is reported under ParentEntityID.
            // ProfileImageOfCustomer reports only the file, although no customer c1 is stored. A
            // User child other than the signed-in user fails. Classroom course co2 fails the
            // self-learning rule.
            Assert.Equal(failures, Host.Check(null, validator, Host.Link(parentName, parentId, childName, childId), Slpp(), userId));
        }

        [Theory]
        [InlineData("FINANCE", false)]
        [InlineData("Tax", true)]
        public void AutoSuggestionTagIsRefusedWhenItsNameIsTakenInAnyCase(string name, bool valid)
        {
            // FINANCE meets the saved Finance regardless of case and is refused, while Tax is new
            // and passes.
            var failures = Host.Check(null, "SaaAutoSuggestion", new AutoSuggestionTag { Name = name }, Slpp(), "u1");
            Assert.Equal(valid ? new string[0] : new[] { ": Tag for this specific category already exists." }, failures);
        }

        [Theory]
        [InlineData("nwp_user", "Approved", false)]
        [InlineData("customer_user", "Approved", false)]
        [InlineData("nwp_user", null, true)]
        [InlineData("admin", "Approved", true)]
        public void OnlyStaffMaySetAPurchaseOfferRequestsStatus(string role, string status, bool valid)
        {
            // nwp_user and customer_user may not set a status but pass when it is null; admin may
            // set it.
            var result = Program.Check(Program.ValidatorFor(null, "SAAPurchaseOfferRequest"), new CreditRequest { RequestStatus = status },
                Slpp(), new SecurityContext { UserId = "u1", Roles = new[] { role } });
            // Errors are formatted like the Host.Check strings so the same expected texts apply.
            Assert.Equal(valid ? new string[0] : new[] { "RequestStatus: You are not suppose to set RequestStatus property" },
                result.Errors.Select(e => e.PropertyName + ": " + e.ErrorMessage).ToArray());
        }

        [Theory]
        [InlineData(0, "3", "RatingCount: Validation Failed : Rating Must be a valid integer within 0 - 5.")]
        [InlineData(1, "3", null)]
        [InlineData(5, "4", null)]
        [InlineData(6, "3", "RatingCount: Validation Failed : Rating Must be a valid integer within 0 - 5.")]
        [InlineData(5, "5", "UserCount: Validation Failed : You must increment the user count by one")]
        public void CourseRatingIsFromOneToFiveAndAddsAtMostOneUserToTheSavedCount(int rating, string userCount, string failure)
        {
            // The saved cr1 has UserCount 3, so 1 with 3 and 5 with 4 pass, 5 with 5 adds two
            // users and fails, and ratings 0 and 6 fail the range rule.
            var failures = Host.Check(null, "SaaCourseRating", new CourseRating { ItemId = "cr1", RatingCount = rating, UserCount = userCount }, Slpp(), "u1");
            Assert.Equal(failure == null ? new string[0] : new[] { failure }, failures);
        }
    }
}
